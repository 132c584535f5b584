using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A page of recurring payment setups.
    /// </summary>
    [DataContract]
    public class PaymentSetupsResponse : ListResponse<PaymentSetupResponse>
    {
    }
}

using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A page of payments.
    /// </summary>
    [DataContract]
    public class PaymentsResponse : ListResponse<PaymentResponse>
    {
    }
}

using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A page of refunds.
    /// </summary>
    [DataContract]
    public class RefundsResponse : ListResponse<RefundResponse>
    {
    }
}

using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A page of pay-by-text enrollments.
    /// </summary>
    [DataContract]
    public class PBTEnrollmentsResponse : ListResponse<PBTEnrollmentResponse>
    {
    }
}

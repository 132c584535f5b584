using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A page of funding accounts.
    /// </summary>
    [DataContract]
    public class FundingAccountsResponse : ListResponse<FundingAccountResponse>
    {
    }
}

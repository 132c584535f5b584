using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of UpdateFundingAccount: the fields to change.
    /// </summary>
    [DataContract]
    public class UpdateFundingAccountRequest : ReplaceFundingAccountRequest { }
}

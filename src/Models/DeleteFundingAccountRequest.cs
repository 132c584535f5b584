using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of DeleteFundingAccount: a memo for the record.
    /// </summary>
    [DataContract]
    public class DeleteFundingAccountRequest
    {
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
    }
}

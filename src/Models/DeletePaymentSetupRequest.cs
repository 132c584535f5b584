using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of DeletePaymentSetup: a memo for the record.
    /// </summary>
    [DataContract]
    public class DeletePaymentSetupRequest
    {
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
    }
}

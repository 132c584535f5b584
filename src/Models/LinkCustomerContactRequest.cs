using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of LinkCustomerContact: the customer and the contact.
    /// </summary>
    [DataContract]
    public class LinkCustomerContactRequest
    {
        [DataMember(Name="customer", EmitDefaultValue=false)] public CustomerSnapshotResponse Customer { get; set; }
        [DataMember(Name="contact", EmitDefaultValue=false)] public ContactVo Contact { get; set; }
    }
}

/*
 * The answer to a delete call: the record's id and url, whether it is deleted, and its status.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The answer to a delete.
    /// </summary>
    [DataContract]
    public class DeleteResponse
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        /// <summary>
        /// This is a string, not a boolean, so callers compare its text.
        /// </summary>
        [DataMember(Name="deleted", EmitDefaultValue=false)] public string Deleted { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
    }
}

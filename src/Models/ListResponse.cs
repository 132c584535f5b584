using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A page of a list answer: its items and where the page stands in the whole result set.
    /// </summary>
    [DataContract]
    public class ListResponse<T>
    {
        [DataMember(Name="list", EmitDefaultValue=false)] public List<T> List { get; set; }
        [DataMember(Name="total_results_count", EmitDefaultValue=false)] public string TotalResultsCount { get; set; }
        [DataMember(Name="has_more_results", EmitDefaultValue=false)] public string HasMoreResults { get; set; }
        [DataMember(Name="from_index", EmitDefaultValue=false)] public string FromIndex { get; set; }
        [DataMember(Name="to_index", EmitDefaultValue=false)] public string ToIndex { get; set; }
        [DataMember(Name="query_id", EmitDefaultValue=false)] public string QueryId { get; set; }
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
    }
}

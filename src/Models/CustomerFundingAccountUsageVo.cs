using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// Which kinds of funding account a customer may use.
    /// </summary>
    [DataContract]
    public class CustomerFundingAccountUsageVo
    {
        [DataMember(Name="restrict_bank", EmitDefaultValue=false)] public string RestrictBank { get; set; }
        [DataMember(Name="restrict_card", EmitDefaultValue=false)] public string RestrictCard { get; set; }
    }
}

/*
 * The full payment authorization answer. It adds memo, custom fields, the customer, funding
 * account and customer account snapshots, the network's reply and audit data to the snapshot's id,
 * reference, amount, status, method, currency and times.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A payment authorization as the service returns it.
    /// </summary>
    [DataContract]
    public class PaymentAuthorizationResponse : PaymentAuthorizationSnapshotResponse
    {
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        /// <summary>
        /// These party members mirror CreatePaymentAuthorizationRequest, so a request's snapshots
        /// can be compared with the answer's key by key.
        /// </summary>
        [DataMember(Name="customer", EmitDefaultValue=false)] public CustomerSnapshotResponse Customer { get; set; }
        [DataMember(Name="funding_account", EmitDefaultValue=false)] public FundingAccountSnapshotResponse FundingAccount { get; set; }
        [DataMember(Name="customer_account", EmitDefaultValue=false)] public CustomerAccountSnapshotResponse CustomerAccount { get; set; }
        /// <summary>
        /// Holds the network's authorization code, response code and message.
        /// </summary>
        [DataMember(Name="payment_network_response", EmitDefaultValue=false)] public PaymentNetworkResponseVo PaymentNetworkResponse { get; set; }
        [DataMember(Name="audit_info", EmitDefaultValue=false)] public AuditInfoVo AuditInfo { get; set; }
    }
}

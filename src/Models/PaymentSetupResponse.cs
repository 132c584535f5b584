/*
 * A recurring payment setup as returned. It derives from no request type, so the fields it shares
 * with CreatePaymentSetupRequest are declared again here: schedule type, amount, schedule, custom
 * fields, comments and the three party snapshots. A change to one class must be mirrored in the
 * other by hand.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A recurring payment setup as the service returns it.
    /// </summary>
    [DataContract]
    public class PaymentSetupResponse
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        [DataMember(Name="confirmation_number", EmitDefaultValue=false)] public string ConfirmationNumber { get; set; }
        /// <summary>
        /// payment_method and currency_code3d appear here but not in CreatePaymentSetupRequest.
        /// </summary>
        [DataMember(Name="payment_method", EmitDefaultValue=false)] public string PaymentMethod { get; set; }
        [DataMember(Name="payment_setup_schedule_type", EmitDefaultValue=false)] public string PaymentSetupScheduleType { get; set; }
        /// <summary>
        /// The amount is a string and is returned as the service wrote it.
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=false)] public string Amount { get; set; }
        [DataMember(Name="currency_code3d", EmitDefaultValue=false)] public string CurrencyCode3d { get; set; }
        [DataMember(Name="payment_schedule", EmitDefaultValue=false)] public PaymentScheduleVo PaymentSchedule { get; set; }
        /// <summary>
        /// The fee comes back as FeeResponse, with its own id and url, though it is sent as
        /// PaymentSetupFeeRequest.
        /// </summary>
        [DataMember(Name="fee", EmitDefaultValue=false)] public FeeResponse Fee { get; set; }
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
        /// <summary>
        /// Deleted is a string, not a boolean.
        /// </summary>
        [DataMember(Name="deleted", EmitDefaultValue=false)] public string Deleted { get; set; }
        [DataMember(Name="customer", EmitDefaultValue=false)] public CustomerSnapshotResponse Customer { get; set; }
        [DataMember(Name="funding_account", EmitDefaultValue=false)] public FundingAccountSnapshotResponse FundingAccount { get; set; }
        [DataMember(Name="customer_account", EmitDefaultValue=false)] public CustomerAccountSnapshotResponse CustomerAccount { get; set; }
        [DataMember(Name="audit_info", EmitDefaultValue=false)] public AuditInfoVo AuditInfo { get; set; }
    }
}

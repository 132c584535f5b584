/*
 * Request body for a recurring payment setup: schedule type, amount, schedule and fee, plus
 * customer, funding account and customer account snapshots. PaymentSetupResponse carries the
 * schedule type, amount, schedule, custom fields and party snapshots back, next to fields only it
 * declares.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of CreateRecurringPaymentSetup.
    /// </summary>
    [DataContract]
    public class CreatePaymentSetupRequest
    {
        [DataMember(Name="payment_setup_schedule_type", EmitDefaultValue=false)] public string PaymentSetupScheduleType { get; set; }
        /// <summary>
        /// The amount is a string and is passed through unchanged.
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=false)] public string Amount { get; set; }
        [DataMember(Name="payment_schedule", EmitDefaultValue=false)] public PaymentScheduleVo PaymentSchedule { get; set; }
        /// <summary>
        /// The fee is sent as PaymentSetupFeeRequest, whereas PaymentSetupResponse returns it as
        /// FeeResponse.
        /// </summary>
        [DataMember(Name="fee", EmitDefaultValue=false)] public PaymentSetupFeeRequest Fee { get; set; }
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
        [DataMember(Name="customer", EmitDefaultValue=false)] public CustomerSnapshotResponse Customer { get; set; }
        [DataMember(Name="funding_account", EmitDefaultValue=false)] public FundingAccountSnapshotResponse FundingAccount { get; set; }
        [DataMember(Name="customer_account", EmitDefaultValue=false)] public CustomerAccountSnapshotResponse CustomerAccount { get; set; }
    }
}

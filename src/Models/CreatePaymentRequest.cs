/*
 * Request body for a single payment: amount, method, scheduling, references and fee, plus
 * snapshots for the customer, funding account, customer account and an authorization. Members left
 * null are omitted from the JSON, so only the members a caller sets are sent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of CreatePayment.
    /// </summary>
    [DataContract]
    public class CreatePaymentRequest
    {
        [DataMember(Name="payment_amount_type", EmitDefaultValue=false)] public string PaymentAmountType { get; set; }
        /// <summary>
        /// The amount travels as text. The client neither parses nor formats it, so the caller's
        /// string is sent as given.
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=false)] public string Amount { get; set; }
        [DataMember(Name="payment_method", EmitDefaultValue=false)] public string PaymentMethod { get; set; }
        [DataMember(Name="payment_schedule_type", EmitDefaultValue=false)] public string PaymentScheduleType { get; set; }
        /// <summary>
        /// payment_date and payment_request_date are separate strings, and neither is checked or
        /// converted here.
        /// </summary>
        [DataMember(Name="payment_date", EmitDefaultValue=false)] public string PaymentDate { get; set; }
        [DataMember(Name="payment_request_date", EmitDefaultValue=false)] public string PaymentRequestDate { get; set; }
        [DataMember(Name="card_cvv_number", EmitDefaultValue=false)] public string CardCvvNumber { get; set; }
        [DataMember(Name="payment_reference", EmitDefaultValue=false)] public string PaymentReference { get; set; }
        [DataMember(Name="payment_notification_email", EmitDefaultValue=false)] public string PaymentNotificationEmail { get; set; }
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
        /// <summary>
        /// The fee reuses FeeResponse, so when its id and url are null they are dropped and only
        /// fee_type and fee_amount are written.
        /// </summary>
        [DataMember(Name="fee", EmitDefaultValue=false)] public FeeResponse Fee { get; set; }
        [DataMember(Name="customer", EmitDefaultValue=false)] public CustomerSnapshotResponse Customer { get; set; }
        [DataMember(Name="funding_account", EmitDefaultValue=false)] public FundingAccountSnapshotResponse FundingAccount { get; set; }
        [DataMember(Name="customer_account", EmitDefaultValue=false)] public CustomerAccountSnapshotResponse CustomerAccount { get; set; }
        /// <summary>
        /// Links the payment to an authorization through PaymentAuthorizationSnapshotResponse. Its
        /// members are a subset of PaymentAuthorizationResponse.
        /// </summary>
        [DataMember(Name="payment_authorization", EmitDefaultValue=false)] public PaymentAuthorizationSnapshotResponse PaymentAuthorization { get; set; }
    }
}

/*
 * Request body for recording a payment: amount, currency, date, method, reference and memo fields,
 * plus the three party snapshots. RecordedPaymentResponse derives from it, so all these members
 * also come back on the recorded answer, next to its id, url, status and audit data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of RecordPayment: a payment made elsewhere.
    /// </summary>
    [DataContract]
    public class RecordPaymentRequest
    {
        [DataMember(Name="amount", EmitDefaultValue=false)] public string Amount { get; set; }
        /// <summary>
        /// Unlike CreatePaymentRequest, this body carries currency_code3d itself.
        /// </summary>
        [DataMember(Name="currency_code3d", EmitDefaultValue=false)] public string CurrencyCode3d { get; set; }
        /// <summary>
        /// The date is a string and is sent as given, with no format check here.
        /// </summary>
        [DataMember(Name="payment_date", EmitDefaultValue=false)] public string PaymentDate { get; set; }
        [DataMember(Name="payment_method", EmitDefaultValue=false)] public string PaymentMethod { get; set; }
        [DataMember(Name="payment_reference", EmitDefaultValue=false)] public string PaymentReference { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        [DataMember(Name="customer", EmitDefaultValue=false)] public CustomerSnapshotResponse Customer { get; set; }
        [DataMember(Name="funding_account", EmitDefaultValue=false)] public FundingAccountSnapshotResponse FundingAccount { get; set; }
        [DataMember(Name="customer_account", EmitDefaultValue=false)] public CustomerAccountSnapshotResponse CustomerAccount { get; set; }
    }
}

/*
 * Request body for a payment authorization: the reference, amount and CVV, plus snapshot objects
 * that point at the customer, funding account and customer account. Each null member is left out
 * of the JSON.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of CreatePaymentAuthorization.
    /// </summary>
    [DataContract]
    public class CreatePaymentAuthorizationRequest
    {
        [DataMember(Name="payment_auth_reference", EmitDefaultValue=false)] public string PaymentAuthReference { get; set; }
        [DataMember(Name="auth_amount", EmitDefaultValue=false)] public string AuthAmount { get; set; }
        /// <summary>
        /// PaymentAuthorizationResponse repeats most of these members but has no card_cvv_number,
        /// so no answer type here reads the CVV back.
        /// </summary>
        [DataMember(Name="card_cvv_number", EmitDefaultValue=false)] public string CardCvvNumber { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        [DataMember(Name="customer", EmitDefaultValue=false)] public CustomerSnapshotResponse Customer { get; set; }
        [DataMember(Name="funding_account", EmitDefaultValue=false)] public FundingAccountSnapshotResponse FundingAccount { get; set; }
        [DataMember(Name="customer_account", EmitDefaultValue=false)] public CustomerAccountSnapshotResponse CustomerAccount { get; set; }
    }
}

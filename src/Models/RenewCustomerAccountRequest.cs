/*
 * Customer account data as sent to renew an account, and the root of the customer account types.
 * CustomerAccountSnapshotResponse adds id, CustomerAccountResponse adds url and audit data, and
 * CreateCustomerRequest sends a list of snapshots. A member added here therefore appears in all of
 * those bodies and answers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of RenewCustomerAccount: the account's data.
    /// </summary>
    [DataContract]
    public class RenewCustomerAccountRequest
    {
        [DataMember(Name="account_holder_name", EmitDefaultValue=false)] public string AccountHolderName { get; set; }
        [DataMember(Name="nickname", EmitDefaultValue=false)] public string Nickname { get; set; }
        /// <summary>
        /// Uses the same FundingAccountAddress as customers do.
        /// </summary>
        [DataMember(Name="address", EmitDefaultValue=false)] public FundingAccountAddress Address { get; set; }
        [DataMember(Name="customer_account_reference", EmitDefaultValue=false)] public string CustomerAccountReference { get; set; }
        [DataMember(Name="account_number", EmitDefaultValue=false)] public string AccountNumber { get; set; }
        /// <summary>
        /// Balances, amounts due and the payoff amount are strings, passed through without numeric
        /// conversion. So "0.00" and a null balance stay distinct: the first is sent and the second
        /// is omitted.
        /// </summary>
        [DataMember(Name="current_balance", EmitDefaultValue=false)] public string CurrentBalance { get; set; }
        [DataMember(Name="current_statement_balance", EmitDefaultValue=false)] public string CurrentStatementBalance { get; set; }
        [DataMember(Name="minimum_payment_due", EmitDefaultValue=false)] public string MinimumPaymentDue { get; set; }
        [DataMember(Name="past_amount_due", EmitDefaultValue=false)] public string PastAmountDue { get; set; }
        /// <summary>
        /// The due, statement and payoff expiry dates are strings, with no format check here.
        /// </summary>
        [DataMember(Name="payment_due_date", EmitDefaultValue=false)] public string PaymentDueDate { get; set; }
        [DataMember(Name="statement_date", EmitDefaultValue=false)] public string StatementDate { get; set; }
        [DataMember(Name="payoff_amount", EmitDefaultValue=false)] public string PayoffAmount { get; set; }
        [DataMember(Name="payoff_expiry_date", EmitDefaultValue=false)] public string PayoffExpiryDate { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// Response record for a single payment. Every member is a string or a nested model, and any of
    /// them may be null. Nothing here parses or checks formats such as amounts, dates or the
    /// currency code. Because the class carries [DataContract], Newtonsoft.Json serializes only
    /// members marked [DataMember], under the snake_case names given there.
    /// </summary>
    [DataContract]
    public class PaymentResponse :  IEquatable<PaymentResponse>
    {
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="status", EmitDefaultValue=false)]
        public string Status { get; set; }
        /// <summary>
        /// Gets or Sets PaymentMethod
        /// </summary>
        [DataMember(Name="payment_method", EmitDefaultValue=false)]
        public string PaymentMethod { get; set; }
        /// <summary>
        /// Gets or Sets PaymentAmountType
        /// </summary>
        [DataMember(Name="payment_amount_type", EmitDefaultValue=false)]
        public string PaymentAmountType { get; set; }
        /// <summary>
        /// Gets or Sets PaymentScheduleType
        /// </summary>
        [DataMember(Name="payment_schedule_type", EmitDefaultValue=false)]
        public string PaymentScheduleType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentResponse" /> class.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="url">Url.</param>
        /// <param name="fee">Fee.</param>
        /// <param name="status">Status.</param>
        /// <param name="paymentMethod">PaymentMethod.</param>
        /// <param name="confirmationNumber">ConfirmationNumber.</param>
        /// <param name="customFields">CustomFields.</param>
        /// <param name="currencyCode3d">CurrencyCode3d.</param>
        /// <param name="paymentAmountType">PaymentAmountType.</param>
        /// <param name="amount">Amount.</param>
        /// <param name="cardCvvNumber">CardCvvNumber.</param>
        /// <param name="paymentDate">PaymentDate.</param>
        /// <param name="paymentScheduleType">PaymentScheduleType.</param>
        /// <param name="paymentRequestDate">PaymentRequestDate.</param>
        /// <param name="paymentReference">PaymentReference.</param>
        /// <param name="expectedPaymentSettlementDate">ExpectedPaymentSettlementDate.</param>
        /// <param name="paymentEntryDate">PaymentEntryDate.</param>
        /// <param name="paymentReturnDate">PaymentReturnDate.</param>
        /// <param name="returnCode">ReturnCode.</param>
        /// <param name="paymentNotificationEmail">PaymentNotificationEmail.</param>
        /// <param name="comments">Comments.</param>
        /// <param name="deleted">Deleted.</param>
        /// <param name="customer">Customer.</param>
        /// <param name="fundingAccount">FundingAccount.</param>
        /// <param name="customerAccount">CustomerAccount.</param>
        /// <param name="paymentAuthorization">PaymentAuthorization.</param>
        /// <param name="paymentNetworkResponse">PaymentNetworkResponse.</param>
        /// <param name="auditInfo">AuditInfo.</param>
        public PaymentResponse(string id = null, string url = null, FeeResponse fee = null, string status = null, string paymentMethod = null, string confirmationNumber = null, Dictionary<string, string> customFields = null, string currencyCode3d = null, string paymentAmountType = null, string amount = null, string cardCvvNumber = null, string paymentDate = null, string paymentScheduleType = null, string paymentRequestDate = null, string paymentReference = null, string expectedPaymentSettlementDate = null, string paymentEntryDate = null, string paymentReturnDate = null, string returnCode = null, string paymentNotificationEmail = null, string comments = null, string deleted = null, CustomerSnapshotResponse customer = null, FundingAccountSnapshotResponse fundingAccount = null, CustomerAccountSnapshotResponse customerAccount = null, PaymentAuthorizationSnapshotResponse paymentAuthorization = null, PaymentNetworkResponseVo paymentNetworkResponse = null, AuditInfoVo auditInfo = null)
        {
            // All twenty-eight parameters default to null. Every member has
            // EmitDefaultValue=false, so null members are left out of the JSON, and new
            // PaymentResponse() serializes to an empty object.
            this.Id = id;
            this.Url = url;
            this.Fee = fee;
            this.Status = status;
            this.PaymentMethod = paymentMethod;
            this.ConfirmationNumber = confirmationNumber;
            // The dictionary is stored by reference, not copied, so later changes the caller makes
            // to it show up in this instance, in its JSON and in Equals.
            this.CustomFields = customFields;
            this.CurrencyCode3d = currencyCode3d;
            this.PaymentAmountType = paymentAmountType;
            this.Amount = amount;
            this.CardCvvNumber = cardCvvNumber;
            this.PaymentDate = paymentDate;
            this.PaymentScheduleType = paymentScheduleType;
            this.PaymentRequestDate = paymentRequestDate;
            this.PaymentReference = paymentReference;
            this.ExpectedPaymentSettlementDate = expectedPaymentSettlementDate;
            this.PaymentEntryDate = paymentEntryDate;
            this.PaymentReturnDate = paymentReturnDate;
            this.ReturnCode = returnCode;
            this.PaymentNotificationEmail = paymentNotificationEmail;
            this.Comments = comments;
            this.Deleted = deleted;
            this.Customer = customer;
            this.FundingAccount = fundingAccount;
            this.CustomerAccount = customerAccount;
            this.PaymentAuthorization = paymentAuthorization;
            this.PaymentNetworkResponse = paymentNetworkResponse;
            this.AuditInfo = auditInfo;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="url", EmitDefaultValue=false)]
        public string Url { get; set; }
        /// <summary>
        /// Gets or Sets Fee
        /// </summary>
        [DataMember(Name="fee", EmitDefaultValue=false)]
        public FeeResponse Fee { get; set; }
        /// <summary>
        /// Gets or Sets ConfirmationNumber
        /// </summary>
        [DataMember(Name="confirmation_number", EmitDefaultValue=false)]
        public string ConfirmationNumber { get; set; }
        /// <summary>
        /// Gets or Sets CustomFields
        /// </summary>
        [DataMember(Name="custom_fields", EmitDefaultValue=false)]
        public Dictionary<string, string> CustomFields { get; set; }
        /// <summary>
        /// Gets or Sets CurrencyCode3d
        /// </summary>
        [DataMember(Name="currency_code3d", EmitDefaultValue=false)]
        public string CurrencyCode3d { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=false)]
        public string Amount { get; set; }
        /// <summary>
        /// Gets or Sets CardCvvNumber
        /// </summary>
        [DataMember(Name="card_cvv_number", EmitDefaultValue=false)]
        public string CardCvvNumber { get; set; }
        /// <summary>
        /// Gets or Sets PaymentDate
        /// </summary>
        [DataMember(Name="payment_date", EmitDefaultValue=false)]
        public string PaymentDate { get; set; }
        /// <summary>
        /// Gets or Sets PaymentRequestDate
        /// </summary>
        [DataMember(Name="payment_request_date", EmitDefaultValue=false)]
        public string PaymentRequestDate { get; set; }
        /// <summary>
        /// Gets or Sets PaymentReference
        /// </summary>
        [DataMember(Name="payment_reference", EmitDefaultValue=false)]
        public string PaymentReference { get; set; }
        /// <summary>
        /// Gets or Sets ExpectedPaymentSettlementDate
        /// </summary>
        [DataMember(Name="expected_payment_settlement_date", EmitDefaultValue=false)]
        public string ExpectedPaymentSettlementDate { get; set; }
        /// <summary>
        /// Gets or Sets PaymentEntryDate
        /// </summary>
        [DataMember(Name="payment_entry_date", EmitDefaultValue=false)]
        public string PaymentEntryDate { get; set; }
        /// <summary>
        /// Gets or Sets PaymentReturnDate
        /// </summary>
        [DataMember(Name="payment_return_date", EmitDefaultValue=false)]
        public string PaymentReturnDate { get; set; }
        /// <summary>
        /// Gets or Sets ReturnCode
        /// </summary>
        [DataMember(Name="return_code", EmitDefaultValue=false)]
        public string ReturnCode { get; set; }
        /// <summary>
        /// Gets or Sets PaymentNotificationEmail
        /// </summary>
        [DataMember(Name="payment_notification_email", EmitDefaultValue=false)]
        public string PaymentNotificationEmail { get; set; }
        /// <summary>
        /// Gets or Sets Comments
        /// </summary>
        [DataMember(Name="comments", EmitDefaultValue=false)]
        public string Comments { get; set; }
        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name="deleted", EmitDefaultValue=false)]
        public string Deleted { get; set; }
        /// <summary>
        /// Gets or Sets Customer
        /// </summary>
        [DataMember(Name="customer", EmitDefaultValue=false)]
        public CustomerSnapshotResponse Customer { get; set; }
        /// <summary>
        /// Gets or Sets FundingAccount
        /// </summary>
        [DataMember(Name="funding_account", EmitDefaultValue=false)]
        public FundingAccountSnapshotResponse FundingAccount { get; set; }
        /// <summary>
        /// Gets or Sets CustomerAccount
        /// </summary>
        [DataMember(Name="customer_account", EmitDefaultValue=false)]
        public CustomerAccountSnapshotResponse CustomerAccount { get; set; }
        /// <summary>
        /// Gets or Sets PaymentAuthorization
        /// </summary>
        [DataMember(Name="payment_authorization", EmitDefaultValue=false)]
        public PaymentAuthorizationSnapshotResponse PaymentAuthorization { get; set; }
        /// <summary>
        /// Gets or Sets PaymentNetworkResponse
        /// </summary>
        [DataMember(Name="payment_network_response", EmitDefaultValue=false)]
        public PaymentNetworkResponseVo PaymentNetworkResponse { get; set; }
        /// <summary>
        /// Gets or Sets AuditInfo
        /// </summary>
        [DataMember(Name="audit_info", EmitDefaultValue=false)]
        public AuditInfoVo AuditInfo { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each field prints as "  Name: value" on its own line. A null field prints its label
            // followed by nothing, because StringBuilder.Append ignores a null argument.
            var sb = new StringBuilder();
            sb.Append("class PaymentResponse {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Url: ").Append(Url).Append("\n");
            // Fee and the other nested models are appended through their own ToString, so their
            // text, with its own line breaks, is embedded as is.
            sb.Append("  Fee: ").Append(Fee).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  PaymentMethod: ").Append(PaymentMethod).Append("\n");
            sb.Append("  ConfirmationNumber: ").Append(ConfirmationNumber).Append("\n");
            // Dictionary does not override ToString, so this line shows the dictionary's type name
            // rather than its keys and values.
            sb.Append("  CustomFields: ").Append(CustomFields).Append("\n");
            sb.Append("  CurrencyCode3d: ").Append(CurrencyCode3d).Append("\n");
            sb.Append("  PaymentAmountType: ").Append(PaymentAmountType).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  CardCvvNumber: ").Append(CardCvvNumber).Append("\n");
            sb.Append("  PaymentDate: ").Append(PaymentDate).Append("\n");
            sb.Append("  PaymentScheduleType: ").Append(PaymentScheduleType).Append("\n");
            sb.Append("  PaymentRequestDate: ").Append(PaymentRequestDate).Append("\n");
            sb.Append("  PaymentReference: ").Append(PaymentReference).Append("\n");
            sb.Append("  ExpectedPaymentSettlementDate: ").Append(ExpectedPaymentSettlementDate).Append("\n");
            sb.Append("  PaymentEntryDate: ").Append(PaymentEntryDate).Append("\n");
            sb.Append("  PaymentReturnDate: ").Append(PaymentReturnDate).Append("\n");
            sb.Append("  ReturnCode: ").Append(ReturnCode).Append("\n");
            sb.Append("  PaymentNotificationEmail: ").Append(PaymentNotificationEmail).Append("\n");
            sb.Append("  Comments: ").Append(Comments).Append("\n");
            sb.Append("  Deleted: ").Append(Deleted).Append("\n");
            sb.Append("  Customer: ").Append(Customer).Append("\n");
            sb.Append("  FundingAccount: ").Append(FundingAccount).Append("\n");
            sb.Append("  CustomerAccount: ").Append(CustomerAccount).Append("\n");
            sb.Append("  PaymentAuthorization: ").Append(PaymentAuthorization).Append("\n");
            sb.Append("  PaymentNetworkResponse: ").Append(PaymentNetworkResponse).Append("\n");
            sb.Append("  AuditInfo: ").Append(AuditInfo).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Output is indented and uses the [DataMember] names. Null members are omitted. Any
            // JsonConvert.DefaultSettings configured elsewhere in the process also apply here.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, or any object that is not a PaymentResponse, into null,
            // and the typed overload answers that with false.
            return this.Equals(input as PaymentResponse);
        }

        /// <summary>
        /// Returns true if PaymentResponse instances are equal
        /// </summary>
        /// <param name="input">Instance of PaymentResponse to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PaymentResponse input)
        {
            // The class does not overload ==, so this is a plain null-reference check. A null
            // argument is never equal.
            if (input == null)
                return false;

            // All twenty-eight fields must match. A field matches when both
            // sides are null or when this side's value Equals the other's, so a null on only one
            // side makes the result false. Strings compare ordinally, so "10" and "10.00" as
            // amounts differ. Nested models rely on their own Equals. CustomFields is compared
            // with SequenceEqual, pair by pair in enumeration order, so dictionaries holding the
            // same entries in a different order may compare unequal.
            return 
                (
                    this.Id == input.Id ||
                    this.Id != null &&
                    this.Id.Equals(input.Id)
                ) && 
                (
                    this.Url == input.Url ||
                    this.Url != null &&
                    this.Url.Equals(input.Url)
                ) && 
                (
                    this.Fee == input.Fee ||
                    this.Fee != null &&
                    this.Fee.Equals(input.Fee)
                ) && 
                (
                    this.Status == input.Status ||
                    this.Status != null &&
                    this.Status.Equals(input.Status)
                ) && 
                (
                    this.PaymentMethod == input.PaymentMethod ||
                    this.PaymentMethod != null &&
                    this.PaymentMethod.Equals(input.PaymentMethod)
                ) && 
                (
                    this.ConfirmationNumber == input.ConfirmationNumber ||
                    this.ConfirmationNumber != null &&
                    this.ConfirmationNumber.Equals(input.ConfirmationNumber)
                ) && 
                (
                    this.CustomFields == input.CustomFields ||
                    this.CustomFields != null &&
                    input.CustomFields != null &&
                    this.CustomFields.SequenceEqual(input.CustomFields)
                ) && 
                (
                    this.CurrencyCode3d == input.CurrencyCode3d ||
                    this.CurrencyCode3d != null &&
                    this.CurrencyCode3d.Equals(input.CurrencyCode3d)
                ) && 
                (
                    this.PaymentAmountType == input.PaymentAmountType ||
                    this.PaymentAmountType != null &&
                    this.PaymentAmountType.Equals(input.PaymentAmountType)
                ) && 
                (
                    this.Amount == input.Amount ||
                    this.Amount != null &&
                    this.Amount.Equals(input.Amount)
                ) && 
                (
                    this.CardCvvNumber == input.CardCvvNumber ||
                    this.CardCvvNumber != null &&
                    this.CardCvvNumber.Equals(input.CardCvvNumber)
                ) && 
                (
                    this.PaymentDate == input.PaymentDate ||
                    this.PaymentDate != null &&
                    this.PaymentDate.Equals(input.PaymentDate)
                ) && 
                (
                    this.PaymentScheduleType == input.PaymentScheduleType ||
                    this.PaymentScheduleType != null &&
                    this.PaymentScheduleType.Equals(input.PaymentScheduleType)
                ) && 
                (
                    this.PaymentRequestDate == input.PaymentRequestDate ||
                    this.PaymentRequestDate != null &&
                    this.PaymentRequestDate.Equals(input.PaymentRequestDate)
                ) && 
                (
                    this.PaymentReference == input.PaymentReference ||
                    this.PaymentReference != null &&
                    this.PaymentReference.Equals(input.PaymentReference)
                ) && 
                (
                    this.ExpectedPaymentSettlementDate == input.ExpectedPaymentSettlementDate ||
                    this.ExpectedPaymentSettlementDate != null &&
                    this.ExpectedPaymentSettlementDate.Equals(input.ExpectedPaymentSettlementDate)
                ) && 
                (
                    this.PaymentEntryDate == input.PaymentEntryDate ||
                    this.PaymentEntryDate != null &&
                    this.PaymentEntryDate.Equals(input.PaymentEntryDate)
                ) && 
                (
                    this.PaymentReturnDate == input.PaymentReturnDate ||
                    this.PaymentReturnDate != null &&
                    this.PaymentReturnDate.Equals(input.PaymentReturnDate)
                ) && 
                (
                    this.ReturnCode == input.ReturnCode ||
                    this.ReturnCode != null &&
                    this.ReturnCode.Equals(input.ReturnCode)
                ) && 
                (
                    this.PaymentNotificationEmail == input.PaymentNotificationEmail ||
                    this.PaymentNotificationEmail != null &&
                    this.PaymentNotificationEmail.Equals(input.PaymentNotificationEmail)
                ) && 
                (
                    this.Comments == input.Comments ||
                    this.Comments != null &&
                    this.Comments.Equals(input.Comments)
                ) && 
                (
                    this.Deleted == input.Deleted ||
                    this.Deleted != null &&
                    this.Deleted.Equals(input.Deleted)
                ) && 
                (
                    this.Customer == input.Customer ||
                    this.Customer != null &&
                    this.Customer.Equals(input.Customer)
                ) && 
                (
                    this.FundingAccount == input.FundingAccount ||
                    this.FundingAccount != null &&
                    this.FundingAccount.Equals(input.FundingAccount)
                ) && 
                (
                    this.CustomerAccount == input.CustomerAccount ||
                    this.CustomerAccount != null &&
                    this.CustomerAccount.Equals(input.CustomerAccount)
                ) && 
                (
                    this.PaymentAuthorization == input.PaymentAuthorization ||
                    this.PaymentAuthorization != null &&
                    this.PaymentAuthorization.Equals(input.PaymentAuthorization)
                ) && 
                (
                    this.PaymentNetworkResponse == input.PaymentNetworkResponse ||
                    this.PaymentNetworkResponse != null &&
                    this.PaymentNetworkResponse.Equals(input.PaymentNetworkResponse)
                ) && 
                (
                    this.AuditInfo == input.AuditInfo ||
                    this.AuditInfo != null &&
                    this.AuditInfo.Equals(input.AuditInfo)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-add wrap around on overflow instead of throwing, even if
            // the project is built with overflow checking on. A hash code only needs to be
            // consistent, not exact.
            unchecked // Overflow is fine, just wrap
            {
                // Start value 41 and multiplier 59 spread the field hashes. With no fields set the
                // result is 41. With only Id set to a string whose hash is h, it is 41 * 59 + h =
                // 2419 + h. Null fields are skipped rather than mixed in, so an instance with only
                // Id = "x" hashes the same as one with only Url = "x". CustomFields is folded in key by
                // key, so dictionaries that Equals finds equal hash alike.
                int hash = 41;
                    // Fields are folded in the same order as in Equals. Reordering these lines
                    // changes every hash value but not which instances collide by equality. String
                    // hash codes are randomized per process in .NET Core, so these values differ
                    // between runs and must not be stored or sent.
                    if (this.Id != null)
                    hash = hash * 59 + this.Id.GetHashCode();
                    if (this.Url != null)
                    hash = hash * 59 + this.Url.GetHashCode();
                    if (this.Fee != null)
                    hash = hash * 59 + this.Fee.GetHashCode();
                    if (this.Status != null)
                    hash = hash * 59 + this.Status.GetHashCode();
                    if (this.PaymentMethod != null)
                    hash = hash * 59 + this.PaymentMethod.GetHashCode();
                    if (this.ConfirmationNumber != null)
                    hash = hash * 59 + this.ConfirmationNumber.GetHashCode();
                    if (this.CustomFields != null)
                    foreach (var field in this.CustomFields)
                    hash = hash * 59 + field.Key.GetHashCode();
                    if (this.CurrencyCode3d != null)
                    hash = hash * 59 + this.CurrencyCode3d.GetHashCode();
                    if (this.PaymentAmountType != null)
                    hash = hash * 59 + this.PaymentAmountType.GetHashCode();
                    if (this.Amount != null)
                    hash = hash * 59 + this.Amount.GetHashCode();
                    if (this.CardCvvNumber != null)
                    hash = hash * 59 + this.CardCvvNumber.GetHashCode();
                    if (this.PaymentDate != null)
                    hash = hash * 59 + this.PaymentDate.GetHashCode();
                    if (this.PaymentScheduleType != null)
                    hash = hash * 59 + this.PaymentScheduleType.GetHashCode();
                    if (this.PaymentRequestDate != null)
                    hash = hash * 59 + this.PaymentRequestDate.GetHashCode();
                    if (this.PaymentReference != null)
                    hash = hash * 59 + this.PaymentReference.GetHashCode();
                    if (this.ExpectedPaymentSettlementDate != null)
                    hash = hash * 59 + this.ExpectedPaymentSettlementDate.GetHashCode();
                    if (this.PaymentEntryDate != null)
                    hash = hash * 59 + this.PaymentEntryDate.GetHashCode();
                    if (this.PaymentReturnDate != null)
                    hash = hash * 59 + this.PaymentReturnDate.GetHashCode();
                    if (this.ReturnCode != null)
                    hash = hash * 59 + this.ReturnCode.GetHashCode();
                    if (this.PaymentNotificationEmail != null)
                    hash = hash * 59 + this.PaymentNotificationEmail.GetHashCode();
                    if (this.Comments != null)
                    hash = hash * 59 + this.Comments.GetHashCode();
                    if (this.Deleted != null)
                    hash = hash * 59 + this.Deleted.GetHashCode();
                    if (this.Customer != null)
                    hash = hash * 59 + this.Customer.GetHashCode();
                    if (this.FundingAccount != null)
                    hash = hash * 59 + this.FundingAccount.GetHashCode();
                    if (this.CustomerAccount != null)
                    hash = hash * 59 + this.CustomerAccount.GetHashCode();
                    if (this.PaymentAuthorization != null)
                    hash = hash * 59 + this.PaymentAuthorization.GetHashCode();
                    if (this.PaymentNetworkResponse != null)
                    hash = hash * 59 + this.PaymentNetworkResponse.GetHashCode();
                    if (this.AuditInfo != null)
                    hash = hash * 59 + this.AuditInfo.GetHashCode();
                return hash;
            }
        }

    }

}

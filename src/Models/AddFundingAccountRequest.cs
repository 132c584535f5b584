/*
 * Holds the fields of a request to add a funding account and turns them into JSON whose keys come
 * from the DataMember names, leaving out any member that is null. The public constructor is the
 * one place that insists on a holder name and an account number. It is also the only code in the
 * class that sets the two private fields for holder type and subtype. Equals and GetHashCode both
 * work member by member over the same eleven values, so two requests built from the same argument
 * objects compare equal and hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using OpenAPIDateConverter = Landefen.PaymentsApi.Client.Client.OpenAPIDateConverter;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// With DataContract on the class, Newtonsoft.Json serializes only members marked DataMember,
    /// private ones included. That is how AccountHolderType and AccountSubtype reach the JSON
    /// without public accessors.
    /// </summary>
    [DataContract]
    public class AddFundingAccountRequest :  IEquatable<AddFundingAccountRequest>
    { 
        /// <summary>
        /// Newtonsoft.Json builds instances through this empty constructor when reading JSON. The
        /// null checks of the public constructor therefore never run, and a deserialized request
        /// can lack a holder name or an account number.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        protected AddFundingAccountRequest() { }
        /// <summary>
        /// Every parameter defaults to null, yet passing null for accountHolderName or
        /// accountNumber throws InvalidDataException; an empty string passes. The holder name is
        /// checked first, so when both are null the exception names only the holder name.
        /// </summary>
        public AddFundingAccountRequest(string accountHolderName = default(string), string nickname = default(string), FundingAccountAddress address = default(FundingAccountAddress), string accountNumber = default(string), string abaRoutingNumber = default(string), string expiryDate = default(string), string accountHolderType = default(string), Dictionary<string, string> customFields = default(Dictionary<string, string>), string accountSubtype = default(string), string cardCvvNumber = default(string), string comments = default(string))
        {
            // to ensure "accountHolderName" is required (not null)
            if (accountHolderName == null)
            {
                throw new InvalidDataException("accountHolderName is a required property for AddFundingAccountRequest and cannot be null");
            }
            else
            {
                this.AccountHolderName = accountHolderName;
            }
            // to ensure "accountNumber" is required (not null)
            if (accountNumber == null)
            {
                throw new InvalidDataException("accountNumber is a required property for AddFundingAccountRequest and cannot be null");
            }
            else
            {
                this.AccountNumber = accountNumber;
            }
            // The optional members are stored as given, null included. A null here is later left
            // out of the JSON because EmitDefaultValue is false.
            this.Nickname = nickname;
            this.Address = address;
            this.AbaRoutingNumber = abaRoutingNumber;
            this.ExpiryDate = expiryDate;
            this.AccountHolderType = accountHolderType;
            this.CustomFields = customFields;
            this.AccountSubtype = accountSubtype;
            this.CardCvvNumber = cardCvvNumber;
            this.Comments = comments;
        }

        /// <summary>
        /// Gets or Sets AccountHolderName
        /// </summary>
        [DataMember(Name = "account_holder_name", EmitDefaultValue = false)]
        public string AccountHolderName { get; set; }

        /// <summary>
        /// Gets or Sets Nickname
        /// </summary>
        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name = "address", EmitDefaultValue = false)]
        public FundingAccountAddress Address { get; set; }

        /// <summary>
        /// Gets or Sets AccountNumber
        /// </summary>
        [DataMember(Name = "account_number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Gets or Sets AbaRoutingNumber
        /// </summary>
        [DataMember(Name = "aba_routing_number", EmitDefaultValue = false)]
        public string AbaRoutingNumber { get; set; }

        /// <summary>
        /// Gets or Sets ExpiryDate
        /// </summary>
        [DataMember(Name = "expiry_date", EmitDefaultValue = false)]
        public string ExpiryDate { get; set; }

        /// <summary>
        /// Gets or Sets CustomFields
        /// </summary>
        [DataMember(Name = "custom_fields", EmitDefaultValue = false)]
        public Dictionary<string, string> CustomFields { get; set; }

        /// <summary>
        /// A private field rather than a property, so after construction only deserialization or
        /// code inside this class can change it. It still takes part in ToString, Equals and
        /// GetHashCode.
        /// </summary>
        [DataMember(Name = "account_holder_type", EmitDefaultValue = false)]
        private string AccountHolderType;

        /// <summary>
        /// Like the holder type, this reaches JSON through DataMember alone and is set only by the
        /// public constructor or by deserialization.
        /// </summary>
        [DataMember(Name = "account_subtype", EmitDefaultValue = false)]
        private string AccountSubtype;

        /// <summary>
        /// Gets or Sets CardCvvNumber
        /// </summary>
        [DataMember(Name = "card_cvv_number", EmitDefaultValue = false)]
        public string CardCvvNumber { get; set; }

        /// <summary>
        /// Gets or Sets Comments
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds one line per member in declaration order, and a null member prints as an
            // empty value after its label. Address prints through its own ToString. CustomFields
            // prints Dictionary's ToString, which is its type name, not its entries.
            StringBuilder sb = new StringBuilder();
            sb.Append("class AddFundingAccountRequest {\n");
            sb.Append("  AccountHolderName: ").Append(AccountHolderName).Append("\n");
            sb.Append("  Nickname: ").Append(Nickname).Append("\n");
            sb.Append("  Address: ").Append(Address).Append("\n");
            sb.Append("  AccountNumber: ").Append(AccountNumber).Append("\n");
            sb.Append("  AbaRoutingNumber: ").Append(AbaRoutingNumber).Append("\n");
            sb.Append("  ExpiryDate: ").Append(ExpiryDate).Append("\n");
            sb.Append("  AccountHolderType: ").Append(AccountHolderType).Append("\n");
            sb.Append("  CustomFields: ").Append(CustomFields).Append("\n");
            sb.Append("  AccountSubtype: ").Append(AccountSubtype).Append("\n");
            sb.Append("  CardCvvNumber: ").Append(CardCvvNumber).Append("\n");
            sb.Append("  Comments: ").Append(Comments).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        { 
            // Keys are the snake_case DataMember names and null members are omitted;
            // Formatting.Indented only adds line breaks and indentation.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for null or for any other type, so the typed overload then
            // returns false.
            return this.Equals(input as AddFundingAccountRequest);
        }

        /// <summary>
        /// Returns true if AddFundingAccountRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of AddFundingAccountRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(AddFundingAccountRequest input)
        {
            if (input == null)
                return false;

            // Each member matches when both sides are the same reference, which covers both being
            // null, or when this side is non-null and its Equals accepts the other; strings
            // compare by value. For example, Nickname null on both sides matches, while null
            // against "x" fails both tests. CustomFields instead needs both dictionaries non-null
            // and SequenceEqual, which compares key-value pairs in enumeration order. Dictionaries
            // with the same entries enumerated in a different order therefore count as different.
            return 
                (
                    this.AccountHolderName == input.AccountHolderName ||
                    (this.AccountHolderName != null &&
                    this.AccountHolderName.Equals(input.AccountHolderName))
                ) && 
                (
                    this.Nickname == input.Nickname ||
                    (this.Nickname != null &&
                    this.Nickname.Equals(input.Nickname))
                ) && 
                (
                    this.Address == input.Address ||
                    (this.Address != null &&
                    this.Address.Equals(input.Address))
                ) && 
                (
                    this.AccountNumber == input.AccountNumber ||
                    (this.AccountNumber != null &&
                    this.AccountNumber.Equals(input.AccountNumber))
                ) && 
                (
                    this.AbaRoutingNumber == input.AbaRoutingNumber ||
                    (this.AbaRoutingNumber != null &&
                    this.AbaRoutingNumber.Equals(input.AbaRoutingNumber))
                ) && 
                (
                    this.ExpiryDate == input.ExpiryDate ||
                    (this.ExpiryDate != null &&
                    this.ExpiryDate.Equals(input.ExpiryDate))
                ) && 
                (
                    this.AccountHolderType == input.AccountHolderType ||
                    (this.AccountHolderType != null &&
                    this.AccountHolderType.Equals(input.AccountHolderType))
                ) && 
                (
                    this.CustomFields == input.CustomFields ||
                    this.CustomFields != null &&
                    input.CustomFields != null &&
                    this.CustomFields.SequenceEqual(input.CustomFields)
                ) && 
                (
                    this.AccountSubtype == input.AccountSubtype ||
                    (this.AccountSubtype != null &&
                    this.AccountSubtype.Equals(input.AccountSubtype))
                ) && 
                (
                    this.CardCvvNumber == input.CardCvvNumber ||
                    (this.CardCvvNumber != null &&
                    this.CardCvvNumber.Equals(input.CardCvvNumber))
                ) && 
                (
                    this.Comments == input.Comments ||
                    (this.Comments != null &&
                    this.Comments.Equals(input.Comments))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and folds each non-null member in as hash * 59 + memberHash, while
                // a null member is skipped rather than counted as zero. With only the holder name
                // set and its hash 7, the result is 41 * 59 + 7 = 2426. CustomFields is folded in key
                // by key, so dictionaries that Equals finds equal hash alike.
                int hashCode = 41;
                if (this.AccountHolderName != null)
                    hashCode = hashCode * 59 + this.AccountHolderName.GetHashCode();
                if (this.Nickname != null)
                    hashCode = hashCode * 59 + this.Nickname.GetHashCode();
                if (this.Address != null)
                    hashCode = hashCode * 59 + this.Address.GetHashCode();
                if (this.AccountNumber != null)
                    hashCode = hashCode * 59 + this.AccountNumber.GetHashCode();
                if (this.AbaRoutingNumber != null)
                    hashCode = hashCode * 59 + this.AbaRoutingNumber.GetHashCode();
                if (this.ExpiryDate != null)
                    hashCode = hashCode * 59 + this.ExpiryDate.GetHashCode();
                if (this.AccountHolderType != null)
                    hashCode = hashCode * 59 + this.AccountHolderType.GetHashCode();
                // Only keys feed the hash, so dictionaries that differ only in their values still
                // hash alike, and Equals then tells them apart.
                if (this.CustomFields != null)
                    foreach (var field in this.CustomFields)
                        hashCode = hashCode * 59 + field.Key.GetHashCode();
                if (this.AccountSubtype != null)
                    hashCode = hashCode * 59 + this.AccountSubtype.GetHashCode();
                if (this.CardCvvNumber != null)
                    hashCode = hashCode * 59 + this.CardCvvNumber.GetHashCode();
                if (this.Comments != null)
                    hashCode = hashCode * 59 + this.Comments.GetHashCode();
                return hashCode;
            }
        }
    }

}

using System;
using System.Runtime.Serialization;
using System.Linq;
using System.Text;
using Landefen.PaymentsApi.Client;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// Request body carrying a setup fee amount as a string. The value is not parsed or checked
    /// here.
    /// </summary>
    [DataContract]
    public class PaymentSetupFeeRequest :  IEquatable<PaymentSetupFeeRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentSetupFeeRequest" /> class.
        /// </summary>
        /// <param name="feeAmount">FeeAmount.</param>
        public PaymentSetupFeeRequest(string feeAmount = null)
        {
            // A null fee is omitted from the JSON because of EmitDefaultValue=false, so new
            // PaymentSetupFeeRequest() serializes to an empty object.
            this.FeeAmount = feeAmount;
        }
        
        /// <summary>
        /// Gets or Sets FeeAmount
        /// </summary>
        [DataMember(Name="fee_amount", EmitDefaultValue=false)]
        public string FeeAmount { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class PaymentSetupFeeRequest {\n");
            sb.Append("  FeeAmount: ").Append(FeeAmount).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or one that is not a PaymentSetupFeeRequest, becomes null through
            // the as cast and yields false.
            return this.Equals(input as PaymentSetupFeeRequest);
        }

        /// <summary>
        /// Returns true if PaymentSetupFeeRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of PaymentSetupFeeRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PaymentSetupFeeRequest input)
        {
            if (input == null)
                return false;

            // Equal when both fees are null or the strings match ordinally, so "5" and "5.00" are
            // different fees.
            return 
                (
                    this.FeeAmount == input.FeeAmount ||
                    this.FeeAmount != null &&
                    this.FeeAmount.Equals(input.FeeAmount)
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
                // With no fee the hash is 41. Otherwise it is 41 * 59 + h = 2419 + h, where h is
                // the fee string's hash, wrapping on overflow.
                int hash = 41;
                    if (this.FeeAmount != null)
                    hash = hash * 59 + this.FeeAmount.GetHashCode();
                return hash;
            }
        }

    }

}

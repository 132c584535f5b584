using System;
using System.Runtime.Serialization;
using System.Linq;
using System.Text;
using Landefen.PaymentsApi.Client;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// Request body carrying only a payment limit amount. The amount is kept as a string, and
    /// nothing here checks that it holds a number.
    /// </summary>
    [DataContract]
    public class PaymentScheduleMinimalRequest :  IEquatable<PaymentScheduleMinimalRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentScheduleMinimalRequest" /> class.
        /// </summary>
        /// <param name="paymentLimitAmount">PaymentLimitAmount.</param>
        public PaymentScheduleMinimalRequest(string paymentLimitAmount = null)
        {
            // A null amount is left out of the JSON because of EmitDefaultValue=false, so new
            // PaymentScheduleMinimalRequest() serializes to an empty object.
            this.PaymentLimitAmount = paymentLimitAmount;
        }
        
        /// <summary>
        /// Gets or Sets PaymentLimitAmount
        /// </summary>
        [DataMember(Name="payment_limit_amount", EmitDefaultValue=false)]
        public string PaymentLimitAmount { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class PaymentScheduleMinimalRequest {\n");
            sb.Append("  PaymentLimitAmount: ").Append(PaymentLimitAmount).Append("\n");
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
            return this.Equals(input as PaymentScheduleMinimalRequest);
        }

        /// <summary>
        /// Returns true if PaymentScheduleMinimalRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of PaymentScheduleMinimalRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PaymentScheduleMinimalRequest input)
        {
            if (input == null)
                return false;

            // Instances are equal when both amounts are null or the strings match ordinally, so
            // "10" and "10.00" differ.
            return 
                (
                    this.PaymentLimitAmount == input.PaymentLimitAmount ||
                    this.PaymentLimitAmount != null &&
                    this.PaymentLimitAmount.Equals(input.PaymentLimitAmount)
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
                // With a null amount the hash is 41. Otherwise it is 41 * 59 + h = 2419 + h, where
                // h is the string's hash, wrapping on overflow.
                int hash = 41;
                    if (this.PaymentLimitAmount != null)
                    hash = hash * 59 + this.PaymentLimitAmount.GetHashCode();
                return hash;
            }
        }

    }

}

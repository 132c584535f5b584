using System;
using System.Runtime.Serialization;
using System.Linq;
using System.Text;
using Landefen.PaymentsApi.Client;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// Schedule for recurring payments. Every value is a string, including the recurring count, the
    /// start and end dates, the limit amount and the defer days. Nothing here parses them or checks
    /// ranges, and a null value is simply left out of the JSON.
    /// </summary>
    [DataContract]
    public class PaymentScheduleVo :  IEquatable<PaymentScheduleVo>
    {
        /// <summary>
        /// Gets or Sets PaymentRecurringType
        /// </summary>
        [DataMember(Name="payment_recurring_type", EmitDefaultValue=false)]
        public string PaymentRecurringType { get; set; }
        /// <summary>
        /// Gets or Sets PaymentAmountType
        /// </summary>
        [DataMember(Name="payment_amount_type", EmitDefaultValue=false)]
        public string PaymentAmountType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentScheduleVo" /> class.
        /// </summary>
        /// <param name="paymentRecurringType">PaymentRecurringType.</param>
        /// <param name="paymentRecurringCount">PaymentRecurringCount.</param>
        /// <param name="paymentAmountType">PaymentAmountType.</param>
        /// <param name="paymentStartDate">PaymentStartDate.</param>
        /// <param name="paymentEndDate">PaymentEndDate.</param>
        /// <param name="paymentLimitAmount">PaymentLimitAmount.</param>
        /// <param name="paymentPlanId">PaymentPlanId.</param>
        /// <param name="paymentDeferDays">PaymentDeferDays.</param>
        public PaymentScheduleVo(string paymentRecurringType = null, string paymentRecurringCount = null, string paymentAmountType = null, string paymentStartDate = null, string paymentEndDate = null, string paymentLimitAmount = null, string paymentPlanId = null, string paymentDeferDays = null)
        {
            this.PaymentRecurringType = paymentRecurringType;
            this.PaymentRecurringCount = paymentRecurringCount;
            this.PaymentAmountType = paymentAmountType;
            this.PaymentStartDate = paymentStartDate;
            this.PaymentEndDate = paymentEndDate;
            // This uses the same JSON name, payment_limit_amount, as
            // PaymentScheduleMinimalRequest.PaymentLimitAmount.
            this.PaymentLimitAmount = paymentLimitAmount;
            this.PaymentPlanId = paymentPlanId;
            this.PaymentDeferDays = paymentDeferDays;
        }
        
        /// <summary>
        /// Gets or Sets PaymentRecurringCount
        /// </summary>
        [DataMember(Name="payment_recurring_count", EmitDefaultValue=false)]
        public string PaymentRecurringCount { get; set; }
        /// <summary>
        /// Gets or Sets PaymentStartDate
        /// </summary>
        [DataMember(Name="payment_start_date", EmitDefaultValue=false)]
        public string PaymentStartDate { get; set; }
        /// <summary>
        /// Gets or Sets PaymentEndDate
        /// </summary>
        [DataMember(Name="payment_end_date", EmitDefaultValue=false)]
        public string PaymentEndDate { get; set; }
        /// <summary>
        /// Gets or Sets PaymentLimitAmount
        /// </summary>
        [DataMember(Name="payment_limit_amount", EmitDefaultValue=false)]
        public string PaymentLimitAmount { get; set; }
        /// <summary>
        /// Gets or Sets PaymentPlanId
        /// </summary>
        [DataMember(Name="payment_plan_id", EmitDefaultValue=false)]
        public string PaymentPlanId { get; set; }
        /// <summary>
        /// Gets or Sets PaymentDeferDays
        /// </summary>
        [DataMember(Name="payment_defer_days", EmitDefaultValue=false)]
        public string PaymentDeferDays { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null fields print as their label with an empty value, because StringBuilder.Append
            // ignores null.
            var sb = new StringBuilder();
            sb.Append("class PaymentScheduleVo {\n");
            sb.Append("  PaymentRecurringType: ").Append(PaymentRecurringType).Append("\n");
            sb.Append("  PaymentRecurringCount: ").Append(PaymentRecurringCount).Append("\n");
            sb.Append("  PaymentAmountType: ").Append(PaymentAmountType).Append("\n");
            sb.Append("  PaymentStartDate: ").Append(PaymentStartDate).Append("\n");
            sb.Append("  PaymentEndDate: ").Append(PaymentEndDate).Append("\n");
            sb.Append("  PaymentLimitAmount: ").Append(PaymentLimitAmount).Append("\n");
            sb.Append("  PaymentPlanId: ").Append(PaymentPlanId).Append("\n");
            sb.Append("  PaymentDeferDays: ").Append(PaymentDeferDays).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialization uses the [DataMember] names, is indented and leaves out null members.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or one that is not a PaymentScheduleVo, becomes null through the as
            // cast and yields false.
            return this.Equals(input as PaymentScheduleVo);
        }

        /// <summary>
        /// Returns true if PaymentScheduleVo instances are equal
        /// </summary>
        /// <param name="input">Instance of PaymentScheduleVo to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PaymentScheduleVo input)
        {
            if (input == null)
                return false;

            // All eight fields must match. A field matches when both are
            // null or the strings are equal ordinally, so "3" and "03" as a recurring count are
            // different values.
            return 
                (
                    this.PaymentRecurringType == input.PaymentRecurringType ||
                    this.PaymentRecurringType != null &&
                    this.PaymentRecurringType.Equals(input.PaymentRecurringType)
                ) && 
                (
                    this.PaymentRecurringCount == input.PaymentRecurringCount ||
                    this.PaymentRecurringCount != null &&
                    this.PaymentRecurringCount.Equals(input.PaymentRecurringCount)
                ) && 
                (
                    this.PaymentAmountType == input.PaymentAmountType ||
                    this.PaymentAmountType != null &&
                    this.PaymentAmountType.Equals(input.PaymentAmountType)
                ) && 
                (
                    this.PaymentStartDate == input.PaymentStartDate ||
                    this.PaymentStartDate != null &&
                    this.PaymentStartDate.Equals(input.PaymentStartDate)
                ) && 
                (
                    this.PaymentEndDate == input.PaymentEndDate ||
                    this.PaymentEndDate != null &&
                    this.PaymentEndDate.Equals(input.PaymentEndDate)
                ) && 
                (
                    this.PaymentLimitAmount == input.PaymentLimitAmount ||
                    this.PaymentLimitAmount != null &&
                    this.PaymentLimitAmount.Equals(input.PaymentLimitAmount)
                ) && 
                (
                    this.PaymentPlanId == input.PaymentPlanId ||
                    this.PaymentPlanId != null &&
                    this.PaymentPlanId.Equals(input.PaymentPlanId)
                ) && 
                (
                    this.PaymentDeferDays == input.PaymentDeferDays ||
                    this.PaymentDeferDays != null &&
                    this.PaymentDeferDays.Equals(input.PaymentDeferDays)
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
                // With no fields set the hash is 41. Each non-null field in turn applies hash =
                // hash * 59 + its string hash, wrapping on overflow, and null fields are skipped.
                // String hashes are randomized per process in .NET Core, so the result changes
                // between runs and must not be persisted.
                int hash = 41;
                    if (this.PaymentRecurringType != null)
                    hash = hash * 59 + this.PaymentRecurringType.GetHashCode();
                    if (this.PaymentRecurringCount != null)
                    hash = hash * 59 + this.PaymentRecurringCount.GetHashCode();
                    if (this.PaymentAmountType != null)
                    hash = hash * 59 + this.PaymentAmountType.GetHashCode();
                    if (this.PaymentStartDate != null)
                    hash = hash * 59 + this.PaymentStartDate.GetHashCode();
                    if (this.PaymentEndDate != null)
                    hash = hash * 59 + this.PaymentEndDate.GetHashCode();
                    if (this.PaymentLimitAmount != null)
                    hash = hash * 59 + this.PaymentLimitAmount.GetHashCode();
                    if (this.PaymentPlanId != null)
                    hash = hash * 59 + this.PaymentPlanId.GetHashCode();
                    if (this.PaymentDeferDays != null)
                    hash = hash * 59 + this.PaymentDeferDays.GetHashCode();
                return hash;
            }
        }

    }

}

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// The payment schedule to register to process real recurring payment.
    /// </summary>
    [DataContract]
    public class PaymentSchedule
    {
        [DataMember(Name="payment_recurring_type")]
        public string PaymentRecurringType;

        /// <summary>
        /// Counts, amounts and days are all kept as strings. No numeric check is made here, so
        /// range and format are left to the server.
        /// </summary>
        [DataMember(Name="payment_recurring_count")]
        public string PaymentRecurringCount;

        [DataMember(Name="payment_amount_type")]
        public string PaymentAmountType;

        [DataMember(Name="payment_start_date")]
        public string PaymentStartDate;

        [DataMember(Name="payment_end_date")]
        public string PaymentEndDate;

        [DataMember(Name="payment_limit_amount")]
        public string PaymentLimitAmount;

        [DataMember(Name="payment_plan_id")]
        public string PaymentPlanId;

        [DataMember(Name="payment_defer_days")]
        public string PaymentDeferDays;


        ///<summary>
        /// Payment recurring type
        ///</summary>
        public string GetPaymentRecurringType()
        {
            return PaymentRecurringType;
        }

        ///<summary>
        /// Payment recurring count
        ///</summary>
        public string GetPaymentRecurringCount()
        {
            return PaymentRecurringCount;
        }

        ///<summary>
        /// Payment ammount type
        ///</summary>
        public string GetPaymentAmountType()
        {
            return PaymentAmountType;
        }

        ///<summary>
        /// Payment start date
        ///</summary>
        public string GetPaymentStartDate()
        {
            return PaymentStartDate;
        }

        ///<summary>
        /// Payment end date
        ///</summary>
        public string GetPaymentEndDate()
        {
            return PaymentEndDate;
        }

        ///<summary>
        /// Payment limit amount
        ///</summary>
        public string GetPaymentLimitAmount()
        {
            return PaymentLimitAmount;
        }

        ///<summary>
        /// Payment plan Id
        ///</summary>
        public string GetPaymentPlanId()
        {
            return PaymentPlanId;
        }

        ///<summary>
        /// Payment defer days
        ///</summary>
        public string GetPaymentDeferDays()
        {
            return PaymentDeferDays;
        }



        /// <summary>
        /// Initializes a new instance of the PaymentSchedule class.
        /// </summary>
        /// <param name="paymentRecurringType">Variable frequency or Fixed frequency (Y/N)</param>
        /// <param name="paymentRecurringCount">Number of times this payment will be made</param>
        /// <param name="paymentAmountType">What type of payment amount (fixed or variable)?</param>
        /// <param name="paymentStartDate">Payment start date</param>
        /// <param name="paymentEndDate">Payment end date</param>
        /// <param name="paymentLimitAmount">Payment limit amount</param>
        /// <param name="paymentPlanId">You id for a payment plan that been created.</param>
        /// <param name="paymentDeferDays">Days of deferred payments</param>
        public PaymentSchedule(string paymentRecurringType = null, string paymentRecurringCount = null, string paymentAmountType = null, string paymentStartDate = null, string paymentEndDate = null, string paymentLimitAmount = null, string paymentPlanId = null, string paymentDeferDays = null) {
            // Every argument is optional. An argument that is not passed stays null.
            PaymentRecurringType = paymentRecurringType;
            PaymentRecurringCount = paymentRecurringCount;
            PaymentAmountType = paymentAmountType;
            PaymentStartDate = paymentStartDate;
            PaymentEndDate = paymentEndDate;
            PaymentLimitAmount = paymentLimitAmount;
            PaymentPlanId = paymentPlanId;
            PaymentDeferDays = paymentDeferDays;
        }



        ///<summary>
        /// Create a recurring PaymentSchedule.
        ///</summary>
        public PaymentSchedule WithPaymentLimitAmount(string paymentLimitAmount)
        {   
            // This replaces only the limit. The other schedule terms come from the constructor.
            PaymentLimitAmount = paymentLimitAmount;
            return this;
        }



        /*
        * Enumeration implementation
        */
        public IEnumerator<PaymentSchedule> GetEnumerator()
        {
            yield return this;
        }
    }
}

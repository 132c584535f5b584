using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// Payment network response associated with the payment
    /// </summary>
    [DataContract]
    public class PaymentNetworkResponse
    {
        [DataMember(Name="payment_auth_code")]
        public string PaymentAuthCode;
        [DataMember(Name="payment_response_code")]
        public string PaymentResponseCode;
        [DataMember(Name="payment_response_msg")]
        public string PaymentResponseMsg;


        /// <summary>
        /// Payment authorization code
        /// </summary>
        public string GetPaymentAuthCode()
        {{
            return PaymentAuthCode;
        }}

        /// <summary>
        /// Response code sent from the payment network
        /// </summary>
        public string GetPaymentResponseCode()
        {{
            return PaymentResponseCode;
        }}

        /// <summary>
        /// Response payment network message 
        /// </summary>
        public string GetPaymentResponseMsg()
        {{
            return PaymentResponseMsg;
        }}

        
        /*
        * Enumeration implementation
        */
        public IEnumerator<PaymentNetworkResponse> GetEnumerator()
        {
            yield return this;
        }
    }
}

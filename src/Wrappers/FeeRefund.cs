/*
 * Carries a fee refund's amount and fee type as strings under their data-contract keys, with
 * getters and an amount-only constructor.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using System.Runtime.Serialization;
using System.Collections;

namespace Landefen.PaymentsApi.Client.Wrappers {
        [DataContract] public class FeeRefund
        {
    /// <summary>
    /// Refund amount.
    /// </summary>
    [DataMember(Name="fee_refund_amount")]
    public string FeeRefundAmount;
    /// <summary>
    /// Fee type
    /// </summary>
    [DataMember(Name="fee_type")]
    public string FeeType;
       public string GetFeeRefundAmount() {
            return FeeRefundAmount;
        }
       public string GetFeeType() {
            return FeeType;
        }

      /// <summary>
      /// FeeType is left null here and is filled only by assigning the public field or by
      /// deserialization.
      /// </summary>
      public FeeRefund(string feeRefundAmount = null) {
            FeeRefundAmount = feeRefundAmount;
      }
        // enumerable wrapper
        public IEnumerator<FeeRefund> GetEnumerator()
        {
            // The loop runs once, so enumeration yields this refund exactly once.
            for (var i = 0; i < 1; ++i)
                yield return this;
        }
        }
}

/*
 * Carries one fee as serialized data: its type, amount, id and url, all kept as strings under
 * snake_case keys. Each field has a plain getter, and the constructor seeds only the amount.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Handlers;
using System.Runtime.Serialization;
using System.Collections;

namespace Landefen.PaymentsApi.Client.Wrappers {
        [DataContract] public class Fee
        {
    [DataMember(Name="fee_type")]
    public string FeeType;
    /// <summary>
    /// The amount of the fee
    /// </summary>
    [DataMember(Name="fee_amount")]
    public string FeeAmount;
    /// <summary>
    /// The ID of the object.
    /// </summary>
    [DataMember(Name="id")]
    public string Id;
    /// <summary>
    /// URL of the object.
    /// </summary>
    [DataMember(Name="url")]
    public string Url;
       public string GetFeeType() {
            return FeeType;
        }
       public string GetFeeAmount() {
            return FeeAmount;
        }
       public string GetId() {
            return Id;
        }
       public string GetUrl() {
            return Url;
        }

      /// <summary>
      /// Sets FeeAmount alone; called with no argument, every field stays null until assigned or
      /// deserialized.
      /// </summary>
      public Fee(string feeAmount = null) {
            FeeAmount = feeAmount;
      }
        // enumerable wrapper
        public IEnumerator<Fee> GetEnumerator()
        {
            // The loop bound of 1 makes foreach over a Fee yield this one instance.
            for (var i = 0; i < 1; ++i)
                yield return this;
        }
        }
}

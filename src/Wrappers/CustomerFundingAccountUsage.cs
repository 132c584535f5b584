using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers {
	//// <Summary>
	//// This class will be responsible to provide all the CustomerFundingAccountUsage attributes.
	//// </Summary>
	using System.Runtime.Serialization;

	/// <summary>
	/// Holds two restriction settings on a customer's funding accounts. Both are kept as strings,
	/// exactly as sent and received.
	/// </summary>
	[DataContract]
    public class CustomerFundingAccountUsage : Base
    {	
        
        ////****** The following variables are used for object Serialization ********////////
        [DataMember(Name="restrict_bank")] public string RestrictBank;
        [DataMember(Name="restrict_card")] public string RestrictCard;

        public string GetRestrictBank()
        { 
            return RestrictBank;
        }

        public string GetRestrictCard()
        { 
            return RestrictCard;
        }
        
        
        ////****** The following variables are used for request parameters ********////////
        


        public CustomerFundingAccountUsage WithRestrictBank(	
            string restrictBank				
        ) {
            RestrictBank = restrictBank;
            return this;
        } 
        								


        public CustomerFundingAccountUsage WithRestrictCard(	
            string restrictCard				
        ) {
            RestrictCard = restrictCard;
            return this;
        } 
        
        //// <Summary>
		//// This class will be responsible to provide all the CustomerFundingAccountUsage attributes.
		//// </Summary>

        #region Enumeration
        public new IEnumerator<CustomerFundingAccountUsage> GetEnumerator()
        {
            yield return this;
        }
        #endregion
    }
}

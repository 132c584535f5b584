/*
 * Holds one contact entry (a value with its type, status, verifying party and verification code)
 * as a data contract whose fields serialize under the snake_case names in their DataMember
 * attributes. The With... and IsVerifiedBy setters each assign fields and return the same
 * instance, so calls can be chained. The Get... methods read the fields back unchanged.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers {
	//// <Summary>
	//// This class will be responsible to provide all the Contact attributes.
	//// </Summary>
	using System.Runtime.Serialization;

	[DataContract]
    public class Contact : Base
    {	
        
        ////****** The following variables are used for object Serialization ********////////
        [DataMember(Name="value")] public string Value;
        [DataMember(Name="type")] public string Type;
        [DataMember(Name="verified_by")] public string VerifiedBy;
        [DataMember(Name="status")] public string Status;
        [DataMember(Name="verification_code")] public string VerificationCode;

        public string GetValue()
        { 
            return Value;
        }

        /// <summary>
        /// Hides object.GetType: through a Contact-typed reference this returns the Type string
        /// field, while through an object-typed reference the runtime System.Type is still
        /// returned.
        /// </summary>
        public string GetType()
        { 
            return Type;
        }

        public string GetVerifiedBy()
        { 
            return VerifiedBy;
        }

        public string GetStatus()
        { 
            return Status;
        }

        public string GetVerificationCode()
        { 
            return VerificationCode;
        }
        
        
        ////****** The following variables are used for request parameters ********////////
        


        public Contact WithContactDetails(	
            string type,				
            string value				
        ) {
            // Type and value are set as a pair, and a null argument clears whatever was there
            // before.
            Type = type;
            Value = value;
            return this;
        } 
        								


        public Contact WithStatus(	
            string status				
        ) {
            Status = status;
            return this;
        } 
        								


        public Contact IsVerifiedBy(	
            string verifiedBy				
        ) {
            VerifiedBy = verifiedBy;
            return this;
        } 
        								


        public Contact WithVerificationCode(	
            string verificationCode				
        ) {
            VerificationCode = verificationCode;
            return this;
        } 
        
        
        //// <Summary>
		//// This class will be responsible to provide all the Contact attributes.
		//// </Summary>

        #region Enumeration
        public new IEnumerator<Contact> GetEnumerator()
        {
            // Yields this instance once, so a foreach over a Contact visits a single item, itself.
            yield return this;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers {
	//// <Summary>
	//// This class will be responsible to provide all the CustomerContact attributes.
	//// </Summary>
	using System.Runtime.Serialization;

	/// <summary>
	/// Pairs a customer with one contact for the verification, link and unlink calls. Both objects
	/// are stored by reference, not copied.
	/// </summary>
	[DataContract]
    public class CustomerContact : Base
    {	
        
        ////****** The following variables are used for object Serialization ********////////
        [DataMember(Name="customer")] public Customer Customer;
        [DataMember(Name="contact")] public Contact Contact;

        public Customer GetCustomer() {
            return this.Customer;
        }
    
        public Contact GetContact() {
            return this.Contact;
        }
    
        
        ////****** The following variables are used for request parameters ********////////
        

        public CustomerContact ForCustomer(	
            Customer customer				
        ) {
            this.Customer = customer;
            return this;
        } 
        								


        public CustomerContact WithContact(	
            Contact contact				
        ) {
            this.Contact = contact;
            return this;
        } 
        

        ////<param name="client_key">[Path Parameter] 16-digit Client Key value</param>
        public CustomerContact ForClient(string clientKey){
            base.ForClient(clientKey);
            return this;
        }

        ////<param name="channel">[header Parameter] Channel through which the request is arriving. Values include:\n- `web` *(Request was made through a web browser)*\n- `mobile` *(Request was made through a mobile device)*\n- `server` *(Request was made from server)*</param>		
        public CustomerContact VideChannel(string channel){
            base.VideChannel(channel);
            return this;
        }

        /// <summary>
        /// This records the requestor once, and it applies to whichever of the three operations is
        /// sent next.
        /// </summary>
        public CustomerContact PerformedBy(string requestor, string requestorType) {
            RequestedBy(requestor, requestorType);
            return this;
        }
        //// <Summary>
		//// This class will be responsible to provide all the CustomerContact attributes.
		//// </Summary>

        
        public CustomerContact InitiateVerification(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            // The context has to be attached before the handler reads this instance. An
            // ApiException is rebuilt from its HTTP response, and any other exception is wrapped
            // with code 0.
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new InitiateContactVerificationHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        
        public CustomerContact Link(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            // Same order and error mapping as InitiateVerification, using the link handler.
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new LinkCustomerContactHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        
        public CustomerContact Unlink(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            // Same order and error mapping as InitiateVerification, using the unlink handler.
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new UnlinkCustomerContactHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        

        #region Enumeration
        public new IEnumerator<CustomerContact> GetEnumerator()
        {
            yield return this;
        }
        #endregion
    }
}

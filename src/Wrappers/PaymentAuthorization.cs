using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Handlers;
using Landefen.PaymentsApi.Client.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// The receipt for a payment authorization.
    /// </summary>
    [DataContract]
    public class PaymentAuthorization : Base
    {
        [DataMember(Name="payment_auth_reference")]
        public string PaymentAuthReference;
        [DataMember(Name="id")]
        public string Id;
        [DataMember(Name="url")]
        public string Url;
        [DataMember(Name="auth_amount")]
        public string AuthAmount;
        [DataMember(Name="status")]
        public string Status;
        [DataMember(Name="payment_method")]
        public string PaymentMethod;
        [DataMember(Name="currency_code3d")]
        public string CurrencyCode3d;
        [DataMember(Name="card_cvv_number")]
        public string CardCvvNumber;
        [DataMember(Name="entry_time")]
        public string EntryTime;
        [DataMember(Name="captured_time")]
        public string CapturedTime;
        [DataMember(Name="comments")]
        public string Comments;
        [DataMember(Name="custom_fields")]
        public Dictionary<string, string> CustomFields;
        [DataMember(Name="customer")]
        public Customer Customer;
        [DataMember(Name="funding_account")]
        public FundingAccount FundingAccount;
        [DataMember(Name="customer_account")]
        public CustomerAccount CustomerAccount;
        [DataMember(Name="payment_network_response")]
        public PaymentNetworkResponse PaymentNetworkResponse;
        [DataMember(Name="audit_info")]
        public AuditInfo AuditInfo;
        [DataMember(Name="ID_CUSTOMER")]
        public string ID_CUSTOMER;
        [DataMember(Name="ID_AUTHORIZATION")]
        public string ID_AUTHORIZATION;

        ///<summary>
        /// Payment authorization reference
        ///</summary>
        public string GetPaymentAuthReference()
        {
            return PaymentAuthReference;
        }

        ///<summary>
        /// id
        ///</summary>
        public string GetId()
        {
            return Id;
        }

        ///<summary>
        /// URL for this information
        ///</summary>
        public string GetUrl()
        {
            return Url;
        }

        ///<summary>
        /// The amount to be authorized Minimum: 1 Maximum: 20
        ///</summary>
        public string GetAuthAmount()
        {
            return AuthAmount;
        }

        ///<summary>
        /// Payment Authorisation Status
        ///</summary>
        public string GetStatus()
        {
            return Status;
        }

        ///<summary>
        /// Payment method used
        ///</summary>
        public string GetPaymentMethod()
        {
            return PaymentMethod;
        }

        ///<summary>
        /// Currency code
        ///</summary>
        public string GetCurrencyCode3d()
        {
            return CurrencyCode3d;
        }

        ///<summary>
        /// The CVV number is the three-digits security code usually on the back of a credit card, and needed optionally depending on the terms and conditions of some payment networks.
        ///</summary>
        public string GetCardCvvNumber()
        {
            return CardCvvNumber;
        }

        ///<summary>
        /// entry_time
        ///</summary>
        public string GetEntryTime()
        {
            return EntryTime;
        }

        ///<summary>
        /// captured_time
        ///</summary>
        public string GetCapturedTime()
        {
            return CapturedTime;
        }

        ///<summary>
        /// Comments
        ///</summary>
        public string GetComments()
        {
            return Comments;
        }

        ///<summary>
        /// Maximum 10 custom fields
        ///</summary>
        public Dictionary<string, string> GetCustomFields()
        {
            return CustomFields;
        }

        ///<summary>
        /// Customer account details of the person who initiates the payment
        ///</summary>
        public Customer GetCustomer()
        {
            return this.Customer;
        }

        ///<summary>
        /// funding_account
        ///</summary>
        public FundingAccount GetFundingAccount()
        {
            return this.FundingAccount;
        }

        ///<summary>
        /// customer_account
        ///</summary>
        public CustomerAccount GetCustomerAccount()
        {
            return this.CustomerAccount;
        }

        ///<summary>
        /// payment_network_response
        ///</summary>
        public PaymentNetworkResponse GetPaymentNetworkResponse()
        {
            return this.PaymentNetworkResponse;
        }

        ///<summary>
        /// audit_info
        ///</summary>
        public AuditInfo GetAuditInfo()
        {
            return this.AuditInfo;
        }

        ///<summary>
        /// ID_CUSTOMER
        ///</summary>
        public string GetID_CUSTOMER()
        {
            return ID_CUSTOMER;
        }

        ///<summary>
        /// ID_AUTHORIZATION
        ///</summary>
        public string GetID_AUTHORIZATION()
        {
            return ID_AUTHORIZATION;
        }



        /// <summary>
        /// Initializes a new instance of the PaymentAuthorization class.
        /// </summary>
        /// <param name="iDAUTHORIZATION">The authorization unique identification.associated with CUSTOMER to initialize.It could be provided by you or customer service .</param>
        public PaymentAuthorization(string iDAUTHORIZATION = null) {
            // Mirrors the Payment constructor. ID_AUTHORIZATION and Id start equal, and both are
            // null when no argument is given.
            ID_AUTHORIZATION = iDAUTHORIZATION;
            this.Id = ID_AUTHORIZATION;
        }



        ///<summary>
        /// Create a PaymentAuthorization
        ///</summary>
        public PaymentAuthorization ForClient(string clientKey)
        {{
            base.ForClient(clientKey);

            return this;
        }}

        ///<summary>
        /// Create a PaymentAuthorization
        ///</summary>
        public PaymentAuthorization VideChannel(string channel)
        {{
            base.VideChannel(channel);

            return this;
        }}

        ///<summary>
        /// Create a PaymentAuthorization: Payment account (a bank or external card account) details
        ///</summary>
        public PaymentAuthorization WithDetails(string authAmount, string cardCvvNumber)
        {{
            AuthAmount =   authAmount;
            CardCvvNumber =   cardCvvNumber;

            return this;
        }}

        ///<summary>
        /// Create a PaymentAuthorization: Customer who is the owner *
        ///</summary>
        public PaymentAuthorization ForCustomer(string iDCUSTOMER)
        {
            ID_CUSTOMER = iDCUSTOMER;
            // Same customer rebuild as Payment.ForCustomer. Only Id is replaced, and all other
            // serialized customer fields survive the round trip.
            JObject joCustomerProps = new JObject();

            //get customer dot net object to json object
            string json = null;
           
            Configuration cfg = new Configuration();
            if (this.Customer != null) {
                json = cfg.ApiClient.Serialize(this.Customer);
                joCustomerProps = JObject.Parse(json);
                //replace customer Id with the one that was supplied
                joCustomerProps.Property("id").Remove();
                // Removing first prevents a duplicate key, because JObject.Add rejects an existing
                // name.
                joCustomerProps.Add("id", ID_CUSTOMER);
            } else {
                joCustomerProps.Add("id", ID_CUSTOMER);
            }


            //then json to string
            json = cfg.ApiClient.Serialize(joCustomerProps);
            //then use string to get customer back as a dot net object and set it to this.
            this.Customer = (Customer) cfg.ApiClient.DeserializeString(json, typeof(Customer));

            //return this
            return this;
        }

        ///<summary>
        /// Create a PaymentAuthorization: Customer who is the sender or Payer e.g Payer
        ///</summary>
        public PaymentAuthorization FromAccount(FundingAccount fundingAccount)
        {{
            this.FundingAccount = fundingAccount;

            return this;
        }}

        ///<summary>
        /// Create a PaymentAuthorization: Customer who is the recepient or receivee - e.g Account Type checking
        ///</summary>
        public PaymentAuthorization ToAccount(CustomerAccount customerAccount)
        {{
            this.CustomerAccount = customerAccount;

            return this;
        }}

        ///<summary>
        /// Create/Update a PaymentAuthorization: Payment Authorization Reference (Number) for Payer.
        ///</summary>
        public PaymentAuthorization WithReference(string paymentAuthReference)
        {{
            PaymentAuthReference =   paymentAuthReference;

            return this;
        }}

        ///<summary>
        /// Create/Update a PaymentAuthorization: custom user defined fields associated with this Payment Authorization record (read/write).
        ///</summary>
        public PaymentAuthorization WithCustomFields(Dictionary<string, string> customFields)
        {{
            CustomFields =   customFields;

            return this;
        }}

        ///<summary>
        /// Create/Update a PaymentAuthorization: Payment Authorization Memo (read/write)
        ///</summary>
        public PaymentAuthorization WithMemo(string comments)
        {{
            Comments =   comments;

            return this;
        }}

        ///<summary>
        /// Cancel a PaymentAuthorization
        ///</summary>
        public PaymentAuthorization CancelledBy(string requestor, string requestorType)
        {   
			// Cancel and create share RequestedBy. Only the method name differs.
			RequestedBy( requestor, requestorType);
			return this;
        }

        ///<summary>
        /// Create a PaymentAuthorization
        ///</summary>
        public PaymentAuthorization CreatedBy(string requestor, string requestorType)
        {   
			RequestedBy( requestor, requestorType);
			return this;
        }




        // API METHODS
        ///<summary>
        /// Cancel a PaymentAuthorization
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PaymentAuthorization Cancel(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {{
            try{
                // Context must be set before the handler is built, because the handler reads it
                // from this instance.
                WithContext(invocation_context, live_mode, api_end_point);

                CancelPaymentAuthorizationHandler handler = new CancelPaymentAuthorizationHandler();
                // The result comes from the handler. It is not guaranteed to be this instance.
                return handler.Process(this);
        
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                // This keeps the HTTP status and body from the API error.
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                // Non-HTTP failures use code 0 and keep the cause as the inner exception.
                throw new LandefenApiException(e.Message, 0, e);
            }
        }}

        ///<summary>
        /// Create a PaymentAuthorization
        ///<param name="invocation_context">The invocation_context object.</param>
        ///</summary>
        public PaymentAuthorization Create(InvocationContext invocation_context, string live_mode = null, string api_end_point = null)
        {{
            try{
                WithContext(invocation_context, live_mode, api_end_point);

                CreatePaymentAuthorizationHandler handler = new CreatePaymentAuthorizationHandler();
                return handler.Process(this);
        
            }
            catch (Landefen.PaymentsApi.Client.Client.ApiException ex)
            {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            }
            catch (Exception e)
            {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }}

        public IEnumerator<PaymentAuthorization> GetEnumerator()
        {
            yield return this;
        }
    }
}

/*
 * Models a customer record as a data contract: personal details, phone numbers, an address, custom
 * fields and nested collections of accounts, funding accounts, payments and payment setups, each
 * serialized under the name in its DataMember attribute. Callers build a request by chaining the
 * For..., With... and ...By methods, each of which writes fields or forwards to Base and returns
 * this same instance. Create, Get and Update then attach the invocation context and hand the
 * instance to a matching handler, returning the handler's result; failures leave these methods as
 * LandefenApiException.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers {
	//// <Summary>
	//// This class will be responsible to provide all the Customer attributes.
	//// </Summary>
	using System.Runtime.Serialization;

	[DataContract]
    public class Customer : Base
    {	
        /// <summary>
        /// The optional identifier is written to both ID_CUSTOMER and Id, so the two start equal;
        /// with no argument both stay null. Later writes to either field do not change the other.
        /// </summary>
        public Customer(string iDCUSTOMER = null) {
            ID_CUSTOMER = iDCUSTOMER;
            Id = ID_CUSTOMER;
        }
        
        ////****** The following variables are used for object Serialization ********////////
        [DataMember(Name="first_name")] public string FirstName;
        [DataMember(Name="last_name")] public string LastName;
        [DataMember(Name="middle_name")] public string MiddleName;
        [DataMember(Name="gender")] public string Gender;
        [DataMember(Name="date_of_birth")] public string DateOfBirth;
        [DataMember(Name="ssn")] public string Ssn;
        [DataMember(Name="locale")] public string Locale;
        [DataMember(Name="email")] public string Email;
        [DataMember(Name="registered_email")] public string RegisteredEmail;
        [DataMember(Name="home_phone")] public string HomePhone;
        [DataMember(Name="work_phone")] public string WorkPhone;
        [DataMember(Name="mobile_phone")] public string MobilePhone;
        [DataMember(Name="address")] public Address Address;
        /// <summary>
        /// WithCustomFields stores the caller's dictionary reference itself, so later changes the
        /// caller makes to that dictionary show up here.
        /// </summary>
        [DataMember(Name="custom_fields")] public Dictionary<string, string> CustomFields;
        [DataMember(Name="customer_reference")] public string CustomerReference;
        [DataMember(Name="id")] public string Id;
        [DataMember(Name="status")] public string Status;
        [DataMember(Name="url")] public string Url;
        [DataMember(Name="comments")] public string Comments;
        [DataMember(Name="client_key")] public string ClientKey;
        [DataMember(Name="funding_account_usage")] public CustomerFundingAccountUsage FundingAccountUsage;
        [DataMember(Name="customer_accounts")] public CustomerAccounts CustomerAccounts;
        [DataMember(Name="funding_accounts")] public FundingAccounts FundingAccounts;
        [DataMember(Name="payments")] public Payments Payments;
        [DataMember(Name="payment_setups")] public PaymentSetups PaymentSetups;
        [DataMember(Name="audit_info")] public AuditInfo AuditInfo;
        /// <summary>
        /// Serialized under its own uppercase key next to id, so a serialized Customer carries the
        /// identifier twice when both are set.
        /// </summary>
        [DataMember(Name="ID_CUSTOMER")] public string ID_CUSTOMER;

        public string GetFirstName()
        { 
            return FirstName;
        }

        public string GetLastName()
        { 
            return LastName;
        }

        public string GetMiddleName()
        { 
            return MiddleName;
        }

        public string GetGender()
        { 
            return Gender;
        }

        public string GetDateOfBirth()
        { 
            return DateOfBirth;
        }

        public string GetSsn()
        { 
            return Ssn;
        }

        public string GetLocale()
        { 
            return Locale;
        }

        public string GetEmail()
        { 
            return Email;
        }

        public string GetRegisteredEmail()
        { 
            return RegisteredEmail;
        }

        public string GetHomePhone()
        { 
            return HomePhone;
        }

        public string GetWorkPhone()
        { 
            return WorkPhone;
        }

        public string GetMobilePhone()
        { 
            return MobilePhone;
        }

        public Address GetAddress() {
            return this.Address;
        }
    
        public Dictionary<string, string> GetCustomFields()
        { 
            return CustomFields;
        }

        public string GetCustomerReference()
        { 
            return CustomerReference;
        }

        /// <summary>
        /// Returns Id, which the constructor seeds from the same argument as ID_CUSTOMER;
        /// GetID_CUSTOMER reads the other copy.
        /// </summary>
        public string GetId()
        { 
            return Id;
        }

        public string GetStatus()
        { 
            return Status;
        }

        public string GetUrl()
        { 
            return Url;
        }

        public string GetComments()
        { 
            return Comments;
        }

        public string GetClientKey()
        { 
            return ClientKey;
        }

        public CustomerFundingAccountUsage GetFundingAccountUsage(){
            return FundingAccountUsage;
        }

        public CustomerAccounts GetCustomerAccounts() {
            return this.CustomerAccounts;
        }
    
        public FundingAccounts GetFundingAccounts() {
            return this.FundingAccounts;
        }
    
        public Payments GetPayments() {
            return this.Payments;
        }
    
        public PaymentSetups GetPaymentSetups() {
            return this.PaymentSetups;
        }
    
        public AuditInfo GetAuditInfo() {
            return this.AuditInfo;
        }
    
        public string GetID_CUSTOMER()
        { 
            return ID_CUSTOMER;
        }
        
        
        ////****** The following variables are used for request parameters ********////////
        

        ////<param name="client_key">[Path Parameter] 16 digit client key.</param>
        public Customer ForClient(string clientKey){
            // Forwards the client key to Base.ForClient and returns this instance typed as
            // Customer, so the chain continues with Customer's own methods.
            base.ForClient(clientKey);
            return this;
        }

        ////<param name="channel">[header Parameter] Channel where the API is being used. Allowed options include, <ul> <li><b>web</b> (Value to be passed if the API call is originating from Web Client-side component) </li> <li><b>mobile</b> (Value to be passed if the API call is originating from Mobile Client-side component) </li> <li><b>server</b> (Value to be passed if the API call is originating from server) </li></ul></param>		
        public Customer VideChannel(string channel){
            // Same pattern as ForClient: the channel value goes to Base and this Customer is
            // returned for chaining.
            base.VideChannel(channel);
            return this;
        }

        public Customer WithDetails(	
            string firstName,				
            string lastName,				
            string middleName,				
            string dateOfBirth,				
            string ssn,				
            string gender,				
            string registeredEmail				
        ) {
            // All seven fields are overwritten, so a null argument clears a value set earlier
            // rather than keeping it.
            FirstName = firstName;
            LastName = lastName;
            MiddleName = middleName;
            DateOfBirth = dateOfBirth;
            Ssn = ssn;
            Gender = gender;
            RegisteredEmail = registeredEmail;
            return this;
        } 
        								


        public Customer WithReference(	
            string customerReference				
        ) {
            // WithReference, WithStatus, WithLocale and WithMemo each set one field; WithMemo
            // writes Comments, which serializes as comments.
            CustomerReference = customerReference;
            return this;
        } 
        								


        public Customer WithStatus(	
            string status				
        ) {
            Status = status;
            return this;
        } 
        								


        public Customer WithContactInfo(	
            string email,				
            string homePhone,				
            string workPhone,				
            string mobilePhone				
        ) {
            // Each of the four contact fields is replaced, including with null, so setting only a
            // mobile number still needs the other three passed again to keep them.
            Email = email;
            HomePhone = homePhone;
            WorkPhone = workPhone;
            MobilePhone = mobilePhone;
            return this;
        } 
        								


        public Customer WithLocale(	
            string locale				
        ) {
            Locale = locale;
            return this;
        } 
        								


        public Customer WithAccounts(	
            CustomerAccounts customerAccounts				
        ) {
            // CustomerAccounts is a class, so this stores a reference to the caller's object
            // rather than a copy of it.
            this.CustomerAccounts = customerAccounts;
            return this;
        } 
        								


        public Customer WithAddress(	
            Address address				
        ) {
            this.Address = address;
            return this;
        } 
        								


        public Customer WithCustomFields(	
            Dictionary<string,string> customFields				
        ) {
            // Passing null removes all custom fields from this instance.
            CustomFields = customFields;
            return this;
        } 
        								


        public Customer WithMemo(	
            string comments				
        ) {
            Comments = comments;
            return this;
        } 
        								


        public Customer WithFundingAccountUsage(	
            CustomerFundingAccountUsage fundingAccountUsage				
        ) {
            FundingAccountUsage = fundingAccountUsage;
            return this;
        } 
        


        /// <summary>
        /// CreatedBy, RetrievedBy and UpdatedBy all pass the same two arguments to RequestedBy in
        /// the same way; only the name differs, so the chain reads like the operation that follows.
        /// </summary>
        public Customer CreatedBy(string requestor, string requestorType) {
            RequestedBy(requestor, requestorType);
            return this;
        }

        public Customer RetrievedBy(string requestor, string requestorType) {
            RequestedBy(requestor, requestorType);
            return this;
        }

        public Customer UpdatedBy(string requestor, string requestorType) {
            RequestedBy(requestor, requestorType);
            return this;
        }
        //// <Summary>
		//// This class will be responsible to provide all the Customer attributes.
		//// </Summary>

        
        public Customer Create(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            // WithContext has to run before the handler, because the handler reads the context
            // from this instance. Any failure comes out as LandefenApiException. An ApiException
            // is rebuilt from its HTTP response, and any other exception is wrapped with code 0
            // and kept as the inner exception.
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new CreateCustomerHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                // This clause has to stay ahead of the general one, because C# rejects a catch for
                // a derived exception type placed after a catch for its base.
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        
        /// <summary>
        /// Same flow as Create, but with GetCustomerHandler: the context is attached to this
        /// instance first, and whatever the handler's Process returns is what the caller receives.
        /// </summary>
        public Customer Get(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                // A fresh handler is made on each call and is given this instance, so whatever was
                // set on it earlier in the chain is what it sees.
                var handler = new GetCustomerHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                // WithContext runs inside the try, so a failure while attaching the context is
                // also wrapped here with code 0.
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        
        /// <summary>
        /// Update keeps the same order as Create and Get, with UpdateCustomerHandler; fields left
        /// null on this instance reach the handler as null.
        /// </summary>
        public Customer Update(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new UpdateCustomerHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        

        #region Enumeration
        public new IEnumerator<Customer> GetEnumerator()
        {
            // Yields only this customer, so a foreach over a Customer runs once.
            yield return this;
        }
        #endregion
    }
}

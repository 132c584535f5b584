/*
 * Represents one account belonging to a customer, with holder name, account number, balances, due
 * amounts and dates, payoff figures, status, custom fields and audit details, as a data contract
 * serialized under its DataMember names. A request is built by chaining setters that write fields
 * and return this instance, and ForCustomer records the owning customer's identifier. Get and
 * Renew then attach the invocation context and pass the instance to GetCustomerAccountHandler or
 * RenewCustomerAccountHandler. They return what the handler gives back and turn failures into
 * LandefenApiException.
 */
using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers {
	//// <Summary>
	//// This class will be responsible to provide all the CustomerAccount attributes.
	//// </Summary>
	using System.Runtime.Serialization;

	[DataContract]
    public class CustomerAccount : Base
    {	
        /// <summary>
        /// The optional identifier seeds both ID_CUSTOMER_ACCOUNT and Id; the owning customer's
        /// ID_CUSTOMER is left null here and is set by ForCustomer.
        /// </summary>
        public CustomerAccount(string iDCUSTOMERACCOUNT = null) {
            ID_CUSTOMER_ACCOUNT = iDCUSTOMERACCOUNT;
            Id = ID_CUSTOMER_ACCOUNT;
        }
        
        ////****** The following variables are used for object Serialization ********////////
        [DataMember(Name="account_holder_name")] public string AccountHolderName;
        [DataMember(Name="nickname")] public string Nickname;
        [DataMember(Name="address")] public Address Address;
        [DataMember(Name="customer_account_reference")] public string CustomerAccountReference;
        [DataMember(Name="account_number")] public string AccountNumber;
        /// <summary>
        /// Amounts and dates are kept as strings, with no parsing or validation in this class, so
        /// their format is whatever the caller or the response supplies.
        /// </summary>
        [DataMember(Name="current_balance")] public string CurrentBalance;
        [DataMember(Name="current_statement_balance")] public string CurrentStatementBalance;
        [DataMember(Name="minimum_payment_due")] public string MinimumPaymentDue;
        [DataMember(Name="past_amount_due")] public string PastAmountDue;
        [DataMember(Name="payment_due_date")] public string PaymentDueDate;
        [DataMember(Name="statement_date")] public string StatementDate;
        [DataMember(Name="payoff_amount")] public string PayoffAmount;
        [DataMember(Name="payoff_expiry_date")] public string PayoffExpiryDate;
        [DataMember(Name="id")] public string Id;
        [DataMember(Name="url")] public string Url;
        [DataMember(Name="status")] public string Status;
        [DataMember(Name="custom_fields")] public Dictionary<string, string> CustomFields;
        [DataMember(Name="comments")] public string Comments;
        [DataMember(Name="audit_info")] public AuditInfo AuditInfo;
        /// <summary>
        /// ID_CUSTOMER_ACCOUNT and ID_CUSTOMER serialize under their own uppercase keys, alongside
        /// id.
        /// </summary>
        [DataMember(Name="ID_CUSTOMER_ACCOUNT")] public string ID_CUSTOMER_ACCOUNT;
        [DataMember(Name="ID_CUSTOMER")] public string ID_CUSTOMER;

        public string GetAccountHolderName()
        { 
            return AccountHolderName;
        }

        public string GetNickname()
        { 
            return Nickname;
        }

        public Address GetAddress() {
            return this.Address;
        }
    
        public string GetCustomerAccountReference()
        { 
            return CustomerAccountReference;
        }

        public string GetAccountNumber()
        { 
            return AccountNumber;
        }

        public string GetCurrentBalance()
        { 
            return CurrentBalance;
        }

        public string GetCurrentStatementBalance()
        { 
            return CurrentStatementBalance;
        }

        public string GetMinimumPaymentDue()
        { 
            return MinimumPaymentDue;
        }

        public string GetPastAmountDue()
        { 
            return PastAmountDue;
        }

        public string GetPaymentDueDate()
        { 
            return PaymentDueDate;
        }

        public string GetStatementDate()
        { 
            return StatementDate;
        }

        public string GetPayoffAmount()
        { 
            return PayoffAmount;
        }

        public string GetPayoffExpiryDate()
        { 
            return PayoffExpiryDate;
        }

        public string GetId()
        { 
            return Id;
        }

        public string GetUrl()
        { 
            return Url;
        }

        public string GetStatus()
        { 
            return Status;
        }

        /// <summary>
        /// Returns the stored dictionary itself, so edits made through it change this account's
        /// custom fields.
        /// </summary>
        public Dictionary<string, string> GetCustomFields()
        { 
            return CustomFields;
        }

        public string GetComments()
        { 
            return Comments;
        }

        public AuditInfo GetAuditInfo() {
            return this.AuditInfo;
        }
    
        /// <summary>
        /// Returns the ID_CUSTOMER_ACCOUNT copy of the identifier; Id held the same value only
        /// until either field was changed.
        /// </summary>
        public string GetID_CUSTOMER_ACCOUNT()
        { 
            return ID_CUSTOMER_ACCOUNT;
        }

        public string GetID_CUSTOMER()
        { 
            return ID_CUSTOMER;
        }
        
        
        ////****** The following variables are used for request parameters ********////////
        

        ////<param name="client_key">[Path Parameter] 16-digit Client Key value</param>
        public CustomerAccount ForClient(string clientKey){
            // Forwards the client key to Base and returns this CustomerAccount, so chaining keeps
            // this type.
            base.ForClient(clientKey);
            return this;
        }

        ////<param name="channel">[header Parameter] Channel through which the request is arriving. Values include:\n- `web` *(Request was made through a web browser)*\n- `mobile` *(Request was made through a mobile device)*\n- `server` *(Request was made from server)*</param>		
        public CustomerAccount VideChannel(string channel){
            base.VideChannel(channel);
            return this;
        }

        public CustomerAccount WithDetails(	
            string accountHolderName,				
            string nickname,				
            string accountNumber,				
            string minimumPaymentDue,				
            string pastAmountDue,				
            string paymentDueDate,				
            string statementDate				
        ) {
            // WithDetails replaces all seven fields at once, null arguments included; balances and
            // payoff figures are set separately through WithBalances and WithPayoffDetails.
            AccountHolderName = accountHolderName;
            Nickname = nickname;
            AccountNumber = accountNumber;
            MinimumPaymentDue = minimumPaymentDue;
            PastAmountDue = pastAmountDue;
            PaymentDueDate = paymentDueDate;
            StatementDate = statementDate;
            return this;
        } 
        								


        public CustomerAccount WithPayoffDetails(	
            string payoffAmount,				
            string payoffExpiryDate				
        ) {
            // Amount and expiry are set as a pair, so calling this again overwrites both.
            PayoffAmount = payoffAmount;
            PayoffExpiryDate = payoffExpiryDate;
            return this;
        } 
        								


        public CustomerAccount WithBalances(	
            string currentBalance,				
            string currentStatementBalance				
        ) {
            CurrentBalance = currentBalance;
            CurrentStatementBalance = currentStatementBalance;
            return this;
        } 
        								


        public CustomerAccount WithReference(	
            string customerAccountReference				
        ) {
            // Sets the caller's own reference for the account, serialized as
            // customer_account_reference.
            CustomerAccountReference = customerAccountReference;
            return this;
        } 
        								


        public CustomerAccount WithStatus(	
            string status				
        ) {
            // Status is written as given; this class does not check it against any set of allowed
            // values.
            Status = status;
            return this;
        } 
        								


        public CustomerAccount WithAddress(	
            Address address				
        ) {
            this.Address = address;
            return this;
        } 
        								


        public CustomerAccount WithCustomFields(	
            Dictionary<string,string> customFields				
        ) {
            // Stores the caller's dictionary reference itself, and null clears the custom fields.
            CustomFields = customFields;
            return this;
        } 
        								


        public CustomerAccount WithMemo(	
            string comments				
        ) {
            // The memo goes into Comments, which is serialized as comments.
            Comments = comments;
            return this;
        } 
        	

        public CustomerAccount ForCustomer(string iDCUSTOMER) {
            // Sets only ID_CUSTOMER; the account's own identifier comes from the constructor, so
            // an account for a given customer is built as new
            // CustomerAccount(accountId).ForCustomer(customerId).
            ID_CUSTOMER = iDCUSTOMER;
            return this;
        }
        
        public CustomerAccount RetrievedBy(string requestor, string requestorType) {
            RequestedBy(requestor, requestorType);
            return this;
        }

        /// <summary>
        /// RetrievedBy and RenewedBy make the identical RequestedBy call; the name only matches the
        /// Get or Renew that follows.
        /// </summary>
        public CustomerAccount RenewedBy(string requestor, string requestorType) {
            RequestedBy(requestor, requestorType);
            return this;
        }
        //// <Summary>
		//// This class will be responsible to provide all the CustomerAccount attributes.
		//// </Summary>

        
        public CustomerAccount Get(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            // The context has to be attached before the handler processes this instance. An
            // ApiException is rebuilt from its HTTP response, and anything else becomes
            // LandefenApiException with code 0 and the original kept as the inner exception.
            try{
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new GetCustomerAccountHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        
        /// <summary>
        /// Same order as Get, with RenewCustomerAccountHandler taking this instance after the
        /// context is attached; its result is returned as is.
        /// </summary>
        public CustomerAccount Renew(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null
        ) {
            try{
                // WithContext sits inside the try, so an error while attaching the context also
                // leaves as LandefenApiException.
                this.WithContext( invocation_context, live_mode, api_end_point );
                var handler = new RenewCustomerAccountHandler();
                return handler.Process( this );
            } catch (ApiException ex) {
                // The ApiException clause must stay ahead of the general one, since C# rejects a
                // catch for a derived type placed after its base.
                throw LandefenApiException.ConstructFromHttpResponse(ex);
            } catch (Exception ex) {
                throw new LandefenApiException(ex.Message, 0, ex);
            }
        }
        

        #region Enumeration
        public new IEnumerator<CustomerAccount> GetEnumerator()
        {
            // Yields this single account, so a foreach over it runs once.
            yield return this;
        }
        #endregion
    }
}

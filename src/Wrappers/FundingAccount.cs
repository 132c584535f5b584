using System;
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using Landefen.PaymentsApi.Client.Handlers;
using System.Runtime.Serialization;
using System.Collections;

namespace Landefen.PaymentsApi.Client.Wrappers {
        /// <summary>
        /// Funding account request and response object; the fluent setters return this, and the
        /// CRUD calls each send the object through their own handler.
        /// </summary>
        [DataContract] public class FundingAccount : Base
        {
    /// <summary>
    /// The name of the account holder
    /// </summary>
    [DataMember(Name="account_holder_name")]
    public string AccountHolderName;
    /// <summary>
    /// The nickname of the funding account
    /// </summary>
    [DataMember(Name="nickname")]
    public string Nickname;
    /// <summary>
    /// Postal address object, set through WithAddress.
    /// </summary>
    [DataMember(Name="address")]
    public Address Address;
    /// <summary>
    /// This is the unencrypted bank account number or credit card number for an ACH or card type account respectively. Note: This field is never present in a response as we only return the account's encrypted number.
    /// </summary>
    [DataMember(Name="account_number")]
    public string AccountNumber;
    /// <summary>
    /// The bank routing number is a nine digit code that is used to identify account provider. 
    /// </summary>
    [DataMember(Name="aba_routing_number")]
    public string AbaRoutingNumber;
    /// <summary>
    /// The name of the card issuer.
    /// </summary>
    [DataMember(Name="issuer_name")]
    public string IssuerName;
    /// <summary>
    /// ISO 4217 3-letter currency code.
    /// </summary>
    [DataMember(Name="currency_code3d")]
    public string CurrencyCode3d;
    /// <summary>
    /// The expiry date of the credit card account.
    /// </summary>
    [DataMember(Name="expiry_date")]
    public string ExpiryDate;
    /// <summary>
    /// The type of account holder:  * `company` * `person` * `non_profit` * `partnership`  * `government`  * `trust_estate`  * `international_org`  * `association`  * `sole_proprietorship` 
    /// </summary>
    [DataMember(Name="account_holder_type")]
    public string AccountHolderType;
    /// <summary>
    /// Up to 20 customer-defined optional fields in the form of key-value pairs called tokens. Fields are given as a JSON object, as follows: { \"my_first_custom_field\" : \"this_is_a_string_value\" , \"my_second_custom_field\" : 12345 }  
    /// </summary>
    [DataMember(Name="custom_fields")]
    public Dictionary<string, string> CustomFields;
    /// <summary>
    /// The subtype of account:  * `cc`  * `checkings` * `savings` 
    /// </summary>
    [DataMember(Name="account_subtype")]
    public string AccountSubtype;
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
    /// <summary>
    /// Flag indicating ach eligibility. Y or N
    /// </summary>
    [DataMember(Name="ach_eligible_flag")]
    public string AchEligibleFlag;
    /// <summary>
    /// Flag indicating atm eligibility. Y or N
    /// </summary>
    [DataMember(Name="atm_eligible_flag")]
    public string AtmEligibleFlag;
    /// <summary>
    /// Security code (CVV).
    /// </summary>
    [DataMember(Name="card_cvv_number")]
    public string CardCvvNumber;
    /// <summary>
    /// The type of the account.  * `checking` * `credit` * `savings`
    /// </summary>
    [DataMember(Name="account_type")]
    public string AccountType;
    /// <summary>
    /// The status of the account:   * `active` * `inactive` 
    /// </summary>
    [DataMember(Name="status")]
    public string Status;
    /// <summary>
    /// The device manufacturer identifier of an ATM device.
    /// </summary>
    [DataMember(Name="device_manufacturer_id")]
    public string DeviceManufacturerId;
    /// <summary>
    /// The display text for ATM receipt.
    /// </summary>
    [DataMember(Name="display_text")]
    public string DisplayText;
    /// <summary>
    /// Comments for the account.
    /// </summary>
    [DataMember(Name="comments")]
    public string Comments;
    /// <summary>
    /// Whether the account is being deleted
    /// </summary>
    [DataMember(Name="deleted")]
    public string Deleted;
    /// <summary>
    /// Audit timestamps, requestors, and requestor types related to the funding account during its lifecycle.
    /// </summary>
    [DataMember(Name="audit_info")]
    public AuditInfo AuditInfo;
    /// <summary>
    /// The ID of a previously created customer.
    /// </summary>
    [DataMember(Name="ID_CUSTOMER")]
    public string ID_CUSTOMER;
    /// <summary>
    /// Path ID used for calls on an existing account; the constructor copies it into Id as well.
    /// </summary>
    [DataMember(Name="ID_FUNDING_ACCOUNT")]
    public string ID_FUNDING_ACCOUNT;
       public string GetAccountHolderName() {
            return AccountHolderName;
        }
       public string GetNickname() {
            return Nickname;
        }
       public Address GetAddress() {
            return Address;
        }
       public string GetAccountNumber() {
            return AccountNumber;
        }
       public string GetAbaRoutingNumber() {
            return AbaRoutingNumber;
        }
       public string GetIssuerName() {
            return IssuerName;
        }
       public string GetCurrencyCode3d() {
            return CurrencyCode3d;
        }
       public string GetExpiryDate() {
            return ExpiryDate;
        }
       public string GetAccountHolderType() {
            return AccountHolderType;
        }
       public Dictionary<string, string> GetCustomFields() {
            return CustomFields;
        }
       public string GetAccountSubtype() {
            return AccountSubtype;
        }
       public string GetId() {
            return Id;
        }
       public string GetUrl() {
            return Url;
        }
       public string GetAchEligibleFlag() {
            return AchEligibleFlag;
        }
       public string GetAtmEligibleFlag() {
            return AtmEligibleFlag;
        }
       public string GetCardCvvNumber() {
            return CardCvvNumber;
        }
       public string GetAccountType() {
            return AccountType;
        }
       public string GetStatus() {
            return Status;
        }
       public string GetDeviceManufacturerId() {
            return DeviceManufacturerId;
        }
       public string GetDisplayText() {
            return DisplayText;
        }
       public string GetComments() {
            return Comments;
        }
       public string GetDeleted() {
            return Deleted;
        }
       public AuditInfo GetAuditInfo() {
            return AuditInfo;
        }
       public string GetID_CUSTOMER() {
            return ID_CUSTOMER;
        }
       public string GetID_FUNDING_ACCOUNT() {
            return ID_FUNDING_ACCOUNT;
        }

        /// <summary>
        /// One constructor argument sets both ID_FUNDING_ACCOUNT and Id, so a new object has both
        /// equal; changing one later does not change the other.
        /// </summary>
        public FundingAccount(string iDFUNDINGACCOUNT = null) {
            ID_FUNDING_ACCOUNT = iDFUNDINGACCOUNT;
            Id = ID_FUNDING_ACCOUNT;
        }
        /// <summary>
        /// Hides the base method so that chained calls keep the FundingAccount type.
        /// </summary>
        public FundingAccount ForClient(string clientKey) {
            base.ForClient(clientKey);
            return this;
        }

        /// <summary>
        /// Calls the base method and returns this typed as FundingAccount for chaining.
        /// </summary>
        public FundingAccount VideChannel(string channel)
        {
            base.VideChannel(channel);
            return this;
        }

        /**
         * Provide details for the funding account. Either values for `account_number` for non-ach accounts and `aba_routing_number` fields, or,`issuer_name` `card_cvv_number` and `expiry_date` fields must be provided when creating an instance of a `FundingAccount`.
         */

        public FundingAccount WithDetails(
            string accountHolderName,
            string nickname,
            string accountNumber,
            string accountSubtype,
            string abaRoutingNumber,
            string cardCvvNumber,
            string expiryDate,
            string accountHolderType) {
                 
            // Every argument is assigned as given, so a null argument clears that field; the bank
            // and card fields are both accepted here, and the summary above says which set is
            // needed.
            AccountHolderName = accountHolderName;
            Nickname = nickname;
            AccountNumber = accountNumber;
            AccountSubtype = accountSubtype;
            AbaRoutingNumber = abaRoutingNumber;
            CardCvvNumber = cardCvvNumber;
            ExpiryDate = expiryDate;
            AccountHolderType = accountHolderType;

           return this;


         }

         /// <summary>
         /// Sets only the account number and issuer name, leaving the other fields as they were.
         /// </summary>
         public FundingAccount WithRecordedDetails(
            string accountNumber,
            string issuerName) {
                     
               AccountNumber = accountNumber;
               IssuerName = issuerName;

           return this;
         }
         
         public FundingAccount WithStatus( string status ){
            Status = status;
            return this;
        }
		
         public FundingAccount WithAddress(Address address){
             Address = address;
             return this;
         }
         
         /// <summary>
         /// The dictionary is stored, not copied.
         /// </summary>
         public FundingAccount WithCustomFields(Dictionary<string,string> customFields ){
            CustomFields = customFields;
            return this;
        }
         
         /// <summary>
         /// The memo text goes into the Comments field.
         /// </summary>
         public FundingAccount WithMemo(string comments){
             
            Comments = comments;
            return this;
        }
         public FundingAccount ForCustomer(string iDCUSTOMER ){
             ID_CUSTOMER = iDCUSTOMER;
             return this;
         }
					
         public FundingAccount WithDeviceManufacturerId( string deviceManufacturerId ){
             DeviceManufacturerId = deviceManufacturerId;
             return this;
         }
         
         public FundingAccount WithDisplayText( string displayText ){
             DisplayText = displayText;
             return this;
         }
		
		
         /**
         * Return a created funding account.
         *
         * @param requestor
         * @param requestorType
         */
        public FundingAccount CreatedBy(string requestor,
            string requestorType) {

            // CreatedBy, DeletedBy, RetrievedBy, ReplacedBy and UpdatedBy all make the same base
            // call and differ only in name; the requestor must be set before the matching call
            // runs.
            RequestedBy(requestor, requestorType);

            return this;
        }

        /**
         * Return a deleted funding account.
         *
         * @param requestor
         * @param requestorType
         */
         public FundingAccount DeletedBy(string requestor,
            string requestorType) {

            RequestedBy(requestor, requestorType);

            return this;
        }

        /**
         * Return a retrieved funding account.
         *
         * @param requestor
         * @param requestorType
         */
         public FundingAccount RetrievedBy(string requestor,
            string requestorType) {

            RequestedBy(requestor, requestorType);

            return this;
        }

        /**
         * Return a replaced funding account.
         *
         * @param requestor
         * @param requestorType
         */
        public FundingAccount ReplacedBy(string requestor,
            string requestorType) {

            RequestedBy(requestor, requestorType);

            return this;
        }

        /**
         * Return an updated funding account.
         *
         * @param requestor
         * @param requestorType
         */
        public FundingAccount UpdatedBy(string requestor,
            string requestorType) {

            RequestedBy(requestor, requestorType);

            return this;
        }

        /**
         * Create a FundingAccount in the context of the Client, given the HTTP request context and parameters.
         *
         * @param invocation_context The request context to paass to Landefen.
         * @param live_mode (for internal use only) The transactiom mode. Provide "test" to perform only test transactions. Omit this parameter or provide "live" to perform transactions as usual.
         * @param api_end_point (for internal use only) Override the Landefen API url.
         * @return FundingAccount
         */
        public FundingAccount Create(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null) {

            try {
                // The context must be applied before the handler runs, since the handler reads
                // this object.
                WithContext(invocation_context ,live_mode, api_end_point);

                AddFundingAccountHandler handler = new AddFundingAccountHandler();
                return handler.Process(this);
            } catch (ApiException e) {
                // Service errors are rebuilt from the HTTP response; all other errors are wrapped
                // below with status 0.
                throw LandefenApiException.ConstructFromHttpResponse(e);
            } catch (System.Exception e) {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }

        /**
         * Delete a FundingAccount in the context of the Client, given the HTTP request context and parameters.
         *
         * @param invocation_context The request context to paass to Landefen.
         * @param live_mode (for internal use only) The transactiom mode. Provide "test" to perform only test transactions. Omit this parameter or provide "live" to perform transactions as usual.
         * @param api_end_point (for internal use only) Override the Landefen API url.
         * @return FundingAccount
         */
        public FundingAccount Delete(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null) {

            try {
                // Delete sends this object, so the ID fields must be set first.
                WithContext(invocation_context ,live_mode, api_end_point);

                DeleteFundingAccountHandler handler = new DeleteFundingAccountHandler();
                return handler.Process(this);
            } catch (ApiException e) {
                throw LandefenApiException.ConstructFromHttpResponse(e);
            } catch (System.Exception e) {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }

        /**
         * Get a FundingAccount in the context of the Client, given the http request
         * context and parameters.
         *
         * @param invocation_context The request context to paass to Landefen.
         * @param live_mode (for internal use only) The transactiom mode. Provide "test" to perform only test transactions. Omit this parameter or provide "live" to perform transactions as usual.
         * @param api_end_point (for internal use only) Override the Landefen API url.
         * @return FundingAccount
         */
        public FundingAccount Get(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null) {

            try {
                // Same flow as Create, using the get handler.
                WithContext(invocation_context ,live_mode, api_end_point);

                GetFundingAccountHandler handler = new GetFundingAccountHandler();
                return handler.Process(this);
            } catch (ApiException e) {
                throw LandefenApiException.ConstructFromHttpResponse(e);
            } catch (System.Exception e) {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }

        /**
         * Replace a FundingAccount in the context of the Client, given the HTTP request
         * context and parameters.
         *
         * @param invocation_context The request context to paass to Landefen.
         * @param live_mode (for internal use only) The transactiom mode. Provide "test" to perform only test transactions. Omit this parameter or provide "live" to perform transactions as usual.
         * @param api_end_point (for internal use only) Override the Landefen API url.
         * @return FundingAccount
         */
        public FundingAccount Replace(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null) {

            try {
                // Replace and Update use different handlers but the same context and exception
                // wrapping.
                WithContext(invocation_context ,live_mode, api_end_point);

                ReplaceFundingAccountHandler handler = new ReplaceFundingAccountHandler();
                return handler.Process(this);
            } catch (ApiException e) {
                throw LandefenApiException.ConstructFromHttpResponse(e);
            } catch (System.Exception e) {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }

        /**
         * Update a FundingAccount in the context of the Client, given the HTTP request context and
         * parameters.
         *
         * @param invocation_context The request context to paass to Landefen.
         * @param live_mode (for internal use only) The transactiom mode. Provide "test" to perform only test transactions. Omit this parameter or provide "live" to perform transactions as usual.
         * @param api_end_point (for internal use only) Override the Landefen API url.
         * @return FundingAccount
         */
        public FundingAccount Update(InvocationContext invocation_context,
            string live_mode = null,
            string api_end_point = null) {

            try {
                WithContext(invocation_context ,live_mode, api_end_point);

                UpdateFundingAccountHandler handler = new UpdateFundingAccountHandler();
                return handler.Process(this);
            } catch (ApiException e) {
                throw LandefenApiException.ConstructFromHttpResponse(e);
            } catch (System.Exception e) {
                throw new LandefenApiException(e.Message, 0, e);
            }
        }
        	// enumerable wrapper
        public IEnumerator<FundingAccount> GetEnumerator()
        {
            // Yields this account exactly once, as a one-item sequence.
            for (var i = 0; i < 1; ++i)
                yield return this;
        }
        }
}

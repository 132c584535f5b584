/*
 * Serves as the type of Refund.SourcePayment, holding a payment's id and url along with its
 * customer, customer account and funding account objects. It has only getters and, not deriving
 * from Base, no chain methods. GetEnumerator yields the instance itself once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RestSharp;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Handlers;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    [DataContract]
    public class SourcePayment
    {
        [DataMember(Name = "id")]
        public string Id;

        [DataMember(Name = "url")]
        public string Url;

        [DataMember(Name = "customer")]
        public Customer Customer;

        [DataMember(Name = "customer_account")]
        public CustomerAccount CustomerAccount;

        [DataMember(Name = "funding_account")]
        public FundingAccount FundingAccount;

        public string GetId() { return this.Id; }  

        public string GetUrl() { return this.Url; }  

        public Customer GetCustomer() { return this.Customer; }

        public CustomerAccount GetCustomerAccount() { return this.CustomerAccount; }

        public FundingAccount GetFundingAccount() { return this.FundingAccount; }
        public IEnumerator<SourcePayment> GetEnumerator()
        {
            yield return this;
        } 
    }
}

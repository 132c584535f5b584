/*
 * Wraps the customer and customer-contact endpoints with the same shape as the other API classes.
 * Header values go through ApiClient.ContextHeaders, and the verb, path, optional body and named
 * pairs go into Configuration.ApiClient.CallApi, whose ApiResponse is returned as is. Create,
 * fetch and update address one customer. The contact calls have no path id and no pairs, so the
 * body and headers are all they send.
 */
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Models;
using RestSharp;

namespace Landefen.PaymentsApi.Client.Api
{
    /// <summary>
    /// The calls for customers, their contacts: each sends one request through the configuration's
    /// ApiClient and returns the answer, its body read as the answer's model.
    /// </summary>
    public class CustomerApi
    {
        /// <summary>
        /// Keeps the configuration as given; a null one is noticed only when a call reads its
        /// ApiClient.
        /// </summary>
        public CustomerApi(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// A POST to the collection with no pairs; the new customer's id is not an input here and
        /// has to be read from the returned response.
        /// </summary>
        public ApiResponse<CustomerResponse> CreateCustomer(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            CreateCustomerRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<CustomerResponse>(Method.Post, "/customers", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId));
        }

        /// <summary>
        /// xOPAYHeaders and traceId go to ContextHeaders right after requestor, not in this
        /// signature's order. Because all these parameters are strings, a misplaced argument still
        /// compiles.
        /// </summary>
        public ApiResponse<CustomerResponse> GetCustomer(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<CustomerResponse>(Method.Get, "/customers/{ID_CUSTOMER}", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// Uses PUT on the customer's address, whereas the funding-account API offers both PATCH
        /// and PUT on its address.
        /// </summary>
        public ApiResponse<CustomerResponse> UpdateCustomer(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string iD_CUSTOMER, UpdateCustomerRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<CustomerResponse>(Method.Put, "/customers/{ID_CUSTOMER}", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("ID_CUSTOMER", iD_CUSTOMER));
        }

        /// <summary>
        /// There is no path id here: every pair is a lookup value, including ssn and email, and all
        /// are plain strings handed to CallApi as given.
        /// </summary>
        public ApiResponse<CustomersResponse> RetrieveCustomers(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            string xOPAYHeaders, string traceId, string pageSize, string customerReference, string ssn, string email, string accountNumber)
        {
            return Configuration.ApiClient.CallApi<CustomersResponse>(Method.Get, "/customers", null,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId),
                ("page_size", pageSize), ("customer_reference", customerReference), ("ssn", ssn), ("email", email),
                ("account_number", accountNumber));
        }

        public ApiResponse<CustomerContactResponse> LinkCustomerContact(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            LinkCustomerContactRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<CustomerContactResponse>(Method.Post, "/customers/contacts/link", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId));
        }

        /// <summary>
        /// Typed as object, so unlike LinkCustomerContact no model type is given for reading the
        /// answer.
        /// </summary>
        public ApiResponse<object> UnlinkCustomerContact(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            UnlinkCustomerContactRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<object>(Method.Post, "/customers/contacts/unlink", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId));
        }

        /// <summary>
        /// Also typed as object and also a POST carrying only a body; its path shares the contacts
        /// prefix with link and unlink.
        /// </summary>
        public ApiResponse<object> InitiateContactVerification(string channel, string clientKey, string product, string timestamp, string idempotentRequestKey, string requestorType, string requestor,
            InitiateContactVerificationRequest body, string xOPAYHeaders, string traceId)
        {
            return Configuration.ApiClient.CallApi<object>(Method.Post, "/customers/contacts/verification", body,
                ApiClient.ContextHeaders(channel, clientKey, product, timestamp, idempotentRequestKey, requestorType, requestor, xOPAYHeaders, traceId));
        }
    }
}

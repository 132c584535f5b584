/*
 * Exercises the client's customer, contact and customer-account wrappers against a shared stub
 * server. Each test chains With/For calls on a fresh wrapper and sends it with stub.Context() and
 * stub.Url. It then asserts on the wrapper that comes back or on the LandefenApiException thrown.
 * Data stays in the stub between calls, so a test first creates what it needs and then reads it
 * back by the ids the server assigned. Failures are checked through the exception's Code: the HTTP
 * status when the stub refuses a call, and 0 when no answer arrives.
 */
using System.Collections.Generic;
using System.Linq;
using Landefen.PaymentsApi.Client.Wrappers;
using Xunit;

namespace Landefen.PaymentsApi.Client.Tests
{
    /// <summary>
    /// The xUnit collection name ties these tests to the other "stub" classes, so they share one
    /// StubFixture and xUnit does not run them in parallel with each other.
    /// </summary>
    [Collection("stub")]
    public class CustomerTests
    {
        private readonly StubFixture stub;

        public CustomerTests(StubFixture stub)
        {
            this.stub = stub;
        }

        private Customer CreateCustomer(string reference, params CustomerAccount[] accounts)
        {
            return new Customer()
                .WithDetails("Ada", "Lovelace", null, "1815-12-10", null, null, null)
                .WithContactInfo(reference + "@example.com", null, null, "555-0100")
                .WithReference(reference)
                .WithAccounts(new CustomerAccounts().SetList(accounts.ToList()))
                .Create(stub.Context(), null, stub.Url);
        }

        /// <summary>
        /// Builds an unsent loan account where only the number and status vary; it is sent later
        /// inside a customer's Create.
        /// </summary>
        private static CustomerAccount Account(string number, string status)
        {
            return new CustomerAccount().WithDetails("Ada Lovelace", "loan", number, "20.00", "0.00", "2027-01-15", "2026-12-31")
                .WithStatus(status);
        }

        /// <summary>
        /// Sends every optional part of a customer at once. The settings from ForClient,
        /// VideChannel and CreatedBy come back in the create audit and the invocation context, not
        /// in the customer fields.
        /// </summary>
        [Fact]
        public void CreateSendsTheDataAndGivesBackTheCustomerWithItsAccountsAndAudit()
        {
            var context = stub.Context();
            Customer created = new Customer()
                .WithDetails("Ada", "Lovelace", "Augusta", "1815-12-10", null, "female", null)
                .WithContactInfo("ada@example.com", "555-0101", null, "555-0100")
                .WithAddress(new Address("12 St James's Square", null, "London", "LDN", "SW1Y 4JH", "GB"))
                .WithReference("ref-create")
                .WithCustomFields(new Dictionary<string, string> { { "tier", "gold" } })
                .WithAccounts(new CustomerAccounts().SetList(new List<CustomerAccount> { Account("ACC-1", "active") }))
                .ForClient("client-1")
                .VideChannel("web")
                .CreatedBy("clerk-7", "user")
                .Create(context, null, stub.Url);

            // The server assigns the ids of the customer and its account, so only their presence
            // is checked.
            Assert.False(string.IsNullOrEmpty(created.GetId()));
            Assert.Equal("Augusta", created.GetMiddleName());
            Assert.Equal("London", created.GetAddress().GetCity());
            Assert.Equal("ref-create", created.GetCustomerReference());
            Assert.Equal("gold", created.GetCustomFields()["tier"]);
            CustomerAccount account = Assert.Single(created.GetCustomerAccounts().GetList());
            Assert.False(string.IsNullOrEmpty(account.GetId()));
            Assert.Equal("ACC-1", account.GetAccountNumber());
            ResourceAudit audit = created.GetAuditInfo().GetCreateAudit();
            Assert.Equal("web", audit.GetChannel());
            Assert.Equal("clerk-7", audit.GetRequestor());
            Assert.Equal("user", audit.GetRequestorType());
            // Each enumerable wrapper is handed to StubFixture.YieldsItselfOnce together with its
            // own enumerator.
            StubFixture.YieldsItselfOnce(created, created.GetEnumerator());
            StubFixture.YieldsItselfOnce(account, account.GetEnumerator());
            StubFixture.YieldsItselfOnce(audit, audit.GetEnumerator());
            // The returned wrapper keeps the status code of the HTTP answer; 201 marks a creation.
            Assert.Equal(201, created.GetHttpStatusCode());
            Assert.Equal("client-1", created.GetInvocationContext().GetClientKey());
            Assert.Equal("web", created.GetInvocationContext().GetChannel());
            Assert.False(string.IsNullOrEmpty(created.GetInvocationContext().GetRequestUuid()));
        }

        /// <summary>
        /// Update sends a new last name, a new email and one new account. The later Get expects
        /// both the old and the new account, so accounts sent in an update are added to the list
        /// rather than replacing it.
        /// </summary>
        [Fact]
        public void UpdateChangesTheFieldsAndAddsTheAccountsItSends()
        {
            Customer created = CreateCustomer("ref-update", Account("ACC-U1", "active"));

            new Customer(created.GetId())
                .WithDetails("Ada", "King", null, "1815-12-10", null, null, null)
                .WithContactInfo("ada.king@example.com", null, null, null)
                .WithAccounts(new CustomerAccounts().SetList(new List<CustomerAccount> { Account("ACC-U2", "active") }))
                .Update(stub.Context(), null, stub.Url);
            Customer got = new Customer(created.GetId()).Get(stub.Context(), null, stub.Url);

            Assert.Equal("King", got.GetLastName());
            Assert.Equal("ada.king@example.com", got.GetEmail());
            // Sorting by number keeps the check independent of the order in which the server lists
            // accounts.
            Assert.Equal(new[] { "ACC-U1", "ACC-U2" }, got.GetCustomerAccounts().GetList().Select(a => a.GetAccountNumber()).OrderBy(n => n));
        }

        /// <summary>
        /// The two customers differ only in reference and email. A filter map with both keys set to
        /// the first customer's values must return that customer alone.
        /// </summary>
        [Fact]
        public void FindByReturnsOnlyTheMatchingCustomers()
        {
            Customer wanted = CreateCustomer("ref-find-1");
            CreateCustomer("ref-find-2");
            var filters = new MultiMap<string>();
            filters.Add("customer_reference", "ref-find-1");
            filters.Add("email", "ref-find-1@example.com");

            Customers found = new Customers().FindBy(filters).Get(stub.Context(), null, stub.Url);

            Assert.Equal(wanted.GetId(), Assert.Single(found.GetList()).GetId());
            StubFixture.YieldsItselfOnce(found, found.GetEnumerator());
        }

        /// <summary>
        /// Link, verification and a first unlink all succeed. The second unlink finds no link left
        /// and fails with 404.
        /// </summary>
        [Fact]
        public void ContactIsLinkedVerifiedAndUnlinkedOnce()
        {
            Customer customer = CreateCustomer("ref-contact");
            // The local function builds a new wrapper for each call, so nothing from one request's
            // result is carried into the next.
            CustomerContact Contact() => new CustomerContact()
                .ForCustomer(new Customer(customer.GetId()))
                .WithContact(new Contact { Type = "email", Value = "ada.work@example.com" });

            CustomerContact linked = Contact().Link(stub.Context(), null, stub.Url);
            CustomerContact verified = Contact().InitiateVerification(stub.Context(), null, stub.Url);
            Contact().Unlink(stub.Context(), null, stub.Url);
            var e = Assert.Throws<LandefenApiException>(() => Contact().Unlink(stub.Context(), null, stub.Url));

            Assert.Equal(customer.GetId(), linked.GetCustomer().GetId());
            Assert.Equal("ada.work@example.com", linked.GetContact().GetValue());
            StubFixture.YieldsItselfOnce(linked, linked.GetEnumerator());
            StubFixture.YieldsItselfOnce(linked.GetContact(), linked.GetContact().GetEnumerator());
            Assert.Equal(200, verified.GetHttpStatusCode());
            Assert.Equal(404, e.Code);
        }

        /// <summary>
        /// The account starts inactive. Renewing it with a payoff amount and date is expected to
        /// store the amount and make the account active.
        /// </summary>
        [Fact]
        public void AccountIsReadAndRenewed()
        {
            Customer customer = CreateCustomer("ref-account", Account("ACC-R1", "inactive"));
            // The customer was created with a single account, so index 0 holds that account's
            // server-assigned id.
            string id = customer.GetCustomerAccounts().GetList()[0].GetId();

            CustomerAccount got = new CustomerAccount(id).ForCustomer(customer.GetId()).Get(stub.Context(), null, stub.Url);
            new CustomerAccount(id).ForCustomer(customer.GetId()).WithPayoffDetails("900.00", "2027-02-01")
                .Renew(stub.Context(), null, stub.Url);
            CustomerAccount renewed = new CustomerAccount(id).ForCustomer(customer.GetId()).Get(stub.Context(), null, stub.Url);

            Assert.Equal("ACC-R1", got.GetAccountNumber());
            Assert.Equal("900.00", renewed.GetPayoffAmount());
            Assert.Equal("active", renewed.GetStatus());
        }

        [Fact]
        public void AccountsAreFilteredAndPaged()
        {
            Customer customer = CreateCustomer("ref-accounts",
                Account("ACC-P1", "active"), Account("ACC-P2", "inactive"), Account("ACC-P3", "active"), Account("ACC-P4", "active"));
            var filters = new MultiMap<string>();
            filters.Add("status", "active");
            filters.Add("page_size", "2");

            CustomerAccounts first = new CustomerAccounts().ForCustomer(customer.GetId()).FindBy(filters).Get(stub.Context(), null, stub.Url);
            var page = new MultiMap<string>();
            // The query id from the first answer names the stored active-status query, and GetPage
            // reads a slice of it.
            page.Add("query_id", first.GetQueryId());
            // Indexes are zero-based and inclusive. Of the three active results ACC-P1, ACC-P3 and
            // ACC-P4, indexes 1 to 2 give ACC-P3 and ACC-P4, as asserted below.
            page.Add("from_index", "1");
            page.Add("to_index", "2");
            CustomerAccounts slice = new CustomerAccounts().ForCustomer(customer.GetId()).FindBy(page).GetPage(stub.Context(), null, stub.Url);
            var byNumber = new MultiMap<string>();
            byNumber.Add("account_number", "ACC-P2");
            // This query has no status filter, so the inactive ACC-P2 is still found by its
            // number.
            CustomerAccounts one = new CustomerAccounts().ForCustomer(customer.GetId()).FindBy(byNumber).Get(stub.Context(), null, stub.Url);

            // The total counts all three active accounts even though the page holds only two.
            Assert.Equal("3", first.GetTotalResultsCount());
            Assert.Equal(new[] { "ACC-P1", "ACC-P3" }, first.GetList().Select(a => a.GetAccountNumber()));
            Assert.Equal(new[] { "ACC-P3", "ACC-P4" }, slice.GetList().Select(a => a.GetAccountNumber()));
            Assert.Equal("ACC-P2", Assert.Single(one.GetList()).GetAccountNumber());
            StubFixture.YieldsItselfOnce(first, first.GetEnumerator());
        }

        [Fact]
        public void GetOfAnUnknownIdEndsIn404WithTheErrors()
        {
            // An id the stub does not know gives 404, and the exception carries the parsed error
            // list from the answer.
            var e = Assert.Throws<LandefenApiException>(() => new Customer("no-such-customer").Get(stub.Context(), null, stub.Url));

            Assert.Equal(404, e.Code);
            Assert.NotEmpty(e.ErrorResponse.GetErrors());
        }

        [Fact]
        public void CallSignedWithAnotherSecretIsRefused()
        {
            var context = stub.Context();
            // The context now holds a secret that differs from the one stub.Context() supplied,
            // and the stub refuses the call with 401 and an error message.
            context.SetSecret("not-the-secret");

            var e = Assert.Throws<LandefenApiException>(
                () => new Customer().WithDetails("Ada", "Lovelace", null, null, null, null, null).Create(context, null, stub.Url));

            Assert.Equal(401, e.Code);
            Assert.False(string.IsNullOrEmpty(e.ErrorResponse.GetErrors()[0].GetMessage()));
        }

        [Fact]
        public void CallThatGetsNoAnswerEndsWithCodeZero()
        {
            // Nothing listens on this port.
            var e = Assert.Throws<LandefenApiException>(() => new Customer("c1").Get(stub.Context(), null, "http://127.0.0.1:9"));

            // With no HTTP answer there is no status, so Code is 0. The transport failure is the
            // inner Client.ApiException, and ErrorResponse stays null.
            Assert.Equal(0, e.Code);
            Assert.IsType<Client.ApiException>(e.InnerException);
            Assert.Null(e.ErrorResponse);
        }
    }
}

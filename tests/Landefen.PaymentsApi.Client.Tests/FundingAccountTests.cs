/*
 * Tests a customer's funding-account wrappers: creation, reading back, partial update, full
 * replace, delete, and a filtered, paged list. Each test creates its own customer first, so only
 * its own accounts are listed under that id. The helpers create accounts with fixed holder data
 * and a default routing number; only the number, subtype and routing vary. One test sends nothing
 * to the server and checks a validation failure raised inside the client.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Landefen.PaymentsApi.Client.Wrappers;
using Xunit;

namespace Landefen.PaymentsApi.Client.Tests
{
    [Collection("stub")]
    public class FundingAccountTests
    {
        private readonly StubFixture stub;

        public FundingAccountTests(StubFixture stub)
        {
            this.stub = stub;
        }

        private string NewCustomer()
        {
            return new Customer().WithDetails("Ada", "Lovelace", null, null, null, null, null)
                .Create(stub.Context(), null, stub.Url).GetId();
        }

        /// <summary>
        /// The routing default lets the list test vary it for a single account.
        /// </summary>
        private FundingAccount Create(string customerId, string number, string subtype, string routing = "021000021")
        {
            return new FundingAccount().ForCustomer(customerId)
                .WithDetails("Ada Lovelace", "household", number, subtype, routing, null, null, "person")
                .Create(stub.Context(), null, stub.Url);
        }

        private FundingAccount Get(string customerId, string id)
        {
            return new FundingAccount(id).ForCustomer(customerId).Get(stub.Context(), null, stub.Url);
        }

        /// <summary>
        /// The holder name is null while every other required detail is set, so the failure can
        /// come only from that field.
        /// </summary>
        [Fact]
        public void CreateWithoutHolderNameFailsBeforeAnyRequest()
        {
            var account = new FundingAccount().ForCustomer("c1")
                .WithDetails(null, "savings", "123456789", "savings", "021000021", null, null, "person");

            // Nothing listens on this port: a request that went out would fail with an ApiException.
            var e = Assert.Throws<LandefenApiException>(
                () => account.Create(new InvocationContext("secret", apiKey: "key"), null, "http://127.0.0.1:9"));

            // Code is 0 because no HTTP answer exists, and the InvalidDataException inside it
            // comes from the client's own check.
            Assert.Equal(0, e.Code);
            Assert.IsType<InvalidDataException>(e.InnerException);
        }

        [Fact]
        public void CreateGivesBackTheAccountWithTheDataSent()
        {
            string customerId = NewCustomer();

            FundingAccount created = new FundingAccount().ForCustomer(customerId)
                .WithDetails("Ada Lovelace", "household", "123456789", "savings", "021000021", null, null, "person")
                .WithAddress(new Address("12 St James's Square", null, "London", "LDN", "SW1Y 4JH", "GB"))
                .WithCustomFields(new Dictionary<string, string> { { "branch", "west" } })
                .WithMemo("main account")
                .Create(stub.Context(), null, stub.Url);

            Assert.False(string.IsNullOrEmpty(created.GetId()));
            Assert.Equal("Ada Lovelace", created.GetAccountHolderName());
            Assert.Equal("household", created.GetNickname());
            Assert.Equal("123456789", created.GetAccountNumber());
            Assert.Equal("021000021", created.GetAbaRoutingNumber());
            Assert.Equal("savings", created.GetAccountSubtype());
            // The account type is derived from the subtype sent, here "savings" to "savings"; the
            // replace test below shows "cc" giving "credit".
            Assert.Equal("savings", created.GetAccountType());
            Assert.Equal("person", created.GetAccountHolderType());
            Assert.Equal("SW1Y 4JH", created.GetAddress().GetZipCode());
            Assert.Equal("west", created.GetCustomFields()["branch"]);
            Assert.Equal("main account", created.GetComments());
            // A fresh Get confirms the account was stored, not just echoed in the create answer.
            Assert.Equal("household", Get(customerId, created.GetId()).GetNickname());
        }

        /// <summary>
        /// Update sends only a memo, and the untouched account number survives. Replace sends card
        /// details with no routing number or memo, and both come back null.
        /// </summary>
        [Fact]
        public void UpdateKeepsWhatItDoesNotSendAndReplaceTakesTheWholeAccount()
        {
            string customerId = NewCustomer();
            FundingAccount created = Create(customerId, "111111111", "checkings");

            new FundingAccount(created.GetId()).ForCustomer(customerId).WithMemo("updated")
                .Update(stub.Context(), null, stub.Url);
            FundingAccount updated = Get(customerId, created.GetId());
            new FundingAccount(created.GetId()).ForCustomer(customerId)
                .WithDetails("Ada King", "card", "4111111111111111", "cc", null, "123", "12/29", "person")
                .Replace(stub.Context(), null, stub.Url);
            FundingAccount replaced = Get(customerId, created.GetId());

            Assert.Equal("updated", updated.GetComments());
            Assert.Equal("111111111", updated.GetAccountNumber());
            Assert.Equal("Ada King", replaced.GetAccountHolderName());
            // Subtype "cc" is stored with account type "credit".
            Assert.Equal("credit", replaced.GetAccountType());
            Assert.Null(replaced.GetAbaRoutingNumber());
            Assert.Null(replaced.GetComments());
        }

        /// <summary>
        /// Delete answers with the account marked deleted, and a later Get still returns it with
        /// the same mark.
        /// </summary>
        [Fact]
        public void DeleteMarksTheAccountDeleted()
        {
            string customerId = NewCustomer();
            FundingAccount created = Create(customerId, "222222222", "checkings");

            FundingAccount deleted = new FundingAccount(created.GetId()).ForCustomer(customerId)
                .Delete(stub.Context(), null, stub.Url);

            Assert.Equal("true", deleted.GetDeleted());
            Assert.Equal("true", Get(customerId, created.GetId()).GetDeleted());
        }

        /// <summary>
        /// Of the four accounts, 333333332 is a savings account and 333333333 has another routing
        /// number. Only 333333331 and 333333334 match all four filters.
        /// </summary>
        [Fact]
        public void ListIsFilteredAndPaged()
        {
            string customerId = NewCustomer();
            Create(customerId, "333333331", "checkings");
            Create(customerId, "333333332", "savings");
            Create(customerId, "333333333", "checkings", "011000015");
            Create(customerId, "333333334", "checkings");
            var filters = new MultiMap<string>();
            filters.Add("status", "active");
            // Going by the results asserted below, the filter value "checking" matches accounts
            // created with subtype "checkings".
            filters.Add("account_type", "checking");
            filters.Add("aba_routing_number", "021000021");
            filters.Add("page_size", "1");

            FundingAccounts first = new FundingAccounts().ForCustomer(customerId).FindBy(filters).Get(stub.Context(), null, stub.Url);
            var page = new MultiMap<string>();
            page.Add("query_id", first.GetQueryId());
            page.Add("from_index", "1");
            // With a page size of 1, indexes 1 to 1 give the second of the two matches.
            page.Add("to_index", "1");
            FundingAccounts second = new FundingAccounts().ForCustomer(customerId).FindBy(page).GetPage(stub.Context(), null, stub.Url);
            var byNumber = new MultiMap<string>();
            byNumber.Add("account_number", "333333332");
            // A lone number filter finds the savings account that the earlier filters left out.
            FundingAccounts one = new FundingAccounts().ForCustomer(customerId).FindBy(byNumber).Get(stub.Context(), null, stub.Url);

            Assert.Equal("2", first.GetTotalResultsCount());
            Assert.Equal("333333331", Assert.Single(first.GetList()).GetAccountNumber());
            Assert.Equal("333333334", Assert.Single(second.GetList()).GetAccountNumber());
            Assert.Equal("333333332", Assert.Single(one.GetList()).GetAccountNumber());
        }

        [Fact]
        public void CreateForAnUnknownCustomerEndsIn404()
        {
            // The helper's request is refused with 404 when the customer id is unknown.
            var e = Assert.Throws<LandefenApiException>(() => Create("no-such-customer", "444444444", "checkings"));

            Assert.Equal(404, e.Code);
        }
    }
}

/*
 * Tests payments and the wrappers tied to them (fees, simple payments, authorizations and refunds)
 * against the shared stub. Helpers create a customer, a funding account and a 25.00 payment whose
 * method, schedule type, date and fee vary per test. Method and schedule type are set through
 * properties rather than WithDetails. List tests create payments that each fail one filter, check
 * which remain, then page through the stored query by its id. One test checks PaymentResponse
 * equality directly, without any request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landefen.PaymentsApi.Client.Models;
using Landefen.PaymentsApi.Client.Wrappers;
using Newtonsoft.Json;
using Xunit;

namespace Landefen.PaymentsApi.Client.Tests
{
    [Collection("stub")]
    public class PaymentTests
    {
        private readonly StubFixture stub;

        public PaymentTests(StubFixture stub)
        {
            this.stub = stub;
        }

        private Customer NewCustomer()
        {
            return new Customer().WithDetails("Ada", "Lovelace", null, null, null, null, null).Create(stub.Context(), null, stub.Url);
        }

        private FundingAccount NewAccount(string idCustomer)
        {
            return new FundingAccount().ForCustomer(idCustomer)
                .WithDetails("Ada Lovelace", "checking", "123456789", "checking", "021000021", null, null, "personal")
                .Create(stub.Context(), null, stub.Url);
        }

        /// <summary>
        /// A null fee is passed to WithFee as it is.
        /// </summary>
        private Payment Pay(string idCustomer, FundingAccount account, string method, string schedule, string date, Fee fee = null)
        {
            var payment = new Payment().ForCustomer(idCustomer).FromAccount(account)
                .WithDetails(null, "25.00", date, null, null).WithFee(fee);
            payment.PaymentMethod = method;
            payment.PaymentScheduleType = schedule;
            return payment.Create(stub.Context(), null, stub.Url);
        }

        /// <summary>
        /// The same payment wrapper is sent twice under one idempotent request key. The second send
        /// must answer with the first payment rather than create another.
        /// </summary>
        [Fact]
        public void CreateWithFeeThenReplayWithTheSameIdempotentKey()
        {
            Customer customer = NewCustomer();
            FundingAccount account = NewAccount(customer.GetId());
            // The customer is attached before ForCustomer, which then only replaces its id.
            var payment = new Payment { Customer = customer }.ForCustomer(customer.GetId()).FromAccount(account)
                .WithDetails(null, "25.00", "2030-01-15", null, null).WithMemo("rent")
                .WithCustomFields(new Dictionary<string, string> { ["unit"] = "4B" }).WithFee(new Fee("1.50"));
            payment.PaymentMethod = "ach";
            // A new GUID gives each run a key that earlier runs have not used.
            string key = Guid.NewGuid().ToString();
            var context = stub.Context();
            context.SetIdempotentRequestKey(key);

            Payment created = payment.Create(context, null, stub.Url);

            Assert.False(string.IsNullOrEmpty(created.GetId()));
            Assert.False(string.IsNullOrEmpty(created.GetConfirmationNumber()));
            Assert.Equal("scheduled", created.GetStatus());
            Assert.Equal(201, created.GetHttpStatusCode());
            Assert.Equal(customer.GetId(), created.GetCustomer().GetId());
            Assert.Equal("Ada", created.GetCustomer().GetFirstName());
            Assert.Equal(account.GetId(), created.GetFundingAccount().GetId());
            Assert.Equal(("25.00", "2030-01-15", "rent", "ach"), (created.GetAmount(), created.GetPaymentDate(), created.GetComments(), created.GetPaymentMethod()));
            Assert.Equal("4B", created.GetCustomFields()["unit"]);
            Assert.Equal("1.50", created.GetFee().GetFeeAmount());
            Assert.False(string.IsNullOrEmpty(created.GetFee().GetId()));
            StubFixture.YieldsItselfOnce(created, created.GetEnumerator());

            // A new context with the same key repeats the create; only the key links the two
            // calls.
            var again = stub.Context();
            again.SetIdempotentRequestKey(key);
            Payment replayed = payment.Create(again, null, stub.Url);

            Assert.Equal(created.GetId(), replayed.GetId());
            Assert.Equal(created.GetConfirmationNumber(), replayed.GetConfirmationNumber());
            Payments listed = new Payments().ForCustomer(customer.GetId()).Get(stub.Context(), null, stub.Url);
            // The customer's list holds one payment, so the replay created nothing new.
            Assert.Equal(created.GetId(), Assert.Single(listed.GetList()).GetId());
            StubFixture.YieldsItselfOnce(listed, listed.GetEnumerator());
        }

        [Fact]
        public void PaymentAnswersWithTheSameCustomFieldsAreOneHashKey()
        {
            // Both answers are read from the same JSON, so their custom_fields dictionaries are
            // separate objects with equal contents.
            const string json = "{\"id\":\"p1\",\"status\":\"scheduled\",\"custom_fields\":{\"unit\":\"4B\"}}";

            // The set keeps a single entry only if PaymentResponse equality and hash code compare
            // the custom_fields dictionaries by content.
            var answers = new HashSet<PaymentResponse> { JsonConvert.DeserializeObject<PaymentResponse>(json), JsonConvert.DeserializeObject<PaymentResponse>(json) };

            Assert.Equal("p1", Assert.Single(answers).Id);
        }

        /// <summary>
        /// Update sends only a memo, and both the answer and a later Get show it. Delete answers
        /// with the payment marked deleted and status "deleted", which a later Get still returns.
        /// </summary>
        [Fact]
        public void GetUpdateAndDeleteAPayment()
        {
            string cu = NewCustomer().GetId();
            string id = Pay(cu, NewAccount(cu), "ach", null, "2030-01-15").GetId();

            Payment got = new Payment(id).ForCustomer(cu).Get(stub.Context(), null, stub.Url);
            Assert.Equal((id, "25.00"), (got.GetId(), got.GetAmount()));

            Payment updated = new Payment(id).ForCustomer(cu).WithMemo("changed").Update(stub.Context(), null, stub.Url);
            Assert.Equal("changed", updated.GetComments());
            Assert.Equal("changed", new Payment(id).ForCustomer(cu).Get(stub.Context(), null, stub.Url).GetComments());

            Payment deleted = new Payment(id).ForCustomer(cu).Delete(stub.Context(), null, stub.Url);
            Assert.Equal((id, "true", "deleted"), (deleted.GetId(), deleted.GetDeleted(), deleted.GetStatus()));
            got = new Payment(id).ForCustomer(cu).Get(stub.Context(), null, stub.Url);
            Assert.Equal(("true", "deleted"), (got.GetDeleted(), got.GetStatus()));
        }

        [Fact]
        public void FindPaymentsByFiltersThenPage()
        {
            string cu = NewCustomer().GetId();
            FundingAccount fa = NewAccount(cu), other = NewAccount(cu);
            // Of the seven payments, only the first two match. The others differ in method,
            // schedule type, funding account or date. The last one is deleted, so its status is
            // neither "scheduled" nor "processed".
            string first = Pay(cu, fa, "ach", "one_time", "2030-02-01").GetId();
            string second = Pay(cu, fa, "ach", "one_time", "2030-02-20").GetId();
            Pay(cu, fa, "credit_card", "one_time", "2030-02-02");
            Pay(cu, fa, "ach", "recurring", "2030-02-03");
            Pay(cu, other, "ach", "one_time", "2030-02-04");
            Pay(cu, fa, "ach", "one_time", "2030-03-10");
            string gone = Pay(cu, fa, "ach", "one_time", "2030-02-05").GetId();
            new Payment(gone).ForCustomer(cu).Delete(stub.Context(), null, stub.Url);
            var filters = new MultiMap<string>();
            filters.Add("id_funding_account", fa.GetId());
            filters.Add("status", "scheduled");
            // The key "status" is added twice, so the query carries both values and a payment in
            // either status matches.
            filters.Add("status", "processed");
            filters.Add("payment_schedule_type", "one_time");
            filters.Add("payment_method", "ach");
            filters.Add("from_date", "2030-02-01");
            filters.Add("to_date", "2030-02-28");
            // Page size 1 leaves one of the two matches for the next page, hence has-more "true"
            // below.
            filters.Add("page_size", "1");

            Payments page1 = new Payments().ForCustomer(cu).FindBy(filters).Get(stub.Context(), null, stub.Url);

            Assert.Equal(("2", "true"), (page1.GetTotalResultsCount(), page1.GetHasMoreResults()));
            Assert.False(string.IsNullOrEmpty(page1.GetQueryId()));
            var page = new MultiMap<string>();
            page.Add("query_id", page1.GetQueryId());
            page.Add("from_index", "1");
            page.Add("to_index", "1");
            // The second page is fetched by query id alone, without ForCustomer. Indexes 1 to 1
            // give the last match, so has-more turns "false".
            Payments page2 = new Payments().FindBy(page).Get(stub.Context(), null, stub.Url);
            Assert.Equal(("1", "1", "false"), (page2.GetFromIndex(), page2.GetToIndex(), page2.GetHasMoreResults()));
            // Page order is not checked, so the ids from both pages are merged and sorted before
            // comparing.
            var ids = page1.GetList().Concat(page2.GetList()).Select(p => p.GetId()).OrderBy(x => x);
            Assert.Equal(new[] { first, second }.OrderBy(x => x), ids);
        }

        /// <summary>
        /// With save "true", the funding account sent inline is kept under the new customer and
        /// listed; with "false", none is listed.
        /// </summary>
        [Theory]
        [InlineData("true", 1)]
        [InlineData("false", 0)]
        public void SimplePaymentListsItsFundingAccountOnlyWhenSaved(string save, int listed)
        {
            // The customer and funding account are sent as full details without ids; their ids
            // come from the answer.
            var simple = new SimplePayment()
                .ForCustomer(new Customer().WithDetails("Grace", "Hopper", null, null, null, null, null))
                .FromAccount(new FundingAccount().WithDetails("Grace Hopper", "savings", "987654321", "savings", "021000021", null, null, "personal"), save)
                .WithDetails(null, "40.00", "2030-01-20", null, null);

            SimplePayment created = simple.Create(stub.Context(), null, stub.Url);

            Assert.False(string.IsNullOrEmpty(created.GetId()));
            Assert.Equal(("scheduled", "40.00"), (created.GetStatus(), created.GetAmount()));
            StubFixture.YieldsItselfOnce(created, created.GetEnumerator());
            string cu = created.GetCustomer().GetId();
            // The simple payment created the customer, so its id reads back the first name that
            // was sent.
            Assert.Equal("Grace", new Customer(cu).Get(stub.Context(), null, stub.Url).GetFirstName());
            FundingAccounts accounts = new FundingAccounts().ForCustomer(cu).Get(stub.Context(), null, stub.Url);
            Assert.Equal(listed, accounts.GetList().Count);
            if (listed == 1)
                Assert.Equal(created.GetFundingAccount().GetId(), accounts.GetList()[0].GetId());
        }

        [Fact]
        public void FeePaymentOfAPaymentsFee()
        {
            string cu = NewCustomer().GetId();
            // The payment's fee gets its own id, and FeePayment reads it back with the same
            // amount.
            Payment payment = Pay(cu, NewAccount(cu), "ach", null, "2030-01-15", new Fee("2.75"));

            FeePayment fee = new FeePayment(payment.GetFee().GetId()).ForCustomer(cu).Get(stub.Context(), null, stub.Url);

            Assert.Equal(payment.GetFee().GetId(), fee.GetId());
            Assert.Equal("2.75", fee.GetAmount());
            Assert.Equal("2.75", fee.GetFee().GetFeeAmount());
        }

        [Fact]
        public void AuthorizeThenCancel()
        {
            Customer customer = NewCustomer();
            FundingAccount account = NewAccount(customer.GetId());

            // The customer is attached through the initializer before ForCustomer sets its id, as
            // in the first payment test.
            PaymentAuthorization created = new PaymentAuthorization { Customer = customer }.ForCustomer(customer.GetId())
                .FromAccount(account).WithDetails("60.00", null).WithReference("auth-1")
                .Create(stub.Context(), null, stub.Url);

            Assert.False(string.IsNullOrEmpty(created.GetId()));
            Assert.Equal(("authorized", "60.00", "auth-1"), (created.GetStatus(), created.GetAuthAmount(), created.GetPaymentAuthReference()));
            Assert.Equal(customer.GetId(), created.GetCustomer().GetId());
            StubFixture.YieldsItselfOnce(created, created.GetEnumerator());

            // Cancel is sent with only the authorization id and a memo, with no customer; the memo
            // comes back as the comments.
            PaymentAuthorization cancelled = new PaymentAuthorization(created.GetId()).WithMemo("no longer needed")
                .Cancel(stub.Context(), null, stub.Url);

            Assert.Equal((created.GetId(), "cancelled", "no longer needed"), (cancelled.GetId(), cancelled.GetStatus(), cancelled.GetComments()));
        }

        [Fact]
        public void RefundAPaymentThenGetAndFindIt()
        {
            string cu = NewCustomer().GetId();
            string payment = Pay(cu, NewAccount(cu), "ach", null, "2030-01-15").GetId();
            // DateTime.UtcNow.Date gives the current UTC date, used only for the date-range
            // queries at the end.
            DateTime today = DateTime.UtcNow.Date;

            Refund created = new Refund().ForCustomer(cu).ForPayment(payment).WithDetails("10.00").WithReference("r-1")
                .Create(stub.Context(), null, stub.Url);

            Assert.False(string.IsNullOrEmpty(created.GetId()));
            Assert.False(string.IsNullOrEmpty(created.GetConfirmationNumber()));
            // A new refund is "submitted" and links back to the payment it refunds.
            Assert.Equal(("submitted", "10.00", payment), (created.GetStatus(), created.GetRefundAmount(), created.GetSourcePayment().GetId()));
            StubFixture.YieldsItselfOnce(created, created.GetEnumerator());
            StubFixture.YieldsItselfOnce(created.GetSourcePayment(), created.GetSourcePayment().GetEnumerator());
            Refund got = new Refund(created.GetId()).ForCustomer(cu).Get(stub.Context(), null, stub.Url);
            Assert.Equal((created.GetId(), "10.00", "r-1"), (got.GetId(), got.GetRefundAmount(), got.GetRefundReference()));

            var filters = new MultiMap<string>();
            filters.Add("status", "submitted");
            // Status and confirmation number together select just this refund.
            filters.Add("confirmation_number", created.GetConfirmationNumber());
            Refunds found = new Refunds().ForCustomer(cu).FindBy(filters).Get(stub.Context(), null, stub.Url);
            Assert.Equal(created.GetId(), Assert.Single(found.GetList()).GetId());
            StubFixture.YieldsItselfOnce(found, found.GetEnumerator());

            // A window from yesterday to tomorrow finds the refund, and one ending yesterday does
            // not, so the refund is expected to be dated today in UTC.
            Assert.Equal(created.GetId(), Assert.Single(FindByDates(cu, today.AddDays(-1), today.AddDays(1)).GetList()).GetId());
            Assert.Empty(FindByDates(cu, new DateTime(2000, 1, 1), today.AddDays(-1)).GetList());
        }

        /// <summary>
        /// Formats both bounds as yyyy-MM-dd, the date form the other filters in these tests use.
        /// </summary>
        private Refunds FindByDates(string cu, DateTime from, DateTime to)
        {
            var filters = new MultiMap<string>();
            filters.Add("from_date", from.ToString("yyyy-MM-dd"));
            filters.Add("to_date", to.ToString("yyyy-MM-dd"));
            return new Refunds().ForCustomer(cu).FindBy(filters).Get(stub.Context(), null, stub.Url);
        }

        [Fact]
        public void RefundOfAnUnknownPaymentIsNotFound()
        {
            string cu = NewCustomer().GetId();

            var e = Assert.Throws<LandefenApiException>(() => new Refund().ForCustomer(cu).ForPayment("no-such-payment")
                .WithDetails("10.00").Create(stub.Context(), null, stub.Url));

            Assert.Equal(404, e.Code);
            // The first error names ID_PAYMENT, the field holding the unknown payment id.
            Assert.Equal("ID_PAYMENT", e.ErrorResponse.GetErrors()[0].GetField());
        }
    }
}

/*
 * Tests a customer's payment setups: creation with a schedule, read, partial update, delete and a
 * filtered list. NewSetup makes every setup with an amount of 50.00 and a fixed schedule of 12
 * payments capped at 600.00. Tests therefore vary only the customer, funding account, type and
 * start date. Each test creates its customer and funding accounts first and passes their ids
 * along.
 */
using Landefen.PaymentsApi.Client.Wrappers;
using Xunit;

namespace Landefen.PaymentsApi.Client.Tests
{
    [Collection("stub")]
    public class PaymentSetupTests
    {
        private readonly StubFixture stub;

        public PaymentSetupTests(StubFixture stub)
        {
            this.stub = stub;
        }

        private string NewCustomer()
        {
            return new Customer().WithDetails("Ada", "Lovelace", null, null, null, null, null)
                .Create(stub.Context(), null, stub.Url).GetId();
        }

        private string NewFundingAccount(string customer)
        {
            return new FundingAccount().ForCustomer(customer)
                .WithDetails("Ada Lovelace", "checking", "123456789", "checking", "021000021", null, null, "person")
                .Create(stub.Context(), null, stub.Url).GetId();
        }

        /// <summary>
        /// The schedule arguments are sent as given. The create test reads them back as recurring
        /// type "fixed", count "12", the start date and limit "600.00".
        /// </summary>
        private PaymentSetup NewSetup(string customer, string fundingAccount, string type, string startDate)
        {
            // FromAccount gets a wrapper that holds only the funding account id.
            return new PaymentSetup().ForCustomer(customer).FromAccount(new FundingAccount(fundingAccount))
                .WithDetails(type, "50.00")
                .WithPaymentSchedule(new PaymentSchedule("fixed", "12", "fixed", startDate, null, "600.00"))
                .Create(stub.Context(), null, stub.Url);
        }

        [Fact]
        public void CreateGivesANewScheduledSetup()
        {
            string customer = NewCustomer(), account = NewFundingAccount(customer);

            PaymentSetup created = NewSetup(customer, account, "recurring", "2030-01-15");

            Assert.Equal(201, created.GetHttpStatusCode());
            Assert.False(string.IsNullOrEmpty(created.GetId()));
            // Besides the id, the server assigns a confirmation number and gives a new setup the
            // "scheduled" status.
            Assert.False(string.IsNullOrEmpty(created.GetConfirmationNumber()));
            Assert.Equal("scheduled", created.GetStatus());
            Assert.Equal("50.00", created.GetAmount());
            Assert.Equal(customer, created.GetCustomer().GetId());
            Assert.Equal(account, created.GetFundingAccount().GetId());
            Assert.Equal("fixed", created.GetPaymentSchedule().GetPaymentRecurringType());
            Assert.Equal("12", created.GetPaymentSchedule().GetPaymentRecurringCount());
            Assert.Equal("2030-01-15", created.GetPaymentSchedule().GetPaymentStartDate());
            Assert.Equal("600.00", created.GetPaymentSchedule().GetPaymentLimitAmount());
            StubFixture.YieldsItselfOnce(created.GetPaymentSchedule(), created.GetPaymentSchedule().GetEnumerator());
        }

        [Fact]
        public void GetUpdateAndDeleteActOnTheSetup()
        {
            string customer = NewCustomer();
            string id = NewSetup(customer, NewFundingAccount(customer), "recurring", "2030-01-15").GetId();

            PaymentSetup got = new PaymentSetup(id).ForCustomer(customer).Get(stub.Context(), null, stub.Url);
            Assert.Equal(id, got.GetId());
            Assert.Equal("50.00", got.GetAmount());

            // The type is null and the schedule holds only a limit. The update therefore changes
            // the amount and the limit, while the start date set at creation stays, as the Get
            // below checks.
            new PaymentSetup(id).ForCustomer(customer).WithDetails(null, "75.00")
                .WithPaymentSchedule(new PaymentSchedule().WithPaymentLimitAmount("900.00"))
                .Update(stub.Context(), null, stub.Url);
            got = new PaymentSetup(id).ForCustomer(customer).Get(stub.Context(), null, stub.Url);
            Assert.Equal("75.00", got.GetAmount());
            Assert.Equal("900.00", got.GetPaymentSchedule().GetPaymentLimitAmount());
            Assert.Equal("2030-01-15", got.GetPaymentSchedule().GetPaymentStartDate());

            // Delete answers with the setup marked deleted and status "deleted", and a later Get
            // still returns it that way.
            PaymentSetup deleted = new PaymentSetup(id).ForCustomer(customer).Delete(stub.Context(), null, stub.Url);
            Assert.Equal(id, deleted.GetId());
            Assert.Equal("true", deleted.GetDeleted());
            Assert.Equal("deleted", deleted.GetStatus());
            got = new PaymentSetup(id).ForCustomer(customer).Get(stub.Context(), null, stub.Url);
            Assert.Equal("true", got.GetDeleted());
            Assert.Equal("deleted", got.GetStatus());
        }

        [Fact]
        public void GetListsOnlyTheSetupsThatMatchEveryFilter()
        {
            // Seven setups are made, and only the installments on the first account starting in
            // March 2031 match every filter: 03-10 and 03-20. The others fall out by date (02-20,
            // 06-10), type (recurring), funding account, or customer.
            string customer = NewCustomer(), account = NewFundingAccount(customer), other = NewFundingAccount(customer);
            string first = NewSetup(customer, account, "installment", "2031-03-10").GetId();
            NewSetup(customer, account, "installment", "2031-03-20");
            NewSetup(customer, account, "installment", "2031-02-20");
            NewSetup(customer, account, "installment", "2031-06-10");
            NewSetup(customer, account, "recurring", "2031-03-12");
            NewSetup(customer, other, "installment", "2031-03-11");
            // This setup uses the same funding account under another customer, so only the
            // ForCustomer scope keeps it out of the list.
            NewSetup(NewCustomer(), account, "installment", "2031-03-11");

            var filters = new MultiMap<string>();
            filters.Add("id_funding_account", account);
            filters.Add("status", "scheduled");
            filters.Add("payment_setup_schedule_type", "installment");
            filters.Add("from_date", "2031-03-01");
            filters.Add("to_date", "2031-03-31");
            // Page size 1 returns only the 03-10 setup. The total still counts both matches, and
            // has-more is "true".
            filters.Add("page_size", "1");
            PaymentSetups found = new PaymentSetups().ForCustomer(customer).FindBy(filters).Get(stub.Context(), null, stub.Url);

            Assert.Equal(first, Assert.Single(found.GetList()).GetId());
            Assert.Equal("2", found.GetTotalResultsCount());
            Assert.Equal("true", found.GetHasMoreResults());
        }
    }
}

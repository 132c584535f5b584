/*
 * Checks PBT enrollment of customer accounts and the lifecycle of recorded payments against the
 * shared stub. Both tests first create a customer through the client. They then use its
 * server-assigned ids to scope later calls with ForCustomer and ForCustomerAccount.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Wrappers;
using Xunit;

namespace Landefen.PaymentsApi.Client.Tests
{
    /// <summary>
    /// Shares the StubFixture of the "stub" collection with the other test classes.
    /// </summary>
    [Collection("stub")]
    public class EnrollmentAndRecordedPaymentTests
    {
        private readonly StubFixture stub;

        public EnrollmentAndRecordedPaymentTests(StubFixture stub)
        {
            this.stub = stub;
        }

        /// <summary>
        /// One account is enrolled as active and the other as inactive. The customer therefore
        /// holds two enrollments, and the id_customer_account filter has to pick out one of them.
        /// </summary>
        [Fact]
        public void PbtEnrollmentIsListedWithItsStatus()
        {
            Customer customer = new Customer().WithDetails("Ada", "Lovelace", null, null, null, null, null)
                .WithAccounts(new CustomerAccounts().SetList(new List<CustomerAccount>
                {
                    new CustomerAccount().WithDetails("Ada Lovelace", "loan", "1111", null, null, null, null),
                    new CustomerAccount().WithDetails("Ada Lovelace", "card", "2222", null, null, null, null),
                }))
                .Create(stub.Context(), null, stub.Url);
            string enrolled = customer.GetCustomerAccounts().GetList()[0].GetId();
            string other = customer.GetCustomerAccounts().GetList()[1].GetId();
            // Manage with an inactive status still creates an enrollment record, which the
            // unfiltered list at the end counts.
            new PBT().ForCustomer(customer.GetId()).ForCustomerAccount(other).WithStatus("inactive")
                .Manage(stub.Context(), null, stub.Url);

            PBT pbt = new PBT().ForCustomer(customer.GetId()).ForCustomerAccount(enrolled).WithStatus("active")
                .Manage(stub.Context(), null, stub.Url);
            Assert.False(string.IsNullOrEmpty(pbt.GetId()));
            Assert.Equal("active", pbt.GetStatus());

            var filters = new MultiMap<string>();
            filters.Add("id_customer_account", enrolled);
            PBTs listed = new PBTs().ForCustomer(customer.GetId()).FindBy(filters).Get(stub.Context(), null, stub.Url);
            PBT only = Assert.Single(listed.GetList());
            Assert.Equal(pbt.GetId(), only.GetId());
            Assert.Equal(enrolled, only.GetCustomerAccount().GetId());
            Assert.Equal("active", only.GetStatus());

            // Without a filter, both enrollments are listed whatever their status.
            PBTs all = new PBTs().ForCustomer(customer.GetId()).Get(stub.Context(), null, stub.Url);
            Assert.Equal(2, all.GetList().Count);
        }

        /// <summary>
        /// Deleting a recorded payment answers 200 once; a second delete of the same id gives 404.
        /// </summary>
        [Fact]
        public void RecordedPaymentIsRecordedThenDeletedOnce()
        {
            string customer = new Customer().WithDetails("Ada", "Lovelace", null, null, null, null, null)
                .Create(stub.Context(), null, stub.Url).GetId();

            RecordedPayment recorded = new RecordedPayment().ForCustomer(customer)
                .WithDetails("20.00", "2030-02-01", "cash", "receipt-7").Create(stub.Context(), null, stub.Url);
            Assert.Equal(201, recorded.GetHttpStatusCode());
            Assert.False(string.IsNullOrEmpty(recorded.GetId()));
            Assert.Equal("recorded", recorded.GetStatus());
            Assert.Equal("20.00", recorded.GetAmount());
            Assert.Equal(customer, recorded.GetCustomer().GetId());

            RecordedPayment deleted = new RecordedPayment(recorded.GetId()).Delete(stub.Context(), null, stub.Url);
            Assert.Equal(200, deleted.GetHttpStatusCode());

            var e = Assert.Throws<LandefenApiException>(
                () => new RecordedPayment(recorded.GetId()).Delete(stub.Context(), null, stub.Url));
            Assert.Equal(404, e.Code);
        }
    }
}

using Landefen.PaymentsApi.Client.Wrappers;
using Xunit;

namespace Landefen.PaymentsApi.Client.Tests
{
    [Collection("stub")]
    public class CustomerTests
    {
        private readonly StubFixture stub;

        public CustomerTests(StubFixture stub)
        {
            this.stub = stub;
        }

        [Fact]
        public void CreateThenGetGivesBackTheCustomer()
        {
            Customer created = new Customer()
                .WithDetails("Ada", "Lovelace", null, null, null, null, null)
                .WithContactInfo("ada@example.com", null, null, null)
                .Create(stub.Context(), null, stub.Url);

            Customer got = new Customer(created.GetId()).Get(stub.Context(), null, stub.Url);

            Assert.False(string.IsNullOrEmpty(got.GetId()));
            Assert.Equal(created.GetId(), got.GetId());
            Assert.Equal("Ada", got.GetFirstName());
            Assert.Equal("Lovelace", got.GetLastName());
            Assert.Equal("ada@example.com", got.GetEmail());
        }

        [Fact]
        public void CallSignedWithAnotherSecretIsRefused()
        {
            var context = stub.Context();
            context.SetSecret("not-the-secret");

            var e = Assert.Throws<LandefenApiException>(
                () => new Customer().WithDetails("Ada", "Lovelace", null, null, null, null, null).Create(context, null, stub.Url));

            Assert.Equal(401, e.Code);
            Assert.NotEmpty(e.ErrorResponse.GetErrors());
            Assert.False(string.IsNullOrEmpty(e.ErrorResponse.GetErrors()[0].GetMessage()));
        }
    }
}

using System.IO;
using Landefen.PaymentsApi.Client.Wrappers;
using Xunit;

namespace Landefen.PaymentsApi.Client.Tests
{
    public class FundingAccountTests
    {
        [Fact]
        public void CreateWithoutHolderNameFailsBeforeAnyRequest()
        {
            var account = new FundingAccount().ForCustomer("c1")
                .WithDetails(null, "savings", "123456789", "savings", "021000021", null, null, "person");

            // Nothing listens on this port: a request that went out would fail with an ApiException.
            var e = Assert.Throws<LandefenApiException>(
                () => account.Create(new InvocationContext("secret", apiKey: "key"), null, "http://127.0.0.1:9"));

            Assert.Equal(0, e.Code);
            Assert.IsType<InvalidDataException>(e.InnerException);
        }
    }
}

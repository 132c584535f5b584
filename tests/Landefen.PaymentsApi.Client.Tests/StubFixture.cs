using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Landefen.PaymentsApi.Client.Wrappers;
using Microsoft.AspNetCore.Builder;
using PaymentsApiServer;
using Xunit;

namespace Landefen.PaymentsApi.Client.Tests
{
    /// <summary>
    /// Starts the stand-in payments service in-process on a free loopback port, once for all
    /// the tests of the "stub" collection.
    /// </summary>
    public class StubFixture : IAsyncLifetime
    {
        private const string ApiKey = "test-key";
        private const string Secret = "test-secret";
        private WebApplication app;

        public string Url { get; private set; }

        /// <summary>
        /// A new context with the key and secret the stub accepts.
        /// </summary>
        public InvocationContext Context()
        {
            return new InvocationContext(Secret, apiKey: ApiKey);
        }

        /// <summary>
        /// Checks that a wrapper's own enumerator gives the wrapper itself, once.
        /// </summary>
        public static void YieldsItselfOnce<T>(T item, IEnumerator<T> items) where T : class
        {
            Assert.True(items.MoveNext());
            Assert.Same(item, items.Current);
            Assert.False(items.MoveNext());
        }

        public async Task InitializeAsync()
        {
            app = PaymentsApiServerApp.Create(new[] { "--urls", "http://127.0.0.1:0", "--ApiKey", ApiKey, "--ApiSecret", Secret });
            await app.StartAsync();
            Url = app.Urls.First();
        }

        public async Task DisposeAsync()
        {
            await app.DisposeAsync();
        }
    }

    [CollectionDefinition("stub")]
    public class StubCollection : ICollectionFixture<StubFixture>
    {
    }
}

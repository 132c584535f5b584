// Stands in for the payments service, which these machines cannot reach:
// the app, its signature check, idempotent replays and the routes that the Api classes call.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http.Features;

namespace PaymentsApiServer;

/// <summary>
/// Builds an ASP.NET Core app that fails at startup unless ApiKey and ApiSecret are set, and whose
/// middleware copies the Echoed headers onto the response, adds a new request_uuid, reads the body
/// as UTF-8 and answers 401 when the HMAC check in Signed fails. Each route runs through Run, which
/// locks the shared Service, parses the body (an empty body becomes an empty object), and turns a
/// Missing exception into 404 and a non-object body into 400. A POST with a non-empty
/// idempotent_request_key gets back the saved reply of an earlier success with the same method,
/// path and key. Write sends the status and, when there is one, the JSON text, and unknown paths
/// get 404.
/// </summary>
public static class PaymentsApiServerApp
{
    static readonly string[] Echoed = { "channel", "client_key", "product", "timestamp", "idempotent_request_key",
        "requestor_type", "requestor", "X-OPAY-Headers", "trace_id" };

    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var app = builder.Build();
        string key = app.Configuration["ApiKey"] ?? "", secret = app.Configuration["ApiSecret"] ?? "";
        if (key == "" || secret == "")
            throw new InvalidOperationException("The ApiKey and ApiSecret settings are required.");

        var s = new Service();
        var replays = new Dictionary<string, Reply>();

        app.Use(async (c, next) =>
        {
            foreach (var h in Echoed)
                if (c.Request.Headers.TryGetValue(h, out var v)) c.Response.Headers[h] = v;
            c.Response.Headers["request_uuid"] = Guid.NewGuid().ToString();
            string body = await new StreamReader(c.Request.Body, Encoding.UTF8).ReadToEndAsync();
            c.Items["body"] = body;
            if (Signed(c, body, key, secret)) await next();
            else await Write(c, Service.Error(401, "unauthorized", "The API key or the signature is not valid.", null));
        });

        Reply Run(HttpContext c, Func<HttpContext, JsonObject, Reply> handler)
        {
            lock (s)
            {
                string ik = c.Request.Method == "POST" ? c.Request.Headers["idempotent_request_key"].ToString() : "";
                string rk = $"{c.Request.Method} {c.Request.Path} {ik}";
                if (ik != "" && replays.TryGetValue(rk, out var first)) return first;
                Reply r;
                try
                {
                    string text = (string)c.Items["body"]!;
                    var b = text.Trim() == "" ? new JsonObject() : JsonNode.Parse(text) as JsonObject ?? throw new JsonException();
                    r = handler(c, b);
                }
                catch (Missing m) { r = Service.Error(404, "not_found", m.Message, m.Field); }
                catch (JsonException) { r = Service.Error(400, "bad_request", "The body is not a JSON object.", null); }
                if (ik != "" && r.Status < 400) replays[rk] = r;
                return r;
            }
        }

        void On(string verb, string pattern, Func<HttpContext, JsonObject, Reply> handler) =>
            app.MapMethods(pattern, new[] { verb }, (RequestDelegate)(c => Write(c, Run(c, handler))));

        On("POST", "/customers", s.CreateCustomer);
        On("GET", "/customers/{cu}", s.GetCustomer);
        On("PUT", "/customers/{cu}", s.UpdateCustomer);
        On("GET", "/customers", s.RetrieveCustomers);
        On("POST", "/customers/contacts/link", s.LinkContact);
        On("POST", "/customers/contacts/unlink", s.UnlinkContact);
        On("POST", "/customers/contacts/verification", s.VerifyContact);

        On("GET", "/customers/{cu}/customeraccounts/{id}", s.GetCustomerAccount);
        On("POST", "/customers/{cu}/customeraccounts/{id}/renew", s.RenewCustomerAccount);
        On("GET", "/customers/{cu}/customeraccounts", s.RetrieveCustomerAccounts);

        On("POST", "/customers/{cu}/fundingaccounts", s.AddFundingAccount);
        On("GET", "/customers/{cu}/fundingaccounts/{id}", s.GetFundingAccount);
        On("PATCH", "/customers/{cu}/fundingaccounts/{id}", s.UpdateFundingAccount);
        On("PUT", "/customers/{cu}/fundingaccounts/{id}", s.ReplaceFundingAccount);
        On("DELETE", "/customers/{cu}/fundingaccounts/{id}", s.DeleteFundingAccount);
        On("GET", "/customers/{cu}/fundingaccounts", s.RetrieveFundingAccounts);

        On("POST", "/customers/{cu}/payments", s.CreatePayment);
        On("GET", "/customers/{cu}/payments/{id}", s.GetPayment);
        On("PUT", "/customers/{cu}/payments/{id}", s.UpdatePayment);
        On("DELETE", "/customers/{cu}/payments/{id}", s.DeletePayment);
        On("GET", "/payments", s.RetrievePayments);
        On("POST", "/payments/simple", s.SimplePayment);
        On("GET", "/customers/{cu}/fees/{id}", s.GetFeePayment);
        On("POST", "/payments/recorded", s.RecordPayment);
        On("DELETE", "/payments/recorded/{id}", s.DeleteRecordedPayment);

        On("POST", "/paymentauthorizations", s.CreatePaymentAuthorization);
        On("POST", "/paymentauthorizations/{id}/cancel", s.CancelPaymentAuthorization);

        On("POST", "/customers/{cu}/paymentsetups", s.CreatePaymentSetup);
        On("GET", "/customers/{cu}/paymentsetups/{id}", s.GetPaymentSetup);
        On("PUT", "/customers/{cu}/paymentsetups/{id}", s.UpdatePaymentSetup);
        On("DELETE", "/customers/{cu}/paymentsetups/{id}", s.DeletePaymentSetup);
        On("GET", "/paymentsetups", s.RetrievePaymentSetups);

        On("POST", "/customers/{cu}/payments/{id}/refunds", s.CreateRefund);
        On("GET", "/customers/{cu}/refunds/{id}", s.GetRefund);
        On("GET", "/refunds", s.RetrieveRefunds);

        On("POST", "/enrollments/pbt", s.ManagePbtEnrollment);
        On("GET", "/customers/{cu}/enrollments/pbt", s.RetrievePbtEnrollments);

        app.MapFallback((RequestDelegate)(c => Write(c, Service.Error(404, "not_found", "No such route.", null))));
        return app;
    }

    // Authorization: "<Algorithm> <apiKey>:<signature>", the signature being Base64 of the HMAC
    // over METHOD \n raw-target \n timestamp-header \n body, keyed with the secret.
    static bool Signed(HttpContext c, string body, string key, string secret)
    {
        string auth = c.Request.Headers.Authorization.ToString();
        int space = auth.IndexOf(' ');
        string algorithm = space < 0 ? "" : auth[..space].ToUpperInvariant(), credential = auth[(space + 1)..];
        int colon = credential.LastIndexOf(':');
        if (colon < 0 || (algorithm != "" && !algorithm.StartsWith("HMAC"))) return false;
        string hash = algorithm == "" ? "SHA256" : algorithm[4..];
        string target = c.Features.Get<IHttpRequestFeature>()?.RawTarget ?? c.Request.Path + c.Request.QueryString;
        string text = $"{c.Request.Method.ToUpperInvariant()}\n{target}\n{c.Request.Headers["timestamp"]}\n{body}";
        string expected;
        try
        {
            expected = Convert.ToBase64String(CryptographicOperations.HmacData(new HashAlgorithmName(hash),
                Encoding.UTF8.GetBytes(secret), Encoding.UTF8.GetBytes(text)));
        }
        catch (Exception) { return false; }
        return Same(credential[..colon], key) & Same(credential[(colon + 1)..], expected);
    }

    static bool Same(string a, string b) =>
        CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(a), Encoding.UTF8.GetBytes(b));

    static async Task Write(HttpContext c, Reply r)
    {
        c.Response.StatusCode = r.Status;
        if (r.Json == null) return;
        c.Response.ContentType = "application/json";
        await c.Response.WriteAsync(r.Json);
    }
}

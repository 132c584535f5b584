// Stands in for the payments service, which these machines cannot reach:
// its records, kept in memory as JSON objects, and the work of each route.
using System.Text.Json.Nodes;

namespace PaymentsApiServer;

/// <summary>
/// Keeps every record as a Rec in one in-memory list, with its kind, a generated id, an optional
/// owning customer and its JSON, while linked contacts sit in a separate map keyed by customer id.
/// Find looks a record up by kind, id and optional owner and throws Missing, which the caller
/// answers with 404. Add drops null fields and sets the id, url, a default status, audit headers
/// and, when asked, a random ten-digit confirmation number. Update merges fields one level deep,
/// and Delete marks a record deleted, though recorded payments are removed. List filters once, then
/// pages through the saved set by query_id.
/// </summary>
record Reply(int Status, string? Json);

class Missing(string message, string? field) : Exception(message)
{
    public string? Field { get; } = field;
}

class Rec
{
    public required string Kind, Id;
    public string? Cust;        // the customer the record belongs to
    public required JsonObject J;
    public bool Hidden;         // kept out of lists (a simple payment's unsaved funding account)
}

class Service
{
    const string CU = "customer", CA = "customer account", FA = "funding account", PA = "payment", FE = "fee payment",
        PS = "payment setup", RE = "refund", AU = "payment authorization", RP = "recorded payment", PB = "PBT enrollment";

    readonly List<Rec> all = new();
    readonly Dictionary<string, (string Path, List<Rec> Items)> queries = new();
    readonly Dictionary<string, List<JsonObject>> contacts = new();

    // ---- customers
    public Reply CreateCustomer(HttpContext c, JsonObject b)
    {
        var accounts = Accounts(null, b["customer_accounts"]);
        b.Remove("customer_accounts");
        var r = Add(c, CU, null, b, "/customers/", "active");
        SaveAccounts(c, r.Id, accounts);
        return Ok(View(r), 201);
    }

    public Reply GetCustomer(HttpContext c, JsonObject b) => Ok(View(Customer(c)));

    public Reply UpdateCustomer(HttpContext c, JsonObject b)
    {
        var r = Customer(c);
        var accounts = Accounts(r.Id, b["customer_accounts"]);
        b.Remove("customer_accounts");
        Update(c, r, b);
        SaveAccounts(c, r.Id, accounts);
        return Ok(View(r));
    }

    public Reply RetrieveCustomers(HttpContext c, JsonObject b) =>
        List(c, Of(CU, null), "customer_reference", "ssn", "email", "account_number=customer_accounts.account_number");

    // ---- contacts, kept with their customer
    public Reply LinkContact(HttpContext c, JsonObject b)
    {
        var (cu, linked, asked) = Contact(b);
        var x = Linked(linked, asked);
        if (x == null)
        {
            x = Clean(asked.DeepClone().AsObject());
            x["status"] = "unverified";
            linked.Add(x);
        }
        return Ok(new JsonObject { ["customer"] = View(cu), ["contact"] = x.DeepClone() });
    }

    public Reply VerifyContact(HttpContext c, JsonObject b)
    {
        var (cu, linked, asked) = Contact(b);
        var x = Linked(linked, asked) ?? throw new Missing("The contact is not linked to this customer.", "contact.value");
        x["status"] = "verification_initiated";
        return Ok(new JsonObject { ["customer"] = View(cu), ["contact"] = x.DeepClone() });
    }

    public Reply UnlinkContact(HttpContext c, JsonObject b)
    {
        var (_, linked, asked) = Contact(b);
        linked.Remove(Linked(linked, asked) ?? throw new Missing("The contact is not linked to this customer.", "contact.value"));
        return new(200, null);
    }

    (Rec, List<JsonObject>, JsonObject) Contact(JsonObject b)
    {
        var cu = Find(CU, Str(At(b, "customer.id")), "customer.id");
        if (!contacts.TryGetValue(cu.Id, out var linked)) contacts[cu.Id] = linked = new();
        return (cu, linked, b["contact"] as JsonObject ?? new JsonObject());
    }

    static JsonObject? Linked(List<JsonObject> linked, JsonObject asked) => linked.Find(x =>
        Str(x["value"]) == Str(asked["value"]) && (asked["type"] is null || Str(x["type"]) == Str(asked["type"])));

    // ---- customer accounts, created and changed with their customer
    public Reply GetCustomerAccount(HttpContext c, JsonObject b) => Ok(View(Under(c, CA, "ID_CUSTOMER_ACCOUNT")));

    public Reply RenewCustomerAccount(HttpContext c, JsonObject b)
    {
        var r = Under(c, CA, "ID_CUSTOMER_ACCOUNT");
        Update(c, r, b);
        r.J["status"] = "active";
        return Ok(View(r));
    }

    public Reply RetrieveCustomerAccounts(HttpContext c, JsonObject b) =>
        List(c, Of(CA, Customer(c).Id), "account_number", "status");

    // Looks up every account named by id before anything changes (404 for an unknown one).
    List<(JsonObject, Rec?)> Accounts(string? cust, JsonNode? node) =>
        ((node as JsonArray) ?? ((node as JsonObject)?["list"] as JsonArray) ?? new JsonArray()).OfType<JsonObject>()
        .Select(a => (a, Str(a["id"]) is string id ? Find(CA, id, "customer_accounts.id", cust ?? "") : null)).ToList();

    void SaveAccounts(HttpContext c, string cust, List<(JsonObject, Rec?)> accounts)
    {
        foreach (var (a, r) in accounts)
            if (r != null) Update(c, r, a);
            else Add(c, CA, cust, a.DeepClone().AsObject(), $"/customers/{cust}/customeraccounts/", "active");
    }

    // ---- funding accounts
    public Reply AddFundingAccount(HttpContext c, JsonObject b)
    {
        var cu = Customer(c);
        SetRef(b, "customer", cu.Id);
        return Ok(View(Add(c, FA, cu.Id, b, $"/customers/{cu.Id}/fundingaccounts/", "active")), 201);
    }

    public Reply GetFundingAccount(HttpContext c, JsonObject b) => Ok(View(Under(c, FA, "ID_FUNDING_ACCOUNT")));

    public Reply UpdateFundingAccount(HttpContext c, JsonObject b)
    {
        var r = Under(c, FA, "ID_FUNDING_ACCOUNT");
        Update(c, r, b);
        r.J["account_type"] = AccountType(r.J);
        return Ok(View(r));
    }

    public Reply ReplaceFundingAccount(HttpContext c, JsonObject b)
    {
        var r = Under(c, FA, "ID_FUNDING_ACCOUNT");
        var j = Clean(b);
        foreach (var k in new[] { "id", "url", "status", "deleted", "customer", "audit_info" })
            if (r.J[k] is JsonNode n) j[k] = n.DeepClone(); else j.Remove(k);
        r.J = j;
        j["account_type"] = AccountType(j);
        Touch(c, r);
        return Ok(View(r));
    }

    // The service tells the type of an account by its subtype: cc, checking(s) or savings.
    static string AccountType(JsonObject j) => Str(j["account_subtype"]) switch
    {
        "cc" => "credit",
        "savings" => "savings",
        _ => "checking"
    };

    public Reply DeleteFundingAccount(HttpContext c, JsonObject b) => Delete(c, Under(c, FA, "ID_FUNDING_ACCOUNT"));

    public Reply RetrieveFundingAccounts(HttpContext c, JsonObject b) => List(c, Of(FA, Customer(c).Id),
        "account_number", "status", "aba_routing_number", "account_type", "account_subtype");

    // ---- payments, their fees, simple and recorded payments
    public Reply CreatePayment(HttpContext c, JsonObject b)
    {
        var cu = Customer(c);
        Find(FA, Str(At(b, "funding_account.id")), "funding_account.id");
        Refs(b);
        return Ok(View(NewPayment(c, cu.Id, b)), 201);
    }

    Rec NewPayment(HttpContext c, string cust, JsonObject b)
    {
        SetRef(b, "customer", cust);
        var p = Add(c, PA, cust, b, $"/customers/{cust}/payments/", "scheduled", true);
        if (b["fee"] is JsonObject { Count: > 0 } fee)
        {
            var fj = new JsonObject
            {
                ["amount"] = fee["fee_amount"]?.DeepClone(),
                ["fee"] = new JsonObject { ["fee_type"] = fee["fee_type"]?.DeepClone(), ["fee_amount"] = fee["fee_amount"]?.DeepClone() },
            };
            foreach (var k in new[] { "status", "customer", "funding_account", "customer_account", "payment_method", "payment_date", "currency_code3d" })
                if (p.J[k] is JsonNode n) fj[k] = n.DeepClone();
            var f = Add(c, FE, cust, fj, $"/customers/{cust}/fees/", "scheduled", true);
            fee["id"] = f.Id;
            fee["url"] = f.J["url"]!.DeepClone();
        }
        return p;
    }

    public Reply GetPayment(HttpContext c, JsonObject b) => Ok(View(Under(c, PA, "ID_PAYMENT")));

    public Reply UpdatePayment(HttpContext c, JsonObject b)
    {
        var r = Under(c, PA, "ID_PAYMENT");
        Update(c, r, b);
        return Ok(View(r));
    }

    public Reply DeletePayment(HttpContext c, JsonObject b) => Delete(c, Under(c, PA, "ID_PAYMENT"));

    public Reply RetrievePayments(HttpContext c, JsonObject b) => List(c, Of(PA, null),
        "id_customer=customer.id", "id_funding_account=funding_account.id", "id_customer_account=customer_account.id",
        "confirmation_number", "status", "payment_schedule_type", "payment_method", "dates=payment_date");

    public Reply GetFeePayment(HttpContext c, JsonObject b) => Ok(View(Under(c, FE, "ID_FEE")));

    public Reply SimplePayment(HttpContext c, JsonObject b)
    {
        bool save = string.Equals(c.Request.Query["save_funding_account"].ToString(), "true", StringComparison.OrdinalIgnoreCase);
        b.Remove("save_funding_account");
        Check(b, "customer_account", CA);
        var cuData = (b["customer"] as JsonObject)?.DeepClone().AsObject() ?? new JsonObject();
        var faData = (b["funding_account"] as JsonObject)?.DeepClone().AsObject() ?? new JsonObject();
        cuData.Remove("customer_accounts");
        var cu = Add(c, CU, null, cuData, "/customers/", "active");
        SetRef(faData, "customer", cu.Id);
        var fa = Add(c, FA, cu.Id, faData, $"/customers/{cu.Id}/fundingaccounts/", "active");
        fa.Hidden = !save;
        SetRef(b, "funding_account", fa.Id);
        return Ok(View(NewPayment(c, cu.Id, b)), 201);
    }

    public Reply RecordPayment(HttpContext c, JsonObject b)
    {
        var cu = Find(CU, Str(At(b, "customer.id")), "customer.id");
        Refs(b);
        return Ok(View(Add(c, RP, cu.Id, b, "/payments/recorded/", "recorded")), 201);
    }

    public Reply DeleteRecordedPayment(HttpContext c, JsonObject b)
    {
        all.Remove(Find(RP, P(c, "id"), "ID_PAYMENT"));
        return new(200, null);
    }

    // ---- payment authorizations
    public Reply CreatePaymentAuthorization(HttpContext c, JsonObject b)
    {
        Refs(b);
        return Ok(View(Add(c, AU, Str(At(b, "customer.id")), b, "/paymentauthorizations/", "authorized")), 201);
    }

    public Reply CancelPaymentAuthorization(HttpContext c, JsonObject b)
    {
        var r = Find(AU, P(c, "id"), "ID_PAYMENT_AUTHORIZATION");
        Update(c, r, b);
        r.J["status"] = "cancelled";
        return Ok(View(r));
    }

    // ---- recurring payment setups
    public Reply CreatePaymentSetup(HttpContext c, JsonObject b)
    {
        var cu = Customer(c);
        Refs(b);
        SetRef(b, "customer", cu.Id);
        return Ok(View(Add(c, PS, cu.Id, b, $"/customers/{cu.Id}/paymentsetups/", "scheduled", true)), 201);
    }

    public Reply GetPaymentSetup(HttpContext c, JsonObject b) => Ok(View(Under(c, PS, "ID_PAYMENT_SETUP")));

    public Reply UpdatePaymentSetup(HttpContext c, JsonObject b)
    {
        var r = Under(c, PS, "ID_PAYMENT_SETUP");
        Update(c, r, b);
        return Ok(View(r));
    }

    public Reply DeletePaymentSetup(HttpContext c, JsonObject b) => Delete(c, Under(c, PS, "ID_PAYMENT_SETUP"));

    public Reply RetrievePaymentSetups(HttpContext c, JsonObject b) => List(c, Of(PS, null),
        "id_customer=customer.id", "id_funding_account=funding_account.id", "id_customer_account=customer_account.id",
        "confirmation_number", "status", "payment_setup_schedule_type", "dates=payment_schedule.payment_start_date");

    // ---- refunds
    public Reply CreateRefund(HttpContext c, JsonObject b)
    {
        var cu = Customer(c);
        var p = Under(c, PA, "ID_PAYMENT");
        Refs(b);
        SetRef(b, "customer", cu.Id);
        b["source_payment"] = new JsonObject { ["id"] = p.Id, ["url"] = p.J["url"]?.DeepClone() };
        b["refund_date"] = DateTime.UtcNow.ToString("yyyy-MM-dd");
        return Ok(View(Add(c, RE, cu.Id, b, $"/customers/{cu.Id}/refunds/", "submitted", true)), 201);
    }

    public Reply GetRefund(HttpContext c, JsonObject b) => Ok(View(Under(c, RE, "ID_REFUND")));

    public Reply RetrieveRefunds(HttpContext c, JsonObject b) => List(c, Of(RE, null),
        "id_customer=customer.id", "confirmation_number", "status", "dates=refund_date");

    // ---- pay-by-text enrollments: one per customer account
    public Reply ManagePbtEnrollment(HttpContext c, JsonObject b)
    {
        var cu = Find(CU, Str(At(b, "customer.id")), "customer.id");
        var ca = Find(CA, Str(At(b, "customer_account.id")), "customer_account.id", cu.Id);
        var r = Of(PB, cu.Id).FirstOrDefault(e => Str(At(e.J, "customer_account.id")) == ca.Id);
        if (r != null)
        {
            Update(c, r, b);
            return Ok(View(r));
        }
        b["customer"] = new JsonObject { ["id"] = cu.Id };
        b["customer_account"] = new JsonObject { ["id"] = ca.Id };
        r = Add(c, PB, cu.Id, b, "", null);
        r.J["url"] = $"/customers/{cu.Id}/enrollments/pbt?id_customer_account={Uri.EscapeDataString(ca.Id)}";
        return Ok(View(r), 201);
    }

    public Reply RetrievePbtEnrollments(HttpContext c, JsonObject b) =>
        List(c, Of(PB, Customer(c).Id), "id_customer_account=customer_account.id");

    // ---- shared work
    public static Reply Error(int status, string code, string message, string? field) => new(status,
        new JsonObject { ["errors"] = new JsonArray(new JsonObject { ["code"] = code, ["message"] = message, ["field"] = field }) }.ToJsonString());

    static Reply Ok(JsonNode n, int status = 200) => new(status, n.ToJsonString());

    static string P(HttpContext c, string name) => c.GetRouteValue(name)?.ToString() ?? "";

    Rec Customer(HttpContext c) => Find(CU, P(c, "cu"), "ID_CUSTOMER");

    Rec Under(HttpContext c, string kind, string field) => Find(kind, P(c, "id"), field, Customer(c).Id);

    // cust: null for any owner; otherwise the record must belong to that customer.
    Rec Find(string kind, string? id, string field, string? cust = null) =>
        all.Find(r => r.Kind == kind && r.Id == id && (cust == null || r.Cust == cust))
        ?? throw new Missing($"No {kind} has the id '{id}'.", field);

    IEnumerable<Rec> Of(string kind, string? cust) => all.Where(r => r.Kind == kind && (cust == null || r.Cust == cust));

    void Check(JsonObject j, string name, string kind)
    {
        if (Str(At(j, name + ".id")) is string id) Find(kind, id, name + ".id");
    }

    void Refs(JsonObject j)
    {
        Check(j, "customer", CU);
        Check(j, "funding_account", FA);
        Check(j, "customer_account", CA);
    }

    Rec Add(HttpContext c, string kind, string? cust, JsonObject j, string urlPrefix, string? status, bool confirmation = false)
    {
        Clean(j);
        string id = Guid.NewGuid().ToString("N");
        j["id"] = id;
        j["url"] = urlPrefix + id;
        if (j["status"] is null && status != null) j["status"] = status;
        if (kind == FA) j["account_type"] = AccountType(j);
        if (confirmation) j["confirmation_number"] = Random.Shared.NextInt64(1_000_000_000, 10_000_000_000).ToString();
        j["audit_info"] = new JsonObject { ["create_audit"] = Audit(c), ["update_audit"] = Audit(c) };
        var r = new Rec { Kind = kind, Id = id, Cust = cust, J = j };
        all.Add(r);
        return r;
    }

    // Merges the given top-level fields (nested objects one level deep); id, url and audit stay.
    void Update(HttpContext c, Rec r, JsonObject b)
    {
        Refs(b);
        foreach (var (k, v) in b.ToList())
        {
            if (v is null || k is "id" or "url" or "audit_info") continue;
            if (v is JsonObject o && r.J[k] is JsonObject into)
                foreach (var (k2, v2) in o.ToList()) into[k2] = v2?.DeepClone();
            else r.J[k] = v.DeepClone();
        }
        if (r.Cust != null && r.J["customer"] is JsonObject co) co["id"] = r.Cust;
        Touch(c, r);
    }

    Reply Delete(HttpContext c, Rec r)
    {
        r.J["deleted"] = "true";
        r.J["status"] = "deleted";
        Touch(c, r);
        return Ok(new JsonObject { ["id"] = r.Id, ["url"] = r.J["url"]?.DeepClone(), ["deleted"] = "true", ["status"] = "deleted" });
    }

    static void Touch(HttpContext c, Rec r)
    {
        if (r.J["audit_info"] is JsonObject a) a["update_audit"] = Audit(c);
    }

    static JsonObject Audit(HttpContext c)
    {
        var a = new JsonObject();
        foreach (var h in new[] { "channel", "requestor_type", "requestor", "timestamp" })
            if (c.Request.Headers.TryGetValue(h, out var v)) a[h] = v.ToString();
        return a;
    }

    static void SetRef(JsonObject j, string name, string id)
    {
        if (j[name] is JsonObject o) o["id"] = id;
        else j[name] = new JsonObject { ["id"] = id };
    }

    static JsonObject Clean(JsonObject j)
    {
        foreach (var k in j.Where(p => p.Value is null).Select(p => p.Key).ToList()) j.Remove(k);
        return j;
    }

    JsonNode View(Rec r)
    {
        var j = r.J.DeepClone().AsObject();
        if (r.Kind == CU)
            j["customer_accounts"] = new JsonObject { ["list"] = new JsonArray(Of(CA, r.Id).Select(a => a.J.DeepClone()).ToArray()) };
        return j;
    }

    static JsonNode? At(JsonObject j, string path)
    {
        JsonNode? n = j;
        foreach (var p in path.Split('.')) n = (n as JsonObject)?[p];
        return n;
    }

    static string? Str(JsonNode? n) =>
        n is JsonValue v ? (v.TryGetValue<string>(out var s) ? s : v.ToJsonString()) : null;

    // A first call filters and keeps the result set under a new query_id; a call with that
    // query_id pages through the same set (from_index..to_index, inclusive).
    Reply List(HttpContext c, IEnumerable<Rec> source, params string[] filters)
    {
        var q = c.Request.Query;
        string path = c.Request.Path.ToString(), qid = q["query_id"].ToString();
        int size = int.TryParse(q["page_size"].ToString(), out var n) && n > 0 ? n : 25, from = 0, to;
        List<Rec> items;
        if (qid != "")
        {
            if (!queries.TryGetValue(qid, out var saved) || saved.Path != path)
                throw new Missing($"No query has the id '{qid}'.", "query_id");
            items = saved.Items;
            from = int.TryParse(q["from_index"].ToString(), out var f) && f > 0 ? f : 0;
            to = int.TryParse(q["to_index"].ToString(), out var t) ? t : from + size - 1;
        }
        else
        {
            items = source.Where(r => !r.Hidden && filters.All(spec => Matches(r, q, spec))).ToList();
            qid = Guid.NewGuid().ToString("N");
            queries[qid] = (path, items);
            to = size - 1;
        }
        to = Math.Min(to, items.Count - 1);
        return Ok(new JsonObject
        {
            ["list"] = new JsonArray(items.Skip(from).Take(Math.Max(0, to - from + 1)).Select(View).ToArray()),
            ["total_results_count"] = items.Count.ToString(),
            ["has_more_results"] = to < items.Count - 1 ? "true" : "false",
            ["from_index"] = from.ToString(),
            ["to_index"] = to.ToString(),
            ["query_id"] = qid,
            ["url"] = path,
        });
    }

    // spec: "name" (query name = field name), "name=field.path", or "dates=field.path" (from_date/to_date).
    bool Matches(Rec r, IQueryCollection q, string spec)
    {
        var parts = spec.Split('=');
        string name = parts[0], path = parts[^1];
        if (name == "dates")
        {
            string from = q["from_date"].ToString(), to = q["to_date"].ToString(), d = Str(At(r.J, path)) ?? "";
            if (d.Length > 10) d = d[..10];
            return (from == "" || (d != "" && string.CompareOrdinal(d, from) >= 0)) && (to == "" || (d != "" && string.CompareOrdinal(d, to) <= 0));
        }
        var wanted = q[name].Where(v => !string.IsNullOrEmpty(v)).ToList();
        if (wanted.Count == 0) return true;
        if (path == "customer_accounts.account_number")
            return Of(CA, r.Id).Any(a => wanted.Contains(Str(a.J["account_number"])));
        return wanted.Contains(Str(At(r.J, path)));
    }
}

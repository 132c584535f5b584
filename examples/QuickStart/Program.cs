/*
 * Runs one pass against the payments service given on the command line. The customer is created
 * first because its id addresses every later step. Then come a funding account for that customer,
 * a payment drawn from that account, and a listing of the customer's payments, each step printing
 * an id and status.
 */
using System;
using Landefen.PaymentsApi.Client.Wrappers;

// dotnet run --project examples/QuickStart -- <base url> <api key> <secret>
// Creates a customer, adds a funding account, pays from it and lists the customer's payments.
string url = args[0];
// The secret is passed positionally and the key by name, the reverse of their order on the command
// line. With fewer than three arguments, this indexing throws before any request is sent.
var context = new InvocationContext(args[2], apiKey: args[1]);

Customer customer = new Customer()
    .WithDetails("Ada", "Lovelace", null, "1815-12-10", null, null, null)
    .WithContactInfo("ada@example.com", null, null, null)
    .Create(context, null, url);
Console.WriteLine($"customer        {customer.GetId()} {customer.GetStatus()}");

FundingAccount account = new FundingAccount()
    .ForCustomer(customer.GetId())
    .WithDetails("Ada Lovelace", "household", "123456789", "checking", "021000021", null, null, "person")
    .Create(context, null, url);
Console.WriteLine($"funding account {account.GetId()} {account.GetStatus()}");

Payment payment = new Payment()
    .ForCustomer(customer.GetId())
    .FromAccount(account)
    .WithDetails("other", "25.00", DateTime.UtcNow.ToString("yyyy-MM-dd"), null, null)
    .Create(context, null, url);
Console.WriteLine($"payment         {payment.GetId()} {payment.GetStatus()}");

Payments payments = new Payments().ForCustomer(customer.GetId()).Get(context, null, url);
foreach (Payment listed in payments.GetList())
    Console.WriteLine($"listed payment  {listed.GetId()} {listed.GetStatus()}");

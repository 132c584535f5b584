// Stands in for the payments service, which these machines cannot reach.
// Run: dotnet run --project stubs/PaymentsApiServer -- --urls http://127.0.0.1:5080 --ApiKey KEY --ApiSecret SECRET
PaymentsApiServer.PaymentsApiServerApp.Create(args).Run();

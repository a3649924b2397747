// Stands in for the app's mobile REST API server and its OIDC sign-in server, which cannot be had
// here: one ASP.NET Core process on loopback. The mobile API answers at the root (/api/...,
// /Platform/...), the sign-in under /identity, test-only routes under /admin.
//   dotnet run --project stubs/IxroTra.MobileApi -- --urls http://127.0.0.1:9190
// Tests can run it in their own process: MobileApiHost.Build(args) then StartAsync, and read the
// address from MobileApiHost.Address (with --urls http://127.0.0.1:0 a free port is taken).
// Options (command line --Name value, or environment IXROTRA_MOBILEAPI_Name):
//   Seed        the data file to start from (default: seed.json beside the program)
//   Data        a JSON file the data is kept in across restarts (default: none, memory only)
//   AccessTokenLifetimeSeconds   lifetime of the access tokens issued (default 3600)
//   ParentProcessId   stop when this process ends (tests pass their own)
// Without --urls / ASPNETCORE_URLS it listens on http://127.0.0.1:9190.
using IxroTra.MobileApi;

await MobileApiHost.Build(args).RunAsync();

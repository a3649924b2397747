// Stands in for the app's mobile REST API server and its OIDC sign-in server, which cannot be had
// here: one ASP.NET Core process on loopback. The mobile API answers at the root (/api/...,
// /Platform/...), the sign-in under /identity, test-only routes under /admin.
//   dotnet run --project stubs/IxroTra.MobileApi -- --urls http://127.0.0.1:9190
// Options (command line --Name value, or environment IXROTRA_MOBILEAPI_Name):
//   Seed        the data file to start from (default: seed.json beside the program)
//   Data        a JSON file the data is kept in across restarts (default: none, memory only)
//   AccessTokenLifetimeSeconds   lifetime of the access tokens issued (default 3600)
// Without --urls / ASPNETCORE_URLS it listens on http://127.0.0.1:9190.
using IxroTra.MobileApi;
using IxroTra.MobileApi.Api;
using IxroTra.MobileApi.Identity;

var builder = WebApplication.CreateBuilder(args);
builder.Configuration.AddEnvironmentVariables("IXROTRA_MOBILEAPI_");
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
{
    builder.WebHost.UseUrls("http://127.0.0.1:9190");
}

var seed = builder.Configuration["Seed"];
if (string.IsNullOrEmpty(seed))
{
    seed = Path.Combine(AppContext.BaseDirectory, "seed.json");
}

builder.Services.AddSingleton(new Store(seed, builder.Configuration["Data"]));
builder.Services.AddSingleton(new TokenStore
{
    AccessTokenLifetimeSeconds = int.TryParse(builder.Configuration["AccessTokenLifetimeSeconds"], out var lifetime) ? lifetime : 3600
});
builder.Services.AddSingleton<Jwt>();

var app = builder.Build();
ApiContext.UseRegionPrefix(app);
ApiContext.UseChecks(app);
app.UseRouting();
IdentityEndpoints.Map(app);
MobileApiEndpoints.Map(app);
AdminEndpoints.Map(app);
app.Run();

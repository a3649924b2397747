// Stands in for the hosting of the mobile API and identity servers: builds the one ASP.NET Core
// application that serves both (see Program.cs for the options).
using IxroTra.MobileApi.Api;
using IxroTra.MobileApi.Identity;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace IxroTra.MobileApi;

public static class MobileApiHost
{
    public const string DefaultUrl = "http://127.0.0.1:9190";

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ContentRootPath = AppContext.BaseDirectory
        });
        builder.Configuration.AddEnvironmentVariables("IXROTRA_MOBILEAPI_");
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
        {
            builder.WebHost.UseUrls(DefaultUrl);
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
        // One line per request on the console: what the app asked for and what it got.
        var requests = app.Services.GetRequiredService<ILoggerFactory>().CreateLogger("IxroTra.MobileApi.Requests");
        app.Use(async (http, next) =>
        {
            await next();
            requests.LogInformation("{Method} {Path}{Query} -> {Status}", http.Request.Method, http.Request.Path, http.Request.QueryString, http.Response.StatusCode);
        });
        // A failure inside the stand-in answers 500 with the body RestApiService reads for it.
        app.Use(async (http, next) =>
        {
            try
            {
                await next();
            }
            catch (System.Text.Json.JsonException e) when (!http.Response.HasStarted)
            {
                http.Response.Clear();
                await ApiContext.Error(StatusCodes.Status400BadRequest, "The body is not valid JSON: " + e.Message).ExecuteAsync(http);
            }
            catch (Exception e) when (!http.Response.HasStarted)
            {
                http.Response.Clear();
                await Results.Json(new { message = e.Message, traceId = http.TraceIdentifier }, statusCode: StatusCodes.Status500InternalServerError).ExecuteAsync(http);
            }
        });
        ApiContext.UseRegionPrefix(app);
        ApiContext.UseChecks(app);
        app.UseRouting();
        IdentityEndpoints.Map(app);
        MobileApiEndpoints.Map(app);
        AdminEndpoints.Map(app);

        // With --ParentProcessId N (tests give their own), the stand-in stops when that process
        // ends, even if it ends without stopping the stand-in.
        if (int.TryParse(app.Configuration["ParentProcessId"], out var parentId))
        {
            app.Lifetime.ApplicationStarted.Register(() => _ = Task.Run(async () =>
            {
                try
                {
                    await System.Diagnostics.Process.GetProcessById(parentId).WaitForExitAsync();
                }
                catch (ArgumentException)
                {
                    // Already gone.
                }

                app.Lifetime.StopApplication();
            }));
        }

        return app;
    }

    /// <summary>
    /// The address the started application listens on (the first one), e.g. "http://127.0.0.1:9190".
    /// </summary>
    public static string Address(WebApplication app) =>
        app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()?.Addresses.FirstOrDefault();
}

// Test-only routes of the stand-in (no counterpart in the product): they let a test look at what
// the app pushed, change a record "on the server", connect the payment account or complete a
// payment, hold the answers of a route until released, and expire or revoke the tokens issued.
// Answered on loopback only. Also the page a payment link opens, which takes no payment.
using System.Collections.Concurrent;
using System.Net;
using System.Text.Json.Nodes;
using IxroTra.MobileApi.Identity;

namespace IxroTra.MobileApi.Api;

public static class AdminEndpoints
{
    public static void Map(WebApplication app)
    {
        var admin = app.MapGroup("/admin").AddEndpointFilter(async (context, next) =>
        {
            var remote = context.HttpContext.Connection.RemoteIpAddress;
            return remote == null || IPAddress.IsLoopback(remote)
                ? await next(context)
                : ApiContext.Error(StatusCodes.Status403Forbidden, "Admin routes answer on loopback only.");
        });

        // A held route (the last segment of its path, "sites") answers once the test releases it,
        // so that two pulls of the app can be made to run together.
        var held = new ConcurrentDictionary<string, TaskCompletionSource>(StringComparer.OrdinalIgnoreCase);
        app.Use(async (http, next) =>
        {
            if (!http.Request.Path.StartsWithSegments("/admin") && held.TryGetValue(http.Request.Path.Value!.Split('/')[^1], out var release))
            {
                await release.Task;
            }

            await next();
        });
        admin.MapPost("/hold/{route}", (string route) =>
        {
            held.TryAdd(route, new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously));
            return Results.Ok();
        });
        admin.MapPost("/release/{route}", (string route) =>
        {
            if (held.TryRemove(route, out var release)) release.SetResult();
            return Results.Ok();
        });

        admin.MapPost("/reset", (Store store, TokenStore tokens) =>
        {
            lock (store.Sync)
            {
                store.Reset();
            }

            return Results.Ok();
        });

        admin.MapGet("/data/{list}", (HttpRequest request, Store store, string list) =>
        {
            lock (store.Sync)
            {
                return MobileApiEndpoints.Json(store.Data(Enterprise(request, store))[list]?.DeepClone() ?? new JsonArray());
            }
        });

        admin.MapGet("/data/{list}/{id}", (HttpRequest request, Store store, string list, string id) =>
        {
            lock (store.Sync)
            {
                var record = Store.FindById(store.List(Enterprise(request, store), list), id);
                return record == null ? Results.NotFound() : MobileApiEndpoints.Json(Store.Clone(record));
            }
        });

        // A stored file (a document's or form's) as its base64 text.
        admin.MapGet("/files/{id}", (Store store, string id) =>
        {
            lock (store.Sync)
            {
                return Store.Str(store.Root["files"] as JsonObject, id) is { } file ? MobileApiEndpoints.Json(JsonValue.Create(file)) : Results.NotFound();
            }
        });

        // Replaces a whole list (reference data) with the posted array.
        admin.MapPut("/data/{list}", async (HttpRequest request, Store store, string list) =>
        {
            if (await MobileApiEndpoints.ReadBody(request) is not JsonArray items)
            {
                return Results.BadRequest("A JSON array is expected.");
            }

            lock (store.Sync)
            {
                store.Data(Enterprise(request, store))[list] = items;
                store.Save();
            }

            return Results.Ok();
        });

        // A change made on the server: the posted fields go over the stored record (or make a new
        // one) and its lastModified moves to now, so the next pull hands it to the app.
        admin.MapPut("/data/{list}/{id}", async (HttpRequest request, Store store, string list, string id) =>
        {
            if (await MobileApiEndpoints.ReadBody(request) is not JsonObject changes)
            {
                return Results.BadRequest("A JSON object is expected.");
            }

            lock (store.Sync)
            {
                var items = store.List(Enterprise(request, store), list);
                var record = Store.FindById(items, id);
                if (record == null)
                {
                    items.Add(record = new JsonObject { ["id"] = id });
                }

                foreach (var (name, value) in changes)
                {
                    record[name] = value?.DeepClone();
                }

                record["lastModified"] = Store.Now();
                store.Save();
                return MobileApiEndpoints.Json(Store.Clone(record));
            }
        });

        admin.MapDelete("/data/{list}/{id}", (HttpRequest request, Store store, string list, string id) =>
        {
            lock (store.Sync)
            {
                var record = Store.FindById(store.List(Enterprise(request, store), list), id);
                if (record == null)
                {
                    return Results.NotFound();
                }

                record["deleted"] = true;
                record["lastModified"] = Store.Now();
                store.Save();
                return Results.Ok();
            }
        });

        admin.MapPut("/accountStatus", async (HttpRequest request, Store store) =>
        {
            if (await MobileApiEndpoints.ReadBody(request) is not JsonObject changes)
            {
                return Results.BadRequest("A JSON object is expected.");
            }

            lock (store.Sync)
            {
                var status = Billing.AccountStatus(store, Enterprise(request, store));
                foreach (var (name, value) in changes)
                {
                    status[name] = value?.DeepClone();
                }

                store.Save();
                return MobileApiEndpoints.Json(status.DeepClone());
            }
        });

        admin.MapPost("/payments/{transactionId}/complete", (HttpRequest request, Store store, string transactionId) =>
        {
            lock (store.Sync)
            {
                var payment = Billing.FindPayment(store, Enterprise(request, store), transactionId);
                if (payment == null)
                {
                    return Results.NotFound();
                }

                payment["paymentStatus"] = "PAYMENT_COMPLETED";
                payment["woStatusUpdated"] = "Y";
                payment["lastModified"] = Store.Now();
                store.Save();
                return MobileApiEndpoints.Json(Store.Clone(payment));
            }
        });

        admin.MapPost("/tokens/expire", (TokenStore tokens) => Results.Ok(new { expired = tokens.ExpireAccessTokens() }));
        admin.MapPost("/tokens/revoke", (TokenStore tokens) => Results.Ok(new { revoked = tokens.RevokeAll() }));

        app.MapGet("/pay/{transactionId}", (Store store, string transactionId) =>
        {
            lock (store.Sync)
            {
                var payment = store.Enterprises.OfType<JsonObject>()
                    .Select(e => Billing.FindPayment(store, (int)Store.Dec(e, "id"), transactionId))
                    .FirstOrDefault(p => p != null);
                return payment == null
                    ? Results.NotFound()
                    : Results.Text($"Payment {transactionId}: {Store.Str(payment, "paymentStatus")}. This stand-in takes no payments.");
            }
        });
    }

    /// <summary>
    /// ?enterpriseId=N, else the first enterprise of the data.
    /// </summary>
    private static int Enterprise(HttpRequest request, Store store) =>
        int.TryParse(request.Query["enterpriseId"], out var id)
            ? id
            : store.Enterprises.OfType<JsonObject>().Select(e => (int)Store.Dec(e, "id")).FirstOrDefault();
}

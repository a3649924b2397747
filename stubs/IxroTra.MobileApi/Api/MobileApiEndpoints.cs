// Stands in for the product's mobile REST API (the data centre's MobileHost): the routes the sync
// processors of IxroTra.Commons call through RestApiService / RequestUriBuilder - reference
// GETs, the "/sync" and "/history" batch pulls (POST of ids, lastModified and paging in the
// query), the pushes (POST lists, PUT / PATCH of documents) and file GETs as base64. Answers
// are the DTO JSON of EvveRelDTO (camelCase), taken from and written to the Store.
using System.Globalization;
using System.Text.Json.Nodes;

namespace IxroTra.MobileApi.Api;

public static class MobileApiEndpoints
{
    /// <summary>
    /// Work order children: route → list name. Each record carries workOrderId.
    /// </summary>
    private static readonly Dictionary<string, string> Children = new()
    {
        ["labors"] = "labors",
        ["notes"] = "notes",
        ["documents"] = "documents",
        ["materials"] = "materials",
        ["purchaseOrders"] = "purchaseOrders",
        ["otherCharges"] = "otherCharges",
        ["tasks"] = "tasks",
        ["customItems"] = "customItems",
    };

    /// <summary>
    /// Reference lists read whole (with lastModified honoured where the records carry one):
    /// route → list name.
    /// </summary>
    private static readonly Dictionary<string, string> ReferenceLists = new()
    {
        ["technicians"] = "technicians",
        ["laborBilling"] = "billingCodes",
        ["companyEquipmentItems"] = "companyEquipmentItems",
        ["customers"] = "customers",
        ["customItemTemplates"] = "customItemTemplates",
        ["materialMarkups"] = "materialMarkups",
        ["otherChargeItems"] = "otherChargeItems",
        ["payPeriod"] = "payPeriods",
        ["payTypes"] = "payTypes",
        ["vendors"] = "vendors",
        ["warehouses"] = "warehouses",
        ["workOrderStatus"] = "statuses",
        ["taskItems"] = "taskItems",
        ["workOrders/types"] = "workOrderTypes",
        ["siteEquipment/types"] = "siteEquipmentTypes",
        ["siteEquipment/makeModel"] = "siteEquipmentMakes",
    };

    public static void Map(WebApplication app)
    {
        app.MapGet("/Platform/EnterpriseMgmt/1.0/odata/Enterprises", (HttpContext http, Store store) =>
        {
            var ctx = ApiContext.Of(http);
            var select = http.Request.Query["$select"].ToString()
                .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            lock (store.Sync)
            {
                var ids = ApiContext.EnterpriseIds(ctx.User);
                var result = new JsonArray();
                foreach (var enterprise in store.Enterprises.OfType<JsonObject>()
                             .Where(e => ids.Contains((int)Store.Dec(e, "id"))))
                {
                    var copy = new JsonObject();
                    foreach (var (name, value) in enterprise)
                    {
                        if (select.Length == 0 || select.Any(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase)))
                        {
                            copy[name] = value?.DeepClone();
                        }
                    }

                    result.Add(copy);
                }

                return Json(result);
            }
        });

        var api = app.MapGroup("/api");

        api.MapGet("/version", (Store store) =>
        {
            lock (store.Sync)
            {
                return Json(store.Root["version"]?.DeepClone() ?? new JsonObject { ["version"] = "2.6.0" });
            }
        });

        api.MapGet("/profile", (HttpContext http, Store store) =>
        {
            lock (store.Sync)
            {
                var profile = ApiContext.Of(http).User["profile"];
                return profile == null ? ApiContext.Error(StatusCodes.Status404NotFound, "The user has no profile.") : Json(profile.DeepClone());
            }
        });

        foreach (var (route, list) in ReferenceLists)
        {
            api.MapGet("/" + route, (HttpContext http, Store store) =>
            {
                var since = Store.ParseDate(http.Request.Query["lastModified"]);
                lock (store.Sync)
                {
                    var items = store.List(ApiContext.Of(http).EnterpriseId, list).OfType<JsonObject>()
                        .Where(o => Store.ChangedSince(o, since));
                    return Json(Copy(items));
                }
            });
        }

        api.MapGet("/warehouses/{code}/items", (HttpContext http, Store store, string code) =>
        {
            lock (store.Sync)
            {
                var items = store.List(ApiContext.Of(http).EnterpriseId, "warehouseItems").OfType<JsonObject>()
                    .Where(i => string.Equals(Store.Str(i, "warehouseCode"), code, StringComparison.OrdinalIgnoreCase));
                return Json(Copy(items));
            }
        });

        api.MapGet("/sites", (HttpContext http, Store store) =>
        {
            var q = http.Request.Query;
            var since = Store.ParseDate(q["lastModified"]);
            lock (store.Sync)
            {
                var items = store.List(ApiContext.Of(http).EnterpriseId, "sites").OfType<JsonObject>()
                    .Where(o => Store.ChangedSince(o, since));
                return Json(Copy(Page(items, q["pageNumber"], q["pageSize"])));
            }
        });

        api.MapGet("/preTimeCard/labors/nonWorkOrder", (HttpContext http, Store store) =>
        {
            var ctx = ApiContext.Of(http);
            var (start, end) = Period(http.Request);
            lock (store.Sync)
            {
                var items = store.List(ctx.EnterpriseId, "preTimeCards").OfType<JsonObject>()
                    .Where(p => Store.SameId(Store.Str(p, "technicianCode"), ctx.TechnicianCode) && InPeriod(Store.Str(p, "workDate"), start, end));
                return Json(Copy(items));
            }
        });

        // Batch pulls of work orders: those assigned to the technician and those asked for by id.
        api.MapPost("/workOrders/sync", async (HttpContext http, Store store) =>
        {
            var ctx = ApiContext.Of(http);
            var ids = await Ids(http.Request);
            var since = Store.ParseDate(http.Request.Query["lastModified"]);
            lock (store.Sync)
            {
                var workOrders = store.List(ctx.EnterpriseId, "workOrders").OfType<JsonObject>().ToList();
                // A work order counts as changed when one of its records did, so that the app,
                // which pulls the records of the work orders it gets back, picks the change up.
                var changedChildren = Children.Values.Distinct()
                    .SelectMany(list => store.List(ctx.EnterpriseId, list).OfType<JsonObject>())
                    .Where(c => since != null && Store.ChangedSince(c, since))
                    .Select(c => Store.Str(c, "workOrderId")).ToList();
                var changedPayments = store.List(ctx.EnterpriseId, "payments").OfType<JsonObject>()
                    .Where(p => since != null && Store.ChangedSince(p, since))
                    .Select(p => (Store.Str(p, "companyCode"), Store.Str(p, "workOrderCode"))).ToHashSet();
                var result = new JsonArray();
                foreach (var workOrder in workOrders.Where(w =>
                             (IsAssigned(w, ctx.TechnicianCode) || ids.Any(id => Store.SameId(id, Store.Str(w, "id")))) &&
                             (Store.ChangedSince(w, since) ||
                              changedChildren.Any(id => Store.SameId(id, Store.Str(w, "id"))) ||
                              changedPayments.Contains((Store.Str(w, "companyCode"), Store.Str(w, "workOrderCode"))))))
                {
                    result.Add(Out(workOrder));
                }

                foreach (var id in ids.Where(id => !workOrders.Any(w => Store.SameId(id, Store.Str(w, "id")))))
                {
                    result.Add(new JsonObject { ["id"] = id, ["syncErrorCode"] = StatusCodes.Status410Gone, ["syncErrorMessage"] = "Work order not found" });
                }

                return Json(result);
            }
        });

        // History: the other work orders of the job sites of the work orders asked for.
        api.MapPost("/workOrders/history", async (HttpContext http, Store store) =>
        {
            var ctx = ApiContext.Of(http);
            var ids = await Ids(http.Request);
            var since = Store.ParseDate(http.Request.Query["lastModified"]);
            lock (store.Sync)
            {
                var workOrders = store.List(ctx.EnterpriseId, "workOrders").OfType<JsonObject>().ToList();
                var asked = workOrders.Where(w => ids.Any(id => Store.SameId(id, Store.Str(w, "id")))).ToList();
                var sites = asked.Select(w => Store.Str(w, "jobSiteId")).Where(s => !string.IsNullOrEmpty(s)).ToHashSet();
                var history = workOrders.Where(w => !asked.Contains(w) && sites.Contains(Store.Str(w, "jobSiteId")) && Store.ChangedSince(w, since));
                return Json(Copy(history));
            }
        });

        foreach (var (route, list) in Children)
        {
            api.MapPost($"/{route}/sync", async (HttpContext http, Store store) => await PullChildren(http, store, list));
            api.MapPost($"/{route}/history", async (HttpContext http, Store store) => await PullChildren(http, store, list));
        }

        api.MapPost("/payments/sync", async (HttpContext http, Store store) =>
        {
            var ctx = ApiContext.Of(http);
            var ids = await Ids(http.Request);
            var since = Store.ParseDate(http.Request.Query["lastModified"]);
            lock (store.Sync)
            {
                var codes = store.List(ctx.EnterpriseId, "workOrders").OfType<JsonObject>()
                    .Where(w => ids.Any(id => Store.SameId(id, Store.Str(w, "id"))))
                    .Select(w => (Store.Str(w, "companyCode"), Store.Str(w, "workOrderCode"))).ToHashSet();
                var payments = store.List(ctx.EnterpriseId, "payments").OfType<JsonObject>()
                    .Where(p => codes.Contains((Store.Str(p, "companyCode"), Store.Str(p, "workOrderCode"))) && Store.ChangedSince(p, since));
                return Json(Copy(payments));
            }
        });

        // Site-scoped pulls: the body lists site codes.
        api.MapPost("/siteEquipment/sync", async (HttpContext http, Store store) => await PullBySite(http, store, "siteEquipment", true));
        api.MapPost("/forms/sync", async (HttpContext http, Store store) => await PullBySite(http, store, "forms", true));
        api.MapPost("/serviceContracts", async (HttpContext http, Store store) => await PullBySite(http, store, "serviceContracts", false));
        api.MapPost("/siteContacts/sync", async (HttpContext http, Store store) => await PullBySite(http, store, "siteContacts", false));

        api.MapPost("/jobPhaseCostType", async (HttpContext http, Store store) =>
        {
            var jobCodes = await Ids(http.Request);
            lock (store.Sync)
            {
                var phases = store.Data(ApiContext.Of(http).EnterpriseId)["phases"] as JsonObject ?? new JsonObject();
                var result = new JsonObject();
                foreach (var code in jobCodes.Distinct())
                {
                    result[code] = phases[code]?.DeepClone() ?? new JsonArray();
                }

                return Json(result);
            }
        });

        // Pushes of lists: each record comes back with its SyncErrorCode.
        foreach (var (route, list) in Children.Where(c => c.Key != "documents"))
        {
            api.MapPost("/" + route, async (HttpContext http, Store store) => await Push(http, store, list));
        }

        api.MapPost("/workOrders", async (HttpContext http, Store store) => await PushWorkOrders(http, store));
        api.MapPost("/siteEquipment", async (HttpContext http, Store store) => await Push(http, store, "siteEquipment"));
        api.MapMethods("/documents", new[] { "PATCH" }, async (HttpContext http, Store store) => await Push(http, store, "documents"));
        api.MapPut("/documents", async (HttpContext http, Store store) => await UploadDocument(http, store));

        api.MapGet("/documents/{id}", (HttpContext http, Store store, string id) => File(http, store, id, "documents"));
        api.MapGet("/forms/{id}", (HttpContext http, Store store, string id) => File(http, store, id, "forms"));

        Billing.Map(api);
    }

    public static IResult Json(JsonNode node) => Results.Text(node.ToJsonString(), "application/json");

    private static JsonArray Copy(IEnumerable<JsonObject> items) => new(items.Select(i => (JsonNode)Out(i)).ToArray());

    /// <summary>
    /// A record as it is pulled. One marked "locked" (a test marks it so through /admin) is being
    /// changed on the server and comes back as a conflict: its ids and SyncErrorCode 409, which
    /// the app retries.
    /// </summary>
    private static JsonObject Out(JsonObject record)
    {
        if (!Store.Bool(record, "locked"))
        {
            return Store.Clone(record);
        }

        var conflict = new JsonObject { ["id"] = Store.Str(record, "id"), ["syncErrorCode"] = StatusCodes.Status409Conflict, ["syncErrorMessage"] = Locked };
        if (record["workOrderId"] != null)
        {
            conflict["workOrderId"] = Store.Str(record, "workOrderId");
        }

        return conflict;
    }

    private const string Locked = "The record is being changed on the server; try again";

    private static IEnumerable<JsonObject> Page(IEnumerable<JsonObject> items, string pageNumber, string pageSize)
    {
        if (!int.TryParse(pageNumber, out var number) || !int.TryParse(pageSize, out var size) || number < 1 || size < 1)
        {
            return items;
        }

        return items.Skip((number - 1) * size).Take(size);
    }

    /// <summary>
    /// The JSON array of ids the app posts (an empty list when there is no body).
    /// </summary>
    public static async Task<List<string>> Ids(HttpRequest request)
    {
        var body = await ReadBody(request);
        return (body as JsonArray)?.Select(n => n is JsonValue v ? (v.TryGetValue<string>(out var s) ? s : v.ToJsonString()) : null)
            .Where(s => !string.IsNullOrEmpty(s)).ToList() ?? new List<string>();
    }

    public static async Task<JsonNode> ReadBody(HttpRequest request)
    {
        using var reader = new StreamReader(request.Body);
        var text = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
    }

    public static bool IsAssigned(JsonObject workOrder, string technicianCode) =>
        !string.IsNullOrEmpty(technicianCode) &&
        (workOrder["assignments"] as JsonArray)?.OfType<JsonObject>().Any(a =>
            !Store.Bool(a, "deleted") && Store.SameId(Store.Str(a["technician"] as JsonObject, "technicianCode"), technicianCode)) == true;

    private static (DateTime? Start, DateTime? End) Period(HttpRequest request) =>
        (Store.ParseDate(request.Query["tkStartDate"]), Store.ParseDate(request.Query["tkEndDate"]));

    private static bool InPeriod(string date, DateTime? start, DateTime? end)
    {
        var value = Store.ParseDate(date);
        return value != null && (start == null || value >= start) && (end == null || value <= end);
    }

    private static async Task<IResult> PullChildren(HttpContext http, Store store, string list)
    {
        var ctx = ApiContext.Of(http);
        var ids = await Ids(http.Request);
        var q = http.Request.Query;
        var since = Store.ParseDate(q["lastModified"]);
        lock (store.Sync)
        {
            var items = store.List(ctx.EnterpriseId, list).OfType<JsonObject>();
            if (list == "labors" && (q.ContainsKey("tkStartDate") || q.ContainsKey("tkEndDate")))
            {
                // Timekeeping: the technician's own labor of a pay period, whatever the work order.
                var (start, end) = Period(http.Request);
                items = items.Where(l => !Store.Bool(l, "deleted") &&
                                         Store.SameId(Store.Str(l["technician"] as JsonObject, "technicianCode"), ctx.TechnicianCode) &&
                                         InPeriod(Store.Str(l, "workDate"), start, end));
            }
            else
            {
                items = items.Where(c => ids.Any(id => Store.SameId(id, Store.Str(c, "workOrderId"))) && Store.ChangedSince(c, since));
            }

            return Json(Copy(Page(items, q["pageNumber"], q["pageSize"])));
        }
    }

    private static async Task<IResult> PullBySite(HttpContext http, Store store, string list, bool honourLastModified)
    {
        var sites = await Ids(http.Request);
        var q = http.Request.Query;
        var since = honourLastModified ? Store.ParseDate(q["lastModified"]) : null;
        lock (store.Sync)
        {
            var items = store.List(ApiContext.Of(http).EnterpriseId, list).OfType<JsonObject>()
                .Where(o => sites.Any(s => string.Equals(s, Store.Str(o, "siteCode"), StringComparison.OrdinalIgnoreCase)) && Store.ChangedSince(o, since));
            return Json(Copy(Page(items, q["pageNumber"], q["pageSize"])));
        }
    }

    /// <summary>
    /// How a pushed record is found again: by id, or, for custom items (which have none), by
    /// work order and field number.
    /// </summary>
    private static JsonObject FindStored(JsonArray stored, string list, JsonObject item)
    {
        if (list == "customItems")
        {
            return stored.OfType<JsonObject>().FirstOrDefault(c =>
                Store.SameId(Store.Str(c, "workOrderId"), Store.Str(item, "workOrderId")) &&
                Store.Str(c, "userDefinedNumber") == Store.Str(item, "userDefinedNumber"));
        }

        return Store.FindById(stored, Store.Str(item, "id"));
    }

    private static JsonObject Rejected(JsonObject item, int code, string message)
    {
        var copy = Store.Clone(item);
        copy["syncErrorCode"] = code;
        copy["syncErrorMessage"] = message;
        return copy;
    }

    /// <summary>
    /// Pushed values replace stored ones; a null pushed over a stored value keeps the stored one.
    /// </summary>
    private static JsonObject Merge(JsonObject stored, JsonObject pushed)
    {
        var merged = stored == null ? new JsonObject() : Store.Clone(stored);
        foreach (var (name, value) in pushed)
        {
            if (value != null || merged[name] == null)
            {
                merged[name] = value?.DeepClone();
            }
        }

        return merged;
    }

    /// <summary>
    /// The device sends the time of its edit as lastModified; a stored record changed later than
    /// that was edited from a stale copy. Without a time nothing is compared.
    /// </summary>
    private static bool ChangedAfter(JsonObject stored, JsonObject pushed)
    {
        var edited = Store.ParseDate(Store.Str(pushed, "lastModified"));
        var changed = Store.ParseDate(Store.Str(stored, "lastModified"));
        return edited != null && changed != null && changed > edited;
    }

    private static void Replace(JsonArray list, JsonObject stored, JsonObject merged)
    {
        if (stored != null)
        {
            list[list.IndexOf(stored)] = merged;
        }
        else
        {
            list.Add(merged);
        }
    }

    private static async Task<IResult> Push(HttpContext http, Store store, string list)
    {
        var ctx = ApiContext.Of(http);
        if (await ReadBody(http.Request) is not JsonArray body)
        {
            return ApiContext.Error(StatusCodes.Status400BadRequest, "A JSON list of records is expected.");
        }

        lock (store.Sync)
        {
            var stored = store.List(ctx.EnterpriseId, list);
            var workOrders = store.List(ctx.EnterpriseId, "workOrders");
            var result = new JsonArray();
            foreach (var item in body.OfType<JsonObject>())
            {
                result.Add(PushOne(ctx, store, stored, workOrders, list, item));
            }

            store.Save();
            return Json(result);
        }
    }

    private static JsonObject PushOne(ApiContext ctx, Store store, JsonArray stored, JsonArray workOrders, string list, JsonObject item)
    {
        var existing = FindStored(stored, list, item);
        if (list != "siteEquipment")
        {
            var workOrder = Store.FindById(workOrders, Store.Str(item, "workOrderId"));
            if (workOrder == null || Store.Bool(workOrder, "deleted"))
            {
                return Rejected(item, StatusCodes.Status410Gone, "Work order not found");
            }
        }

        if (Store.Bool(item, "deleted"))
        {
            if (existing != null)
            {
                // The record stays as deleted, so other devices learn of it on their next pull.
                existing["deleted"] = true;
                existing["lastModified"] = Store.Now();
                if (list == "documents")
                {
                    (store.Root["files"] as JsonObject)?.Remove(Store.Str(existing, "id"));
                }
            }

            return Rejected(item, StatusCodes.Status410Gone, "Deleted");
        }

        if (existing != null && Store.Bool(existing, "locked"))
        {
            return Rejected(item, StatusCodes.Status409Conflict, Locked);
        }

        if (existing != null && !Store.Bool(existing, "deleted"))
        {
            if (list == "labors")
            {
                var owner = Store.Str(existing["technician"] as JsonObject, "technicianCode");
                if (!string.IsNullOrEmpty(owner) && !Store.SameId(owner, ctx.TechnicianCode) && !ctx.HasAuthority("CanEditOtherTechs"))
                {
                    return Rejected(item, StatusCodes.Status400BadRequest, $"Technician {ctx.TechnicianCode} cannot edit labor for other techs");
                }
            }

            if (Store.Bool(existing, "billed") || Store.Bool(existing, "isBilled"))
            {
                return Rejected(item, StatusCodes.Status412PreconditionFailed, "The record has been billed and can no longer be changed");
            }

            if (ChangedAfter(existing, item))
            {
                return Rejected(item, StatusCodes.Status412PreconditionFailed, "The record changed on the server after this edit; pull it again");
            }
        }

        var merged = Merge(existing, item);
        merged["lastModified"] = Store.Now();
        merged["syncErrorCode"] = 0;
        merged["syncErrorMessage"] = null;
        Replace(stored, existing, merged);
        return Store.Clone(merged);
    }

    private static async Task<IResult> PushWorkOrders(HttpContext http, Store store)
    {
        var ctx = ApiContext.Of(http);
        if (await ReadBody(http.Request) is not JsonArray body)
        {
            return ApiContext.Error(StatusCodes.Status400BadRequest, "A JSON list of work orders is expected.");
        }

        lock (store.Sync)
        {
            var stored = store.List(ctx.EnterpriseId, "workOrders");
            var result = new JsonArray();
            foreach (var item in body.OfType<JsonObject>())
            {
                var existing = Store.FindById(stored, Store.Str(item, "id"));
                if (existing == null && !Store.Bool(item, "newWorkOrder"))
                {
                    result.Add(Rejected(item, StatusCodes.Status410Gone, "Work order not found"));
                    continue;
                }

                if (existing != null && Store.Bool(existing, "locked"))
                {
                    result.Add(Rejected(item, StatusCodes.Status409Conflict, Locked));
                    continue;
                }

                if (existing != null && (Store.Bool(existing, "complete") || Store.Bool(existing, "deleted")))
                {
                    result.Add(Rejected(item, StatusCodes.Status412PreconditionFailed, "The work order is closed on the server"));
                    continue;
                }

                if (existing != null && ChangedAfter(existing, item))
                {
                    result.Add(Rejected(item, StatusCodes.Status412PreconditionFailed, "The work order changed on the server after this edit; pull it again"));
                    continue;
                }

                var merged = Merge(existing, item);
                if (existing == null)
                {
                    if (string.IsNullOrEmpty(Store.Str(merged, "workOrderCode")))
                    {
                        merged["workOrderCode"] = NextWorkOrderCode(store, stored);
                    }

                    if (!IsAssigned(merged, ctx.TechnicianCode))
                    {
                        var assignments = Store.Array(merged, "assignments");
                        assignments.Add(new JsonObject
                        {
                            ["id"] = Guid.NewGuid().ToString(),
                            ["scheduledDateTime"] = Store.Now(),
                            ["technician"] = ctx.User["profile"]?["technician"]?.DeepClone(),
                            ["lastModified"] = Store.Now()
                        });
                    }
                }

                if (merged["status"] is JsonObject status && Store.Str(status, "statusFlag") is { } flag)
                {
                    merged["statusFlag"] = flag;
                }

                merged["newWorkOrder"] = false;
                merged["updatedStatus"] = false;
                merged["updatedCustomer"] = false;
                merged["lastModified"] = Store.Now();
                merged["syncErrorCode"] = 0;
                merged["syncErrorMessage"] = null;
                Replace(stored, existing, merged);
                result.Add(Store.Clone(merged));
            }

            store.Save();
            return Json(result);
        }
    }

    private static string NextWorkOrderCode(Store store, JsonArray workOrders)
    {
        var next = (int)Store.Dec(store.Root, "nextWorkOrderNumber");
        if (next <= 0)
        {
            next = 1 + workOrders.OfType<JsonObject>()
                .Select(w => int.TryParse(Store.Str(w, "workOrderCode"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0)
                .DefaultIfEmpty(0).Max();
        }

        store.Root["nextWorkOrderNumber"] = next + 1;
        return next.ToString(CultureInfo.InvariantCulture);
    }

    private const int MaxDocumentBytes = 10 * 1024 * 1024;

    private static async Task<IResult> UploadDocument(HttpContext http, Store store)
    {
        var ctx = ApiContext.Of(http);
        if (await ReadBody(http.Request) is not JsonObject upload)
        {
            return ApiContext.Error(StatusCodes.Status400BadRequest, "A document upload is expected.");
        }

        byte[] bytes;
        try
        {
            bytes = Convert.FromBase64String(Store.Str(upload, "file") ?? string.Empty);
        }
        catch (FormatException)
        {
            return ApiContext.Error(StatusCodes.Status400BadRequest, "The document file is not base64.");
        }

        if (bytes.Length > MaxDocumentBytes)
        {
            return ApiContext.Error(StatusCodes.Status413PayloadTooLarge, "Document size exceeded 10mb.");
        }

        lock (store.Sync)
        {
            var workOrder = Store.FindById(store.List(ctx.EnterpriseId, "workOrders"), Store.Str(upload, "workOrderId"));
            if (workOrder == null || Store.Bool(workOrder, "deleted"))
            {
                return ApiContext.Error(StatusCodes.Status410Gone, "Work order not found");
            }

            var documents = store.List(ctx.EnterpriseId, "documents");
            var existing = Store.FindById(documents, Store.Str(upload, "id"));
            var meta = Store.Clone(upload);
            meta.Remove("file");
            var merged = Merge(existing, meta);
            merged["lastModified"] = Store.Now();
            merged["syncErrorCode"] = 0;
            merged["syncErrorMessage"] = null;
            Replace(documents, existing, merged);
            if (store.Root["files"] is not JsonObject files)
            {
                store.Root["files"] = files = new JsonObject();
            }

            files[Store.Str(merged, "id")] = Convert.ToBase64String(bytes);
            store.Save();
            return Json(Store.Clone(merged));
        }
    }

    /// <summary>
    /// A stored file as base64 text (the body RestApiService decodes), found by the record's id or,
    /// for forms, by its document id.
    /// </summary>
    private static IResult File(HttpContext http, Store store, string id, string list)
    {
        lock (store.Sync)
        {
            var record = Store.FindById(store.List(ApiContext.Of(http).EnterpriseId, list), id);
            if (record == null || Store.Bool(record, "deleted"))
            {
                return ApiContext.Error(StatusCodes.Status404NotFound, $"No {list} record {id}.");
            }

            var files = store.Root["files"] as JsonObject;
            var content = Store.Str(files, Store.Str(record, "id")) ?? Store.Str(files, Store.Str(record, "documentId") ?? string.Empty);
            return content == null ? ApiContext.Error(StatusCodes.Status404NotFound, $"No file is stored for {id}.") : Results.Text(content, "text/plain");
        }
    }
}

// Stands in for the back office's billing and the payment service behind the mobile API: the
// billing header of a work order (its unbilled labor, company equipment, materials, other charges
// and tasks priced with the rates of the seed's "billing" settings), the customer signature that
// bills them, and the card payment service. The payment account is not connected and no payment
// is ever made here: only the test-only admin routes can connect the account or mark a payment
// as completed.
using System.Text.Json.Nodes;

namespace IxroTra.MobileApi.Api;

public static class Billing
{
    public static void Map(RouteGroupBuilder api)
    {
        api.MapGet("/workOrders/{id}/billing", (HttpContext http, Store store, string id) =>
        {
            lock (store.Sync)
            {
                var ctx = ApiContext.Of(http);
                var workOrder = Store.FindById(store.List(ctx.EnterpriseId, "workOrders"), id);
                return workOrder == null
                    ? ApiContext.Error(StatusCodes.Status404NotFound, $"Work order {id} not found")
                    : MobileApiEndpoints.Json(Header(store, ctx.EnterpriseId, Store.Str(workOrder, "id")));
            }
        });

        api.MapPost("/signature", async (HttpContext http, Store store) =>
        {
            var ctx = ApiContext.Of(http);
            if (await MobileApiEndpoints.ReadBody(http.Request) is not JsonObject signature)
            {
                return ApiContext.Error(StatusCodes.Status400BadRequest, "A signature is expected.");
            }

            lock (store.Sync)
            {
                // The work order is the one whose records the signature bills.
                var detailIds = (signature["signatureDetails"] as JsonArray)?.OfType<JsonObject>()
                    .Select(d => Store.Str(d, "id")).Where(i => i != null).ToList() ?? new List<string>();
                string workOrderId = null;
                foreach (var list in new[] { "labors", "materials", "otherCharges", "tasks" })
                {
                    foreach (var record in store.List(ctx.EnterpriseId, list).OfType<JsonObject>()
                                 .Where(r => detailIds.Any(d => Store.SameId(d, Store.Str(r, "id")))))
                    {
                        record[list == "tasks" ? "isBilled" : "billed"] = true;
                        record["lastModified"] = Store.Now();
                        workOrderId ??= Store.Str(record, "workOrderId");
                    }
                }

                if (workOrderId == null)
                {
                    return ApiContext.Error(StatusCodes.Status400BadRequest, "The signature bills no known record.");
                }

                var id = Guid.TryParse(Store.Str(signature, "signatureId"), out var given) ? given : Guid.NewGuid();
                var stored = Store.Clone(signature);
                stored["id"] = id.ToString();
                stored["workOrderId"] = workOrderId;
                stored["lastModified"] = Store.Now();
                store.List(ctx.EnterpriseId, "signatures").Add(stored);
                store.Save();
                return MobileApiEndpoints.Json(new JsonObject
                {
                    ["id"] = id.ToString(),
                    ["workOrderId"] = workOrderId,
                    ["message"] = $"Signature saved; {detailIds.Count} record(s) billed"
                });
            }
        });

        api.MapGet("/payments/accountStatus", (HttpContext http, Store store) =>
        {
            lock (store.Sync)
            {
                return MobileApiEndpoints.Json(AccountStatus(store, ApiContext.Of(http).EnterpriseId).DeepClone());
            }
        });

        api.MapPost("/payments/makePayment", async (HttpContext http, Store store) =>
        {
            var ctx = ApiContext.Of(http);
            if (await MobileApiEndpoints.ReadBody(http.Request) is not JsonObject detail)
            {
                return ApiContext.Error(StatusCodes.Status400BadRequest, "Payment details are expected.");
            }

            lock (store.Sync)
            {
                var account = AccountStatus(store, ctx.EnterpriseId);
                var workOrder = store.List(ctx.EnterpriseId, "workOrders").OfType<JsonObject>()
                    .FirstOrDefault(w => Store.Str(w, "workOrderCode") == Store.Str(detail, "workOrderCode"));
                var payment = new JsonObject
                {
                    ["id"] = Guid.NewGuid().ToString(),
                    ["companyCode"] = Store.Str(workOrder, "companyCode") ?? Store.Str(account, "companyCode"),
                    ["workOrderCode"] = Store.Str(detail, "workOrderCode"),
                    ["technicianCode"] = ctx.TechnicianCode,
                    ["currency"] = Store.Str(detail, "currency"),
                    ["netAmount"] = Store.Dec(detail, "amount"),
                    ["customerId"] = Store.Str(detail, "customerCode"),
                    ["woStatusUpdated"] = "N",
                    ["lastModified"] = Store.Now(),
                    ["syncErrorCode"] = 0
                };
                if (workOrder == null)
                {
                    payment["paymentStatus"] = "PAYMENT_FAILED";
                    payment["description"] = "Work order not found";
                    payment["syncErrorCode"] = StatusCodes.Status410Gone;
                    payment["syncErrorMessage"] = "Work order not found";
                    return MobileApiEndpoints.Json(payment);
                }

                if (!Store.Bool(account, "isPaymentEnabled"))
                {
                    // Not connected to a payment account: nothing is charged and nothing is kept.
                    payment["paymentStatus"] = "PAYMENT_FAILED";
                    payment["description"] = "The payment account is not connected";
                    payment["syncErrorCode"] = StatusCodes.Status402PaymentRequired;
                    payment["syncErrorMessage"] = "The payment account is not connected";
                    return MobileApiEndpoints.Json(payment);
                }

                var transactionId = "txn_" + Guid.NewGuid().ToString("N");
                payment["transactionId"] = transactionId;
                payment["paymentStatus"] = "PAYMENT_INITIATED";
                payment["description"] = $"Payment requested from {Store.Str(detail, "name")} <{Store.Str(detail, "email")}>";
                payment["paymentLink"] = $"{http.Request.Scheme}://{http.Request.Host}/pay/{transactionId}";
                store.List(ctx.EnterpriseId, "payments").Add(payment);
                store.Save();
                return MobileApiEndpoints.Json(Store.Clone(payment));
            }
        });

        api.MapGet("/payments/paymentStatus/{transactionId}", (HttpContext http, Store store, string transactionId) =>
        {
            lock (store.Sync)
            {
                var payment = FindPayment(store, ApiContext.Of(http).EnterpriseId, transactionId);
                return payment == null
                    ? ApiContext.Error(StatusCodes.Status404NotFound, $"No payment {transactionId}")
                    : MobileApiEndpoints.Json(Store.Clone(payment));
            }
        });
    }

    public static JsonObject FindPayment(Store store, int enterpriseId, string transactionId) =>
        store.List(enterpriseId, "payments").OfType<JsonObject>().FirstOrDefault(p => Store.Str(p, "transactionId") == transactionId);

    /// <summary>
    /// The enterprise's payment account: not connected unless a test connected it.
    /// </summary>
    public static JsonObject AccountStatus(Store store, int enterpriseId)
    {
        var data = store.Data(enterpriseId);
        if (data["accountStatus"] is not JsonObject status)
        {
            data["accountStatus"] = status = new JsonObject { ["isPaymentEnabled"] = false, ["isPaidStatusValid"] = false };
        }

        return status;
    }

    /// <summary>
    /// What the work order's unbilled records come to, one detail per record.
    /// </summary>
    public static JsonObject Header(Store store, int enterpriseId, string workOrderId)
    {
        var settings = store.Data(enterpriseId)["billing"] as JsonObject ?? new JsonObject();
        var details = new JsonArray();
        decimal taxable = 0m;

        IEnumerable<JsonObject> Unbilled(string list, string billedFlag) =>
            store.List(enterpriseId, list).OfType<JsonObject>().Where(r =>
                Store.SameId(Store.Str(r, "workOrderId"), workOrderId) && !Store.Bool(r, "deleted") && !Store.Bool(r, billedFlag));

        void Add(JsonObject record, string type, decimal amount) =>
            details.Add(new JsonObject { ["id"] = Store.Str(record, "id"), ["amount"] = Math.Round(amount, 2), ["type"] = type });

        foreach (var labor in Unbilled("labors", "billed"))
        {
            var hours = Store.Dec(labor, "hoursBilled") is var billed && billed != 0 ? billed : Store.Dec(labor, "hours");
            if (hours != 0)
            {
                Add(labor, "labor", hours * Rate(settings, "laborRates", Store.Str(labor, "laborBillingCode"), "defaultLaborRate"));
            }

            var equipmentHours = Store.Dec(labor, "companyEquipmentHours");
            if (equipmentHours != 0)
            {
                Add(labor, "companyEquipment", equipmentHours * Rate(settings, "equipmentRates", Store.Str(labor, "companyEquipmentItemCode"), "defaultEquipmentRate"));
            }
        }

        foreach (var material in Unbilled("materials", "billed"))
        {
            var amount = Store.Dec(material, "quantity") * Store.Dec(material, "unitPrice");
            Add(material, "material", amount);
            if (Store.Bool(material, "taxable"))
            {
                taxable += amount;
            }
        }

        foreach (var charge in Unbilled("otherCharges", "billed"))
        {
            Add(charge, "othercharge", Rate(settings, "otherChargeAmounts", Store.Str(charge["otherChargeItem"] as JsonObject, "otherCostItemCode"), "defaultOtherChargeAmount"));
        }

        foreach (var task in Unbilled("tasks", "isBilled"))
        {
            var total = Store.Dec(task, "totalPrice");
            Add(task, "task", total != 0 ? total : Store.Dec(task, "sellPrice") * Store.Dec(task, "quantity"));
        }

        var taxes = new JsonArray();
        var taxRate = Store.Dec(settings, "materialTaxRate");
        if (taxable != 0 && taxRate != 0)
        {
            taxes.Add(new JsonObject { ["amount"] = Math.Round(taxable * taxRate, 2), ["description"] = "Sales tax", ["type"] = "material" });
        }

        return new JsonObject { ["workOrderId"] = workOrderId, ["taxes"] = taxes, ["billingDetails"] = details };
    }

    private static decimal Rate(JsonObject settings, string table, string code, string fallback) =>
        code != null && settings[table] is JsonObject rates && rates[code] != null ? Store.Dec(rates, code) : Store.Dec(settings, fallback);
}

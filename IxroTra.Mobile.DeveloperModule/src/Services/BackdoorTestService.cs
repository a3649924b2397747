/*
 * Deserializes a JSON request and, for a reset change type, deletes the local note, customer,
 * site, technician, labor, work order item and assignment rows and stamps every sync record with
 * the current UTC time. Other change types change nothing but still report success. The database
 * context is resolved from the Unity container for each reset and disposed when it finishes.
 * GetDataPayload turns the request's type name and payload text into a typed object.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces.Database;
using IxroTra.Mobile.Database;
using IxroTra.Mobile.DeveloperModule.Services.Interfaces;
using IxroTra.Models.Test;
using Unity;
using Unity.Attributes;

namespace IxroTra.Mobile.DeveloperModule.Services
{
    public class BackdoorTestService : IBackdoorTestService
    {
        [Dependency]
        public IDemoModeService DemoModeService { get; set; }

        [Dependency]
        public IUnityContainer UnityContainer { get; set; }

        public async Task<bool> HandleBackdoorRequest(string serializedRequest)
        {
            var request = JsonConvert.DeserializeObject<BackdoorRequest>(serializedRequest);

            // Input that deserializes to null, such as the JSON literal null, returns false, while
            // malformed JSON throws instead.
            if (request == null)
            {
                return false;
            }

            switch (request.ChangeType)
            {
                case DataChangeType.Reset:
                    using (var dbContext = UnityContainer.Resolve<IDatabaseContext>() as DatabaseContext)
                    {
                        dbContext.RemoveRange(dbContext.Note);
                        dbContext.RemoveRange(dbContext.Customers);
                        dbContext.RemoveRange(dbContext.Sites);
                        dbContext.RemoveRange(dbContext.Technicians);
                        dbContext.RemoveRange(dbContext.Labors);
                        dbContext.RemoveRange(dbContext.WorkOrderItems);
                        dbContext.RemoveRange(dbContext.Assignments);

                        // These rows are loaded untracked, so Update attaches each one as modified
                        // and the save writes it in full.
                        var syncInfos = await dbContext.SyncInfoCollection.AsNoTracking().ToListAsync();

                        foreach (var syncInfo in syncInfos)
                        {
                            syncInfo.LastSyncDate = DateTime.UtcNow;
                            dbContext.SyncInfoCollection.Update(syncInfo);
                        }

                        // RemoveRange only marks rows, so the deletions and the sync stamps are
                        // all written by this single save.
                        await dbContext.SaveChangesAsync();
                    }
                    break;
                default:
                    break;
            }

            // Any non-null request returns true, including change types that have no case above.
            return true;
        }

        private object GetDataPayload(BackdoorRequest request)
        {
            // A null or empty type name, or one Type.GetType cannot resolve, leaves the payload
            // null.
            Type dataPayloadType = !string.IsNullOrEmpty(request.DataPayloadType)
                ? Type.GetType(request.DataPayloadType)
                : null;

            object dataPayload = null;

            if (dataPayloadType != null)
            {
                dataPayload = JsonConvert.DeserializeObject(request.DataPayload, dataPayloadType);
            }

            return dataPayload;
        }
    }
}

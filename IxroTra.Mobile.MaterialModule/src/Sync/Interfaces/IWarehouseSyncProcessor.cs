/*
 * Combines the bulk warehouse sync contract with pulling individual records addressed by an
 * EntityItemIdentifier.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Sync;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.MaterialModule.Sync.Interfaces
{
    public interface IWarehouseSyncProcessor : ISyncProcessor<Warehouse>, IPullIndividualRecords<Warehouse, EntityItemIdentifier>
    {
    }
}

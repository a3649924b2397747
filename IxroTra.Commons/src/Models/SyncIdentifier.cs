using IxroTra.Commons.Enums;

namespace IxroTra.Commons.Models;

/// <summary>
/// Used to identify a model retrieved during a sync process, so they can be sent into the database properly.
/// </summary>
/// <typeparam name="TEntity"></typeparam>
public struct SyncIdentifier<TEntity>
{   /// <summary>
	/// The data model that we are syncing, should be same as TEntity, here just to make doing 'typeof' a lot easier.
	/// </summary>
	public Type SyncModelType { get; set; }
    /// <summary>
    /// The result of the syncing process, the datamodels that was inside of the response.
    /// </summary>
    public TEntity Result { get; set; }
    /// <summary>
    /// Is used to for the sending of pending post models to the database, used to identify the collection
    /// the pending post model will reside in.  We are using a string here to make things easier however
    /// if there are any localized strings (custom fields) we will use the sync key property, that holds
    /// the actual key inside of the sync response,and stick that here.  Then the strings will be usable
    /// later on during the posting process.
    /// </summary>
    public FailedSyncKey Key { get; set; }
    /// <summary>
    /// The date time we sent in during the request to the service or IgnoreChanges.  Used as the earliest 
    /// query criteria and used to timestamp the ticks key in the pending post collections.
    /// </summary>
    public DateTimeOffset SyncDateTime { get; set; }
}

namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Models;

    /// <summary>
    /// Defines an interface for repository services to consume.
    /// </summary>
    /// <typeparam name="TModel">Any type that inherits <see cref="ModelBase"/>.</typeparam>
    public interface IRepository<TModel> : ISyncableModelRepository<TModel>
        where TModel : ModelBase
    {
        /// <summary>
        /// Creates the specified model.
        /// </summary>
        /// <param name="item">The model to create.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.
        /// Returns the number of model instances created.</returns>
        Task<int> Create(TModel item, CancellationToken token);

        /// <summary>
        /// Adds a collection of the provided models to the backend database.
        /// </summary>
        /// <param name="items">The collection of models to add.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task CreateAll(List<TModel> items, CancellationToken token);

        /// <summary>
        /// Reads the model matching the id specified.
        /// </summary>
        /// <param name="id">The id of the model to retrieve.</param>
        /// <param name="token">The token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<TModel> Read(object id, CancellationToken token = default);

        /// <summary>
        /// Reads all models matching this instance's model type.
        /// </summary>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task<List<TModel>> ReadAll(CancellationToken token);

        /// <summary>
        /// Updates the specified model.
        /// </summary>
        /// <param name="item">The model to update.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.
        /// Returns the number of model instances updated.</returns>
        Task<int> Update(TModel item, CancellationToken token);

        /// <summary>
        /// Creates or updates the specified model.
        /// </summary>
        /// <param name="item">The model to create or update.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> returning the number of records saved.</returns>
        Task<int> Upsert(TModel item, CancellationToken token);

        /// <summary>
        /// Creates or updates all models in the specified list.
        /// </summary>
        /// <param name="items">The models to either create or update.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task UpsertAll(List<TModel> items, CancellationToken token);

        /// <summary>
        /// Deletes the specified model from the backing store.
        /// </summary>
        /// <param name="item">The model to delete.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.
        /// Returns the number of models that were deleted.</returns>
        Task<int> Delete(TModel item, CancellationToken token);

        /// <summary>
        /// Deletes all of the specified models from the backing store.
        /// </summary>
        /// <param name="token">The token to listen for cancellation with.</param>
        /// <returns>A <see cref="Task{TResult}"/> representing the result of the asynchronous operation.</returns>
        Task DeleteAll(CancellationToken token);

        /// <summary>
        /// Gets the find delegate for the specified model.
        /// </summary>
        /// <param name="item">The model to build find query for.</param>
        /// <returns>The find query delegate for the specified model.</returns>
        Func<TModel, bool> GetFindQuery(TModel item);

        /// <summary>
        /// Gets all records we are trying to send to the server and save.
        /// </summary>
        /// <typeparam name="T">The type of records to retrieve.</typeparam>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task<List<T>> GetAllRecordsPendingSend<T>(CancellationToken token = default)
            where T : OfflineModelBase;

        /// <summary>
        /// Gets the records that are pending delete from the server.
        /// </summary>
        /// <typeparam name="T">The type of records to retrieve.</typeparam>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task<List<T>> GetAllRecordsPendingDelete<T>(CancellationToken token = default)
            where T : OfflineModelBase;

        /// <summary>
        /// Gets all records that failed to send and are awaiting user decision.
        /// </summary>
        /// <typeparam name="T">The type of records to retrieve.</typeparam>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task<List<T>> GetAllRecordsWithSendError<T>(CancellationToken token = default)
            where T : OfflineModelBase;

        /// <summary>
        /// Updates an item to specify that it failed to send.
        /// </summary>
        /// <typeparam name="T">The type of the item to update.</typeparam>
        /// <param name="id">The unique ID of item to update.</param>
        /// <param name="syncErrorCode">The error code.</param>
        /// <param name="syncErrorMessage">The error message.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task UpdateFailedToSend<T>(Guid id, int syncErrorCode, string syncErrorMessage, CancellationToken token = default)
            where T : OfflineModelBase;

        /// <summary>
        /// Updates an item to specify that it has been successfully sent.
        /// </summary>
        /// <typeparam name="T">The type of the item to update.</typeparam>
        /// <param name="id">The unique ID of item to update.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task UpdateAsSent<T>(Guid id, CancellationToken token = default)
            where T : OfflineModelBase;

        /// <summary>
        /// Deletes an item from the local database if it has been successfully submitted to server.
        /// </summary>
        /// <typeparam name="T">The type of the item to delete.</typeparam>
        /// <param name="id">The unique ID of the item to delete.</param>
        /// <param name="token">The cancellation token.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task<int> Delete<T>(Guid id, CancellationToken token = default)
            where T : OfflineModelBase;

        /// <summary>
        /// Deletes all local changes asynchronously for a particular item, identified by its
        /// unique ID.
        /// </summary>
        /// <typeparam name="T">The type of the item to discard changes for.</typeparam>
        /// <param name="id">The unique identifier of the item to discard changes for.</param>
        /// <param name="token">The token which allows cancellation of the operation.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task DiscardLocalChanges<T>(Guid id, CancellationToken token = default)
            where T : OfflineModelBase;
    }
}

/*
 * Declares the HTTP calls made against remote endpoints, each keyed by an EntityItemIdentifier and
 * wrapping its result in MobileResponse. Reads come in single, batch and paginated forms. Writes
 * come as Post, Patch and Put, each with separate request and response types, and GetFile returns
 * a Stream. Every method takes an optional endpoint string and a BaseUriType that defaults to
 * MobileApi, so a caller reaches a different base address only by passing one explicitly.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Models;
using EvveRelDTO;

namespace IxroTra.Commons.Interface;

public interface IRestApiService
{
    /// <summary>
    /// Parameter order differs from GetBatchMobileResponse: here the token comes second and
    /// appendLastModifiedParam follows endpoint, so positional callers must check each signature.
    /// </summary>
    Task<MobileResponse<TModel>> GetMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
        CancellationToken cancellationToken = default,
        string endpoint = default, bool appendLastModifiedParam = false, DateTimeOffset? lastModified = default,
        BaseUriType baseUriType = BaseUriType.MobileApi);

    /// <summary>
    /// The batch is passed as a list of strings that defaults to null, and appendLastModifiedParam
    /// comes before the token.
    /// </summary>
    Task<MobileResponse<TModel>> GetBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
        List<string> requestBody = null, bool appendLastModifiedParam = false, CancellationToken cancellationToken = default,
        string endpoint = default, DateTimeOffset? lastModified = default, BaseUriType baseUriType = BaseUriType.MobileApi);

    Task<MobileResponse<TResponseType>> Post<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier,
        TRequestType requestBody,
        CancellationToken cancellationToken = default,
        string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi);

    Task<MobileResponse<TResponseType>> Patch<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier,
        TRequestType requestBody,
        CancellationToken cancellationToken = default,
        string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi);

    Task<MobileResponse<TResponseType>> Put<TRequestType, TResponseType>(EntityItemIdentifier entityItemIdentifier,
        TRequestType requestBody,
        CancellationToken cancellationToken = default,
        string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi);

    /// <summary>
    /// Returns the response body as a Stream inside MobileResponse rather than a typed model.
    /// </summary>
    Task<MobileResponse<Stream>> GetFile(EntityItemIdentifier entityItemIdentifier,
        CancellationToken cancellationToken = default,
        string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi);

    /// <summary>
    /// pageNumber and pageSize have no defaults, so every paginated read states its page
    /// explicitly.
    /// </summary>
    Task<MobileResponse<TModel>> GetPaginatedMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
        int pageNumber, int pageSize,
        CancellationToken cancellationToken = default,
        string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi);

    /// <summary>
    /// Combines the paginated and batch forms but has no lastModified or appendLastModifiedParam
    /// parameter.
    /// </summary>
    Task<MobileResponse<TModel>> GetPaginatedBatchMobileResponse<TModel>(EntityItemIdentifier entityItemIdentifier,
        int pageNumber, int pageSize,
        List<string> requestBody = null,
        CancellationToken cancellationToken = default,
        string endpoint = null, BaseUriType baseUriType = BaseUriType.MobileApi);
}

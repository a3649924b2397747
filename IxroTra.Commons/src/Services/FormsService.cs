/*
 * Fetches form templates from the repository for the given site codes and optional company code.
 * Any exception, cancellation included, is logged and gives an empty list.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;

namespace IxroTra.Commons.Services;

/// <summary>
/// Reads form templates by site codes and optional company code.
/// </summary>
public class FormsService : BaseService, IFormsService
{
    public FormsService(ISyncManager syncManager, IAppSettingService _appSettingService, Interface.Logger.ILogger _logger, IFormsRepository formsRepository) : base(syncManager, _appSettingService, _logger)
    {
        this.FormsRepository = formsRepository;
    }

    public IFormsRepository FormsRepository { get; set; }
    public async Task<List<FormTemplate>> GetFormsAsync(List<string> siteCode, string companyCode = null, CancellationToken cancellationToken = default)
    {
        // Linking the caller's token with the base Token means cancelling either one ends the
        // repository read.
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            List<FormTemplate> forms = await FormsRepository.GetForms(siteCode, companyCode, linkedCts.Token).ConfigureAwait(false);
            return forms;
        }
        catch (Exception e)
        {
            // Interpolating the list prints its type name, not the site codes.
            _logger.Log($"Error in fetching forms for Site {siteCode}' \n Message: {e.Message}");
            // Callers cannot tell a failure from sites that have no forms, since both give an
            // empty list.
            return new List<FormTemplate>();
        }
    }
}

/*
 * Form template storage. It lists forms by site codes and company, lists forms to download for one
 * site, and counts forms for a work order. It also offers bulk create with a list of forms to
 * delete, plus bulk delete and update.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IFormsRepository : IRepository<FormTemplate>, ISyncableModelRepository<FormTemplate>
{
    Task<List<FormTemplate>> GetForms(List<string>? siteCode, string? companyCode, CancellationToken cancellationToken = default);
    Task<List<FormTemplate>> GetFormsToDownload(string? siteCode, string? companyCode, CancellationToken cancellationToken = default);
    /// <summary>
    /// The company code and token default, so a call may pass only the job flag and the site code.
    /// </summary>
    Task<int> GetWorkOrderFormsCount(bool isJobWorkOrder, string? siteCode, string? companyCode = null, CancellationToken cancellationToken = default);
    Task<bool> CreateAllForms(List<FormTemplate> forms, List<FormTemplate> formsToBeDeleted, CancellationToken token);
    Task<int> DeleteForms(List<FormTemplate> forms, CancellationToken token = default);
    Task<int> UpdateForms(List<FormTemplate> forms, CancellationToken token = default);
}

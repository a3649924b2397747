/*
 * Declares a form-template lookup that takes several site codes and one company code.
 */
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface IFormsService
{
    Task<List<FormTemplate>> GetFormsAsync(List<string> siteCode, string companyCode, CancellationToken cancellationToken = default);
}

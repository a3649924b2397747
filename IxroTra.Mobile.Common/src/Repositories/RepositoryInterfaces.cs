/*
 * Repository contracts for assignments, the backend version, billing codes, company equipment
 * items and company sites. Each builds on ISyncableModelRepository, and three of them also build
 * on IRepository. Nearly every method accepts a CancellationToken that defaults to none;
 * GetBillingCodeDescription is the exception and requires one.
 */
#pragma warning disable RCS1163

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
    using IxroTra.Models;
    using IxroTra.Mobile.Common.Models;
    using IxroTra.Mobile.Common.Services.Interfaces;

    public interface IAssignmentRepository : IRepository<Assignment>, ISyncableModelRepository<Assignment>
    {
        /// <summary>
        /// isLoadingOpenAssignments defaults to true, so a caller passing only the filter gets the
        /// open-assignment load.
        /// </summary>
        Task<List<Assignment>> GetAllAssignmentsAsync(AssignmentListFilter filter, bool isLoadingOpenAssignments = true, CancellationToken token = default);
        Task<List<Technician>> GetAllAssignedTechniciansAsync(Guid workOrderId, CancellationToken token = default);
        /// <summary>
        /// Unlike the other members here, this method and IsTechnicianHasAssignment are
        /// synchronous, returning plain values while still taking a token.
        /// </summary>
        int GetAssignmentsCount(CancellationToken token = default);
        Task<List<Technician>> GetAllTechniciansWithAssignmentAsync(Guid workOrderId, CancellationToken token = default);
        bool IsTechnicianHasAssignment(string tecicianCode, Guid workOrderId, CancellationToken token = default);
    }
    public interface IBackendVersionRepository : ISyncableModelRepository<BackendVersion>
    {
        Task UpsertBackendVersion(BackendVersion version, CancellationToken token = default);
        Task<BackendVersion> GetBackendVersion(CancellationToken token = default);
    }
    public interface IBillingCodeRepository : IRepository<BillingCode>, ISyncableModelRepository<BillingCode>
    {
        /// <summary>
        /// Codes are typed as object, so any value compiles here; matching them to stored codes
        /// rests on the implementation.
        /// </summary>
        Task<List<BillingCode>> GetAllBillingCodeForCompanyCodeAsync(object companyId, CancellationToken token = default);
        Task<string> GetBillingCodeDescription(object rateCode, object companyCode, CancellationToken token);
    }

    public interface ICompanyEquipmentItemRepository : ISyncableModelRepository<CompanyEquipmentItem>
    {
        Task<List<CompanyEquipmentItem>> GetAllCompanyEquipmentItemsAsync(string companyCode, CancellationToken token = default);
        Task UpsertCompanyEquipmentItems(IEnumerable<CompanyEquipmentItem> remoteCompanyEquipmentItems, CancellationToken token = default);
    }

    public interface ICompanySiteRespository : IRepository<Site>, ISyncableModelRepository<Site>
    {
        Task<List<Site>> GetAllSiteAsync(string companyCode, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns only the site codes for the company, not full Site records.
        /// </summary>
        Task<List<string>> GetAllSiteCodesAsync(string companyCode,  CancellationToken cancellationToken = default);
    }
}
#pragma warning restore RCS1163

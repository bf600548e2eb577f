/*
 * Declares the data access contract for price revision: master list lookups, company, branch and
 * client filtered reads, and two save operations. Reads return sequences and take no argument, one
 * code or id, two codes, or a filter model. Each of the two Save members returns a model of the
 * same type it receives.
 */
using ELVABEX.Web.API.Models.Model;
using ELVABEX.Web.API.Models.PriceRevisionModels;

namespace ELVABEX.Web.API.Repository.PriceRevision;

/// <summary>
/// The data access that PriceRevisionMasterBusiness forwards to: one member of the same name
/// and signature for each business method.
/// </summary>
public interface IPriceRevisonMasterRepository
{
    Task<IEnumerable<PriceRevisionModel.CurrentStatusMstModel>> GetCurrentStatusMastData();
    Task<IEnumerable<PriceRevisionModel.ServiceMstModel>> GetServiceMstData();
    Task<IEnumerable<PriceRevisionModel.RegionMstModel>> GetRegionMstData();
    Task<IEnumerable<PriceRevisionModel.PriceStatusMstModel>> GetPriceStatusMstData();
    Task<IEnumerable<PriceRevisionModel.BDPersonMstModel>> GetBDPersonMstData();
    Task<IEnumerable<PriceRevisionModel.BillingTypeMstModel>> GetBillingTypeMstData();
    Task<IEnumerable<PriceRevisionModel.StateMstModel>> GetStateMstData();
    Task<IEnumerable<PriceRevisionModel.WageTypeMstModel>> GetWageTypeMstData();
    Task<IEnumerable<PriceRevisionModel.HRMS_CompanyMstModel>> GetHRMSCompanyMstData();
    /// <summary>
    /// The company is passed as a string here, as it is for GetCmpWiseBranchData below.
    /// </summary>
    Task<IEnumerable<PriceRevisionModel.HRMS_BranchMstModel>> GetHRMSBranchMstData(string id);
    Task<IEnumerable<PriceRevisionModel.GetCommentMstModel>> GetCommentMasterData();
    /// <summary>
    /// The same model type serves both as the filter argument and as the row type of the result.
    /// </summary>
    Task<IEnumerable<PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel>> ShowCompanyBranchWiseClientUnitDetails(PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel model);
    /// <summary>
    /// These two take an int id, where the master list lookups take no argument.
    /// </summary>
    Task<IEnumerable<PriceRevisionModel.ShowPriceRevisionMasterDataingvModel>> ShowPriceRevisionMasterDataingv(int id);
    Task<PriceRevisionModel.SaveInPriceRevisionMastertlbModel> SaveInPriceRevisionMastertlb(PriceRevisionModel.SaveInPriceRevisionMastertlbModel model);
    /// <summary>
    /// Both the company and the branch are passed as string codes.
    /// </summary>
    Task<IEnumerable<ClientRate_CmpBranchWiseClientModel>> GetCmpBranchWiseClientData(string CompanyCode, string BranchCode);
    Task<IEnumerable<ClientRate_CmpWiseBranchDataModel>> GetCmpWiseBranchData(string Id);
    Task<IEnumerable<ClientRate_ReviesedDeginationModel>> GetReviesedDeginationData(string Id);
    Task<IEnumerable<PriceRevisionModel.GetClientRateBaseMstModel>> GetBaseMasterData();
    Task<SaveClientRateMstModel> SaveClientRateDataIntlb(SaveClientRateMstModel model);
    Task<IEnumerable<SaveClientRateMstModel>> ShowClientRateMasterDataIngv(int Id);
}

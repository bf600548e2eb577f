using ELVABEX.Web.API.Models.Model;
using ELVABEX.Web.API.Models.PriceRevisionModels;
using ELVABEX.Web.API.Repository.PriceRevision;

namespace ELVABEX.Web.API.Repository.PriceRevisionImplementation;

/// <summary>
/// IPriceRevisonMasterRepository over the SQLite store: the price revision lookups, the
/// revisions themselves and the client rates.
/// </summary>
public class PriceRevisionMasterRepository : BaseRepository, IPriceRevisonMasterRepository
{
    public PriceRevisionMasterRepository(SqliteConnectionFactory connectionFactory) : base(connectionFactory)
    {
    }



    // Filled by the issues that follow the build.
    public Task<IEnumerable<PriceRevisionModel.CurrentStatusMstModel>> GetCurrentStatusMastData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.ServiceMstModel>> GetServiceMstData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.RegionMstModel>> GetRegionMstData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.PriceStatusMstModel>> GetPriceStatusMstData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.BDPersonMstModel>> GetBDPersonMstData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.BillingTypeMstModel>> GetBillingTypeMstData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.StateMstModel>> GetStateMstData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.WageTypeMstModel>> GetWageTypeMstData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.HRMS_CompanyMstModel>> GetHRMSCompanyMstData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.HRMS_BranchMstModel>> GetHRMSBranchMstData(string id) =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.GetCommentMstModel>> GetCommentMasterData() =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel>> ShowCompanyBranchWiseClientUnitDetails(PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel model) =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.ShowPriceRevisionMasterDataingvModel>> ShowPriceRevisionMasterDataingv(int id) =>
        throw new NotImplementedException();

    public Task<PriceRevisionModel.SaveInPriceRevisionMastertlbModel> SaveInPriceRevisionMastertlb(PriceRevisionModel.SaveInPriceRevisionMastertlbModel model) =>
        throw new NotImplementedException();

    public Task<IEnumerable<ClientRate_CmpBranchWiseClientModel>> GetCmpBranchWiseClientData(string CompanyCode, string BranchCode) =>
        throw new NotImplementedException();

    public Task<IEnumerable<ClientRate_CmpWiseBranchDataModel>> GetCmpWiseBranchData(string Id) =>
        throw new NotImplementedException();

    public Task<IEnumerable<ClientRate_ReviesedDeginationModel>> GetReviesedDeginationData(string Id) =>
        throw new NotImplementedException();

    public Task<IEnumerable<PriceRevisionModel.GetClientRateBaseMstModel>> GetBaseMasterData() =>
        throw new NotImplementedException();

    public Task<SaveClientRateMstModel> SaveClientRateDataIntlb(SaveClientRateMstModel model) =>
        throw new NotImplementedException();

    public Task<IEnumerable<SaveClientRateMstModel>> ShowClientRateMasterDataIngv(int Id) =>
        throw new NotImplementedException();
}

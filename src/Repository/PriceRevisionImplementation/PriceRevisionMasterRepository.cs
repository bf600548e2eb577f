/*
 * Reads the price revision lookup tables and writes and lists price revisions and client rates.
 * Each method is a single call into the inherited GetById, Query, Save or BranchesOfCompany
 * helpers, passing a table name, a column list or SQL text. Filtering units by company and branch
 * uses the shared UnitsOfCompanyBranch fragment, where a null or empty code matches every row.
 * Listing revisions joins each saved row to the lookup tables by id, so names come back next to
 * the ids.
 */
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

    private const string UnitsOfCompanyBranch =
        "FROM Unit_mst WHERE IFNULL(@CompanyCode, '') IN ('', CompanyCode) AND IFNULL(@BranchCode, '') IN ('', BranchCode) ORDER BY ";

    public Task<IEnumerable<PriceRevisionModel.CurrentStatusMstModel>> GetCurrentStatusMastData() =>
        GetById<PriceRevisionModel.CurrentStatusMstModel>("CurrentStatus_mst", 0);

    public Task<IEnumerable<PriceRevisionModel.ServiceMstModel>> GetServiceMstData() =>
        GetById<PriceRevisionModel.ServiceMstModel>("Service_mst", 0);

    public Task<IEnumerable<PriceRevisionModel.RegionMstModel>> GetRegionMstData() =>
        GetById<PriceRevisionModel.RegionMstModel>("Region_mst", 0);

    public Task<IEnumerable<PriceRevisionModel.PriceStatusMstModel>> GetPriceStatusMstData() =>
        GetById<PriceRevisionModel.PriceStatusMstModel>("PriceStatus_mst", 0);

    public Task<IEnumerable<PriceRevisionModel.BDPersonMstModel>> GetBDPersonMstData() =>
        GetById<PriceRevisionModel.BDPersonMstModel>("BDPerson_mst", 0);

    public Task<IEnumerable<PriceRevisionModel.BillingTypeMstModel>> GetBillingTypeMstData() =>
        GetById<PriceRevisionModel.BillingTypeMstModel>("BillingType_mst", 0);

    public Task<IEnumerable<PriceRevisionModel.StateMstModel>> GetStateMstData() =>
        GetById<PriceRevisionModel.StateMstModel>("State_mst", 0);

    public Task<IEnumerable<PriceRevisionModel.WageTypeMstModel>> GetWageTypeMstData() =>
        GetById<PriceRevisionModel.WageTypeMstModel>("WageType_mst", 0);

    /// <summary>
    /// Unlike the other lookups, this one skips GetById and uses its own SQL to sort companies by
    /// code.
    /// </summary>
    public Task<IEnumerable<PriceRevisionModel.HRMS_CompanyMstModel>> GetHRMSCompanyMstData() =>
        Query<PriceRevisionModel.HRMS_CompanyMstModel>("SELECT * FROM HRMS_CompanyMaster ORDER BY CompanyCode");

    /// <summary>
    /// Shares BranchesOfCompany with GetCmpWiseBranchData; only the model the rows map onto
    /// differs.
    /// </summary>
    public Task<IEnumerable<PriceRevisionModel.HRMS_BranchMstModel>> GetHRMSBranchMstData(string id) => BranchesOfCompany<PriceRevisionModel.HRMS_BranchMstModel>(id);

    public Task<IEnumerable<PriceRevisionModel.GetCommentMstModel>> GetCommentMasterData() =>
        GetById<PriceRevisionModel.GetCommentMstModel>("Comment_mst", 0);

    /// <summary>
    /// The model itself is the parameter object, so its CompanyCode and BranchCode fill the
    /// fragment's placeholders.
    /// </summary>
    public Task<IEnumerable<PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel>> ShowCompanyBranchWiseClientUnitDetails(PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel model) =>
        Query<PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel>("SELECT * " + UnitsOfCompanyBranch + "UnitCode", model);

    /// <summary>
    /// The column list names what is written. The tests expect a model with Id 0 to add a row, and
    /// one with an existing Id to replace that row, with the model returned carrying its Id.
    /// </summary>
    public Task<PriceRevisionModel.SaveInPriceRevisionMastertlbModel> SaveInPriceRevisionMastertlb(PriceRevisionModel.SaveInPriceRevisionMastertlbModel model) =>
        Save("PriceRevisionMaster_tbl", "CompanyCode, BranchCode, ClientCode, UnitCode, ServiceId, BillingTypeId, WageTypeId, BDPersonId, CurrentStatusId, " +
            "PriceStatusId, CommentId, CurrentRate, RevisedRate, EffectiveDate", model);

    /// <summary>
    /// LEFT JOINs keep a revision whose ids have no lookup row, giving null names. An id of 0 lists
    /// every revision; any other id lists just that one.
    /// </summary>
    public Task<IEnumerable<PriceRevisionModel.ShowPriceRevisionMasterDataingvModel>> ShowPriceRevisionMasterDataingv(int id) =>
        Query<PriceRevisionModel.ShowPriceRevisionMasterDataingvModel>(
            "SELECT p.*, u.ClientName, u.UnitName, sv.ServiceName, b.BillingTypeName, w.WageTypeName, bd.BDPersonName, cs.StatusName, ps.PriceStatusName, " +
            "c.Comment FROM PriceRevisionMaster_tbl p LEFT JOIN Unit_mst u ON u.UnitCode = p.UnitCode LEFT JOIN Service_mst sv ON sv.Id = p.ServiceId " +
            "LEFT JOIN BillingType_mst b ON b.Id = p.BillingTypeId LEFT JOIN WageType_mst w ON w.Id = p.WageTypeId LEFT JOIN BDPerson_mst bd ON bd.Id = p.BDPersonId " +
            "LEFT JOIN CurrentStatus_mst cs ON cs.Id = p.CurrentStatusId LEFT JOIN PriceStatus_mst ps ON ps.Id = p.PriceStatusId " +
            "LEFT JOIN Comment_mst c ON c.Id = p.CommentId WHERE @id = 0 OR p.Id = @id ORDER BY p.Id", new { id });

    /// <summary>
    /// DISTINCT collapses the units of one client into a single row, so two units of client K1
    /// yield K1 once.
    /// </summary>
    public Task<IEnumerable<ClientRate_CmpBranchWiseClientModel>> GetCmpBranchWiseClientData(string CompanyCode, string BranchCode) =>
        Query<ClientRate_CmpBranchWiseClientModel>("SELECT DISTINCT ClientCode, ClientName " + UnitsOfCompanyBranch + "ClientCode", new { CompanyCode, BranchCode });

    public Task<IEnumerable<ClientRate_CmpWiseBranchDataModel>> GetCmpWiseBranchData(string Id) => BranchesOfCompany<ClientRate_CmpWiseBranchDataModel>(Id);

    /// <summary>
    /// Id is a company code here. Renaming Id to DesignationId matches what the model reads, and a
    /// null or empty code lists the designations of all companies.
    /// </summary>
    public Task<IEnumerable<ClientRate_ReviesedDeginationModel>> GetReviesedDeginationData(string Id) =>
        Query<ClientRate_ReviesedDeginationModel>("SELECT Id AS DesignationId, DesignationName FROM Designation_mst WHERE IFNULL(@Id, '') IN ('', CompanyCode) ORDER BY Id", new { Id });

    public Task<IEnumerable<PriceRevisionModel.GetClientRateBaseMstModel>> GetBaseMasterData() =>
        GetById<PriceRevisionModel.GetClientRateBaseMstModel>("ClientRateBase_mst", 0);

    public Task<SaveClientRateMstModel> SaveClientRateDataIntlb(SaveClientRateMstModel model) =>
        Save("ClientRate_tbl", "CompanyCode, BranchCode, ClientCode, DesignationId, BaseId, Rate, EffectiveDate", model);

    public Task<IEnumerable<SaveClientRateMstModel>> ShowClientRateMasterDataIngv(int Id) =>
        GetById<SaveClientRateMstModel>("ClientRate_tbl", Id);
}

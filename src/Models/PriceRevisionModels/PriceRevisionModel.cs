/*
 * Models of the price revision calls, all nested inside PriceRevisionModel, so callers name them
 * as PriceRevisionModel.X. The small Id and name pairs are lookup lists.
 * CompanyBranchWiseClientUnitDetailsModel is both the filter and the row of the client unit
 * search. A revision is saved with ids and shown with names.
 */
namespace ELVABEX.Web.API.Models.PriceRevisionModels;

/// <summary>
/// The outer class has no members of its own and only groups the nested types. JSON carries the
/// properties of a nested type, not the outer name.
/// </summary>
public class PriceRevisionModel
{
    public class CurrentStatusMstModel
    {
        public int Id { get; set; }
        public string StatusName { get; set; }
    }

    public class ServiceMstModel
    {
        public int Id { get; set; }
        public string ServiceName { get; set; }
    }

    public class RegionMstModel
    {
        public int Id { get; set; }
        public string RegionName { get; set; }
    }

    public class PriceStatusMstModel
    {
        public int Id { get; set; }
        public string PriceStatusName { get; set; }
    }

    public class BDPersonMstModel
    {
        public int Id { get; set; }
        public string BDPersonName { get; set; }
    }

    public class BillingTypeMstModel
    {
        public int Id { get; set; }
        public string BillingTypeName { get; set; }
    }

    public class StateMstModel
    {
        public int Id { get; set; }
        public string StateName { get; set; }
    }

    public class WageTypeMstModel
    {
        public int Id { get; set; }
        public string WageTypeName { get; set; }
    }

    /// <summary>
    /// Company and branch use string codes rather than int ids, in line with GetHRMSBranchMstData,
    /// which takes a string id.
    /// </summary>
    public class HRMS_CompanyMstModel
    {
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
    }

    public class HRMS_BranchMstModel
    {
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
    }

    public class GetCommentMstModel
    {
        public int Id { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// The lookup list read by GetBaseMasterData; SaveClientRateMstModel refers to its rows through
    /// BaseId.
    /// </summary>
    public class GetClientRateBaseMstModel
    {
        public int Id { get; set; }
        public string BaseName { get; set; }
    }

    /// <summary>
    /// Sent as the POST body of ShowCompanyBranchWiseClientUnitDetails and returned as its rows, so
    /// fields left empty in the body still appear in each returned row.
    /// </summary>
    public class CompanyBranchWiseClientUnitDetailsModel
    {
        public string CompanyCode { get; set; }
        public string BranchCode { get; set; }
        public string ClientCode { get; set; }
        public string ClientName { get; set; }
        public string UnitCode { get; set; }
        public string UnitName { get; set; }
    }

    /// <summary>
    /// Body and answer of SaveInPriceRevisionMastertlb. Each reference to a lookup list is an int
    /// id, the rates are doubles, and EffectiveDate is a DateTime, which JSON carries as an ISO
    /// 8601 string.
    /// </summary>
    public class SaveInPriceRevisionMastertlbModel
    {
        public int Id { get; set; }
        public string CompanyCode { get; set; }
        public string BranchCode { get; set; }
        public string ClientCode { get; set; }
        public string UnitCode { get; set; }
        public int ServiceId { get; set; }
        public int BillingTypeId { get; set; }
        public int WageTypeId { get; set; }
        public int BDPersonId { get; set; }
        public int CurrentStatusId { get; set; }
        public int PriceStatusId { get; set; }
        public int CommentId { get; set; }
        public double CurrentRate { get; set; }
        public double RevisedRate { get; set; }
        public DateTime EffectiveDate { get; set; }
    }

    /// <summary>
    /// Rows of ShowPriceRevisionMasterDataingv: they carry the names in place of the ids the save
    /// model holds, plus both rates and the date.
    /// </summary>
    public class ShowPriceRevisionMasterDataingvModel
    {
        public int Id { get; set; }
        public string ClientName { get; set; }
        public string UnitName { get; set; }
        public string ServiceName { get; set; }
        public string BillingTypeName { get; set; }
        public string WageTypeName { get; set; }
        public string BDPersonName { get; set; }
        public string StatusName { get; set; }
        public string PriceStatusName { get; set; }
        public string Comment { get; set; }
        public double CurrentRate { get; set; }
        public double RevisedRate { get; set; }
        public DateTime EffectiveDate { get; set; }
    }
}

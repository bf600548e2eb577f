/*
 * Plain data carriers for the client rate calls of IPriceRevisonMasterBusiness: the branches of a
 * company, the clients of a branch, designations and the saved rate row, all sent and received as
 * JSON under these property names.
 */
namespace ELVABEX.Web.API.Models.Model;

public class ClientRate_CmpWiseBranchDataModel
{
    public string BranchCode { get; set; }
    public string BranchName { get; set; }
}

public class ClientRate_CmpBranchWiseClientModel
{
    public string ClientCode { get; set; }
    public string ClientName { get; set; }
}

public class ClientRate_ReviesedDeginationModel
{
    public int DesignationId { get; set; }
    public string DesignationName { get; set; }
}

public class SaveClientRateMstModel
{
    public int Id { get; set; }
    public string CompanyCode { get; set; }
    public string BranchCode { get; set; }
    public string ClientCode { get; set; }
    public int DesignationId { get; set; }
    public int BaseId { get; set; }
    public double Rate { get; set; }
    public DateTime EffectiveDate { get; set; }
}

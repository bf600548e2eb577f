/*
 * Visit plans, their diversions to another unit, and field officer site visits. Each submit model
 * nests its own answer type, which IMasterBusiness reaches through static imports. The read models
 * give the planned and diverted unit names, the plans of an employee and the visit points of a
 * client.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class ELVABEX_visitPlanModel
{
    public int Id { get; set; }
    public string EmpCode { get; set; }
    public string UnitCode { get; set; }
    public DateTime VisitDate { get; set; }

    public class ELVABEX_visitPlanmessageModel
    {
        public int VisitPlanId { get; set; }
        public string Message { get; set; }
    }
}

/// <summary>
/// Body of ELVABEX_visitPlan_Diversion_tbl: VisitPlanId carries the id of a visit plan and
/// DivertedUnitCode the unit given instead.
/// </summary>
public class visitPlan_DiversionModel
{
    public int VisitPlanId { get; set; }
    public string EmpCode { get; set; }
    public string DivertedUnitCode { get; set; }
    public string Reason { get; set; }

    public class ELVABEX_visitPlanDiversionmessageModel
    {
        public int DiversionId { get; set; }
        public string Message { get; set; }
    }
}

/// <summary>
/// Filter sent as the POST body of ELVABEX_getVisitDiverseRouteIngv. Both dates are non-nullable,
/// so a body that leaves one out binds it as default(DateTime).
/// </summary>
public class DiverseVisitIngvModel
{
    public string EmpCode { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
}

public class visitPlanDiversionDetailsModel
{
    public int VisitPlanId { get; set; }
    public DateTime VisitDate { get; set; }
    public string PlannedUnitName { get; set; }
    public string DivertedUnitName { get; set; }
    public string Reason { get; set; }
    public DateTime DivertedOn { get; set; }
}

/// <summary>
/// Adds the diversion id and employee code to the properties of visitPlanDiversionDetailsModel.
/// </summary>
public class getDiverseVisitIngvModel : visitPlanDiversionDetailsModel
{
    public int DiversionId { get; set; }
    public string EmpCode { get; set; }
}

/// <summary>
/// Rows of GetVisitPlanForEmpCode, each giving a planned unit with its date and coordinates.
/// </summary>
public class ELVABEX_FoRoutePlanList_Model
{
    public int VisitPlanId { get; set; }
    public DateTime VisitDate { get; set; }
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}

public class ELVABEX_foSiteVisitModel
{
    public int Id { get; set; }
    public string EmpCode { get; set; }
    public string UnitCode { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string Remarks { get; set; }

    /// <summary>
    /// The shared answer of Submit_ELVABEX_foSiteVisit_tbl, which takes one model, and of
    /// Submit_ELVABEX_foSiteVisitLst, which takes a JSON array of them.
    /// </summary>
    public class ELVABEX_foSiteVisitMessageModel
    {
        public int VisitId { get; set; }
        public string Message { get; set; }
    }
}

public class ELVABEX_OBTEROBankSiteVisitePointsModel
{
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}

/*
 * The checklist report filter, the report rows, and the audit rows for one visit.
 */
namespace ELVABEX.Web.API.Models.Model.ReportsModel;

public class ChecklistParameterModel
{
    /// <summary>
    /// Nullable, so the POST body of GetELVABEX_GenerateChecklistReport may leave either date out.
    /// </summary>
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public string EmpCode { get; set; }
    public string UnitCode { get; set; }
}

public class GenerateChecklistRptModel
{
    public DateTime SubmittedOn { get; set; }
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
    public string CheckPoint { get; set; }
    public string Answer { get; set; }
    public string Observation { get; set; }
}

/// <summary>
/// Rows of GetELVABEX_GetAuditReportDetails, which takes VISITID from the query string.
/// </summary>
public class ProjectAuditData
{
    public int VisitId { get; set; }
    public string UnitName { get; set; }
    public string EmpName { get; set; }
    public DateTime VisitTime { get; set; }
    public string CheckPoint { get; set; }
    public string Answer { get; set; }
    public string Observation { get; set; }
}

/*
 * Checklist points per client, the answers a field officer submits, and the reads and counts built
 * on them.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class checkListMasterModel
{
    public int Id { get; set; }
    public string ClientCode { get; set; }
    public string CheckPoint { get; set; }
}

/// <summary>
/// Each element of the JSON array sent to Submit_ELVABEX_FoChecklist_Json is one answer to one
/// checklist point of one visit.
/// </summary>
public class ELVABEX_FoChecklistModel
{
    public int VisitId { get; set; }
    public string EmpCode { get; set; }
    public string UnitCode { get; set; }
    public int CheckListId { get; set; }
    public string Answer { get; set; }
    public string Observation { get; set; }
}

/// <summary>
/// Also the answer type of Submit_ELVABEX_CreateLogInCred_Json, so a change here alters both calls.
/// </summary>
public class ELVABEX_FoChecklist_SubOptionModel_Response
{
    public string Status { get; set; }
    public string Message { get; set; }
}

public class CheckListSubmitionitionModel
{
    public int CheckListId { get; set; }
    public string CheckPoint { get; set; }
    public string Answer { get; set; }
    public string Observation { get; set; }
    public DateTime SubmittedOn { get; set; }
}

public class ChecklistObservationModel
{
    public int StateId { get; set; }
    public string StateName { get; set; }
    public int ObservationCount { get; set; }
}

/*
 * Punch records and user status lists: ELVABEX_punchInOutModel is both the body and the answer of
 * Submit_ELVABEX_punchInOut, and the others are rows of the status reads.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class ELVABEX_punchInOutModel
{
    public int Id { get; set; }
    public string EmpCode { get; set; }
    public string PunchType { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    /// <summary>
    /// Nullable, so a JSON body may leave the punch time out.
    /// </summary>
    public DateTime? PunchTime { get; set; }
}

public class ELVABEX_todayPunchInModel
{
    public string EmpCode { get; set; }
    public string PunchType { get; set; }
    public DateTime PunchTime { get; set; }
}

public class Userstatusonline
{
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
    public DateTime PunchTime { get; set; }
}

public class Userstatusoffline
{
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
}

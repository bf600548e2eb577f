/*
 * Panic contacts per unit, panic alerts posted by an employee, and the per-state alert list and
 * counts shown on the dashboard.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class PanicMaster_mtbl
{
    public int Id { get; set; }
    public string UnitCode { get; set; }
    public string PanicType { get; set; }
    public string ContactName { get; set; }
    public string ContactNo { get; set; }
}

/// <summary>
/// Body of Submit_ELVABEX_postInPanicMaster; the position is sent as two doubles.
/// </summary>
public class ELVABEX_postInPanic
{
    public string EmpCode { get; set; }
    public string UnitCode { get; set; }
    public string PanicType { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string Remarks { get; set; }

    /// <summary>
    /// Nested so that IMasterBusiness reaches it through its static import of ELVABEX_postInPanic;
    /// it returns a PanicId and a message.
    /// </summary>
    public class ELVABEX_postInMessagePanic
    {
        public int PanicId { get; set; }
        public string Message { get; set; }
    }
}

/// <summary>
/// Rows of GetPanicDataByStateAsync, each carrying its posting time in PostedOn.
/// </summary>
public class PanicData
{
    public int Id { get; set; }
    public string EmpCode { get; set; }
    public string UnitName { get; set; }
    public string StateName { get; set; }
    public string PanicType { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public DateTime PostedOn { get; set; }
}

public class Statewisecounts
{
    public int StateId { get; set; }
    public string StateName { get; set; }
    public int PanicCount { get; set; }
}

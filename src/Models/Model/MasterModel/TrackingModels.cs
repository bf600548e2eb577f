/*
 * Position and battery reports. ELVABEX_realTimeTrackingModel is the body of
 * Submit_ELVABEX_realTimeTracking_tbl; the others are the map path, online and low battery answer
 * rows.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class ELVABEX_realTimeTrackingModel
{
    public string EmpCode { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public int BatteryLevel { get; set; }
}

public class RealTimePathModel
{
    public string EmpCode { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public int BatteryLevel { get; set; }
    public DateTime TrackTime { get; set; }
}

/// <summary>
/// Adds EmpName to every RealTimePathModel property and is the row type of Getstatusonlineformap.
/// </summary>
public class RealTimeTrackingModel : RealTimePathModel
{
    public string EmpName { get; set; }
}

public class Userstatuslowbatter
{
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
    public int BatteryLevel { get; set; }
    public DateTime TrackTime { get; set; }
}

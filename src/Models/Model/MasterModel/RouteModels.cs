/*
 * Route plans and the reads built on them. A route plan row links a route code and name to an
 * employee and a unit and carries a Sequence number. The other models are the answer shapes of the
 * route dropdowns, grids and map paths.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class ELVABEX_routePlanModel
{
    public int Id { get; set; }
    public string RouteCode { get; set; }
    public string RouteName { get; set; }
    public int Type { get; set; }
    public string EmpCode { get; set; }
    public string UnitCode { get; set; }
    public int Sequence { get; set; }
}

/// <summary>
/// Derives from ELVABEX_routePlanModel, so its JSON carries every route plan property plus the
/// employee and unit names.
/// </summary>
public class Get_ELVABEX_routePlanModel : ELVABEX_routePlanModel
{
    public string EmpName { get; set; }
    public string UnitName { get; set; }
}

public class FillrouteNameInddlModel
{
    public string RouteCode { get; set; }
    public string RouteName { get; set; }
}

public class FillroutewiseEmpNameInddlModel
{
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
}

public class ShowRouteVisitdataIngvModel
{
    public int Id { get; set; }
    public string RouteCode { get; set; }
    public string RouteName { get; set; }
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
    public int Sequence { get; set; }
    /// <summary>
    /// Nullable, so the JSON answer holds null where no last visit time is set.
    /// </summary>
    public DateTime? LastVisitTime { get; set; }
}

/// <summary>
/// Rows of GetVisitPlanRPEmpCodeWise, pairing each route unit and its Sequence with coordinates.
/// </summary>
public class SGMRPEmpCodeWiseModel
{
    public string RouteCode { get; set; }
    public string RouteName { get; set; }
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
    public int Sequence { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}

/// <summary>
/// Rows of Getrealtimeroutepath, each carrying a Sequence number and coordinates.
/// </summary>
public class RouteSequence
{
    public string EmpCode { get; set; }
    public string RouteCode { get; set; }
    public int Sequence { get; set; }
    public string UnitName { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}

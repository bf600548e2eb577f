/*
 * Answer rows of the dashboard reads: per-state site and route plan counts, unit coordinates for
 * the map, and the site and route plan lists. Each of these reads takes an optional stateId.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class Statewisesitescounts
{
    public int StateId { get; set; }
    public string StateName { get; set; }
    public int SiteCount { get; set; }
}

public class Statewiserpcounts
{
    public int StateId { get; set; }
    public string StateName { get; set; }
    public int RpCount { get; set; }
}

/// <summary>
/// Latitude and Longitude are doubles, as in the other coordinate models, and are returned as JSON
/// numbers.
/// </summary>
public class getlatlonformap
{
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}

public class getsitesmodel
{
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
    public string ClientName { get; set; }
    public string StateName { get; set; }
}

public class GetRPDetailsModel
{
    public string RouteCode { get; set; }
    public string RouteName { get; set; }
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
    public string StateName { get; set; }
}

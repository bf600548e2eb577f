/*
 * Location masters and emergency contacts, chained by their parent ids: a state holds a CountryId,
 * a district a StateId, a city a DistrictId, and each hospital, police station and fire station a
 * CityId. Each model is the body and the answer of its Submit call. It is also the row type of its
 * Get call, which takes an int id from the query string.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class CountryDetailsModel
{
    public int Id { get; set; }
    public string CountryName { get; set; }
}

public class StateDetailsModel
{
    public int Id { get; set; }
    public int CountryId { get; set; }
    public string StateName { get; set; }
}

public class DistrictDetailsModel
{
    public int Id { get; set; }
    public int StateId { get; set; }
    public string DistrictName { get; set; }
}

public class CityDetailsModel
{
    public int Id { get; set; }
    public int DistrictId { get; set; }
    public string CityName { get; set; }
}

public class HospitalDetailsModel
{
    public int Id { get; set; }
    public int CityId { get; set; }
    public string HospitalName { get; set; }
    public string Address { get; set; }
    public string ContactNo { get; set; }
}

public class PoliceStationDetailsModel
{
    public int Id { get; set; }
    public int CityId { get; set; }
    public string PoliceStationName { get; set; }
    public string Address { get; set; }
    public string ContactNo { get; set; }
}

public class FireStationDetailsModel
{
    public int Id { get; set; }
    public int CityId { get; set; }
    public string FireStationName { get; set; }
    public string Address { get; set; }
    public string ContactNo { get; set; }
}

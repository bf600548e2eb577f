/*
 * Checks that countries and states are added, read back and replaced by Id through the Master
 * endpoints.
 */
using Xunit;

namespace BackEnd.Tests;

public class LocationMasterTests
{
    [Fact]
    public async Task CountriesAndStatesAreSubmittedReadBackAndUpdated()
    {
        using var api = new ApiFactory();
        var india = await api.Post("Master/SubmitCountryDetails", new { CountryName = "India" });
        await api.Post("Master/SubmitCountryDetails", new { CountryName = "Nepal" });
        await api.Post("Master/SubmitStateDetails", new { CountryId = india.GetProperty("Id").GetInt32(), StateName = "Kerala" });
        // Id 2 replaces Nepal with Bhutan instead of adding a third country.
        await api.Post("Master/SubmitCountryDetails", new { Id = 2, CountryName = "Bhutan" });

        Assert.Equal("[{\"Id\":1,\"CountryName\":\"India\"},{\"Id\":2,\"CountryName\":\"Bhutan\"}]", (await api.Get("Master/GetCountryDetails?id=0")).GetRawText());
        Assert.Equal("[{\"Id\":1,\"CountryId\":1,\"StateName\":\"Kerala\"}]", (await api.Get("Master/GetStateDetails?id=1")).GetRawText());
        // An unknown id yields an empty array.
        Assert.Equal("", await api.Column("Master/GetStateDetails?id=5", "Id"));
        // Leaving out the id query value is rejected with 400.
        Assert.Equal(System.Net.HttpStatusCode.BadRequest, (await api.CreateClient().GetAsync("/api/Master/GetStateDetails")).StatusCode);
    }
}

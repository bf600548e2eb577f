using Xunit;

namespace BackEnd.Tests
{
    public class LocationMasterTests
    {
        [Fact]
        public async Task CountriesAndStatesAreSubmittedReadBackAndUpdated()
        {
            using var api = new ApiFactory();
            var india = await api.Post("/api/Master/SubmitCountryDetails", new { CountryName = "India" });
            await api.Post("/api/Master/SubmitCountryDetails", new { CountryName = "Nepal" });
            var state = await api.Post("/api/Master/SubmitStateDetails", new { CountryId = india.GetProperty("Id").GetInt32(), StateName = "Kerala" });
            Assert.Equal(1, state.GetProperty("Id").GetInt32());

            await api.Post("/api/Master/SubmitCountryDetails", new { Id = 2, CountryName = "Bhutan" });

            var countries = await api.Get("/api/Master/GetCountryDetails?id=0");
            Assert.Equal("[{\"Id\":1,\"CountryName\":\"India\"},{\"Id\":2,\"CountryName\":\"Bhutan\"}]", countries.GetRawText());
            var states = await api.Get("/api/Master/GetStateDetails?id=1");
            Assert.Equal("[{\"Id\":1,\"CountryId\":1,\"StateName\":\"Kerala\"}]", states.GetRawText());
            Assert.Empty((await api.Get("/api/Master/GetStateDetails?id=5")).EnumerateArray());
        }
    }
}

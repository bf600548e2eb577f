/*
 * Checks the PriceRevisionMaster endpoints over the repository. Every lookup reads its own table.
 * A revision saved and then saved again by Id shows back once, with the names of its lookups.
 * Client rates are saved against a company's designations.
 */
using Xunit;

namespace BackEnd.Tests;

public class PriceRevisionTests
{
    /// <summary>
    /// Seeds one row in each lookup table, units U1 and U2 in C1/B1 and U3 in C1/B2, and
    /// designation 4 for C1 and 5 for C2.
    /// </summary>
    private static ApiFactory WithReferenceRows()
    {
        var api = new ApiFactory();
        api.Sql("INSERT INTO HRMS_CompanyMaster VALUES ('C1', 'Acme'); INSERT INTO HRMS_BranchMaster VALUES (1, 'B1', 'North', 'C1', 1), (2, 'B2', 'South', 'C2', 1);" +
                "INSERT INTO Unit_mst(UnitCode, UnitName, ClientCode, ClientName, CompanyCode, BranchCode) VALUES ('U1', 'Bank A', 'K1', 'Bank', 'C1', 'B1'), " +
                "('U2', 'Bank B', 'K1', 'Bank', 'C1', 'B1'), ('U3', 'Mall', 'K2', 'Mall Co', 'C1', 'B2');" +
                "INSERT INTO Service_mst VALUES (1, 'Guarding'); INSERT INTO BillingType_mst VALUES (1, 'Monthly'); INSERT INTO CurrentStatus_mst VALUES (1, 'Active');" +
                "INSERT INTO Region_mst VALUES (1, 'East'); INSERT INTO State_mst VALUES (1, 1, 'Goa'); INSERT INTO PriceStatus_mst VALUES (1, 'Open');" +
                "INSERT INTO BDPerson_mst VALUES (1, 'Meera'); INSERT INTO WageType_mst VALUES (1, 'Daily'); INSERT INTO Comment_mst VALUES (1, 'Ok');" +
                "INSERT INTO ClientRateBase_mst VALUES (1, 'Hourly'); INSERT INTO Designation_mst VALUES (4, 'C1', 'Guard'), (5, 'C2', 'Driver');");
        return api;
    }

    [Fact]
    public async Task LookupsReadTheirTables()
    {
        using var api = WithReferenceRows();
        var names = new List<string>();
        foreach (var (method, column) in new[] { ("GetCurrentStatusMastData", "StatusName"), ("GetServiceMstData", "ServiceName"), ("GetRegionMstData", "RegionName"),
            ("GetPriceStatusMstData", "PriceStatusName"), ("GetBDPersonMstData", "BDPersonName"), ("GetBillingTypeMstData", "BillingTypeName"),
            ("GetStateMstData", "StateName"), ("GetWageTypeMstData", "WageTypeName"), ("GetHRMSCompanyMstData", "CompanyName"), ("GetCommentMasterData", "Comment") })
        {
            names.Add(await api.Column("PriceRevisionMaster/" + method, column));
        }
        // Each lookup table holds one row, so the joined names follow the order of the pairs.
        Assert.Equal("Active,Guarding,East,Open,Meera,Monthly,Goa,Daily,Acme,Ok", string.Join(",", names));
        // Only branch B2 belongs to company C2.
        Assert.Equal("B2", await api.Column("PriceRevisionMaster/GetHRMSBranchMstData?id=C2", "BranchCode"));
    }

    [Fact]
    public async Task SavedRevisionShowsBackWithItsMastersNames()
    {
        using var api = WithReferenceRows();
        var units = await api.Post("PriceRevisionMaster/ShowCompanyBranchWiseClientUnitDetails", new { CompanyCode = "C1", BranchCode = "B1" });
        // U3 sits in branch B2 and is left out.
        Assert.Equal("U1,U2", ApiFactory.Column(units, "UnitCode"));
        var revision = new { Id = 0, UnitCode = "U1", ServiceId = 1, BillingTypeId = 1, CurrentStatusId = 1, RevisedRate = 110.5 };
        await api.Post("PriceRevisionMaster/SaveInPriceRevisionMastertlb", revision);
        // Saving with Id 1 replaces the revision just added, and the answer carries that Id.
        var saved = await api.Post("PriceRevisionMaster/SaveInPriceRevisionMastertlb", revision with { Id = 1, RevisedRate = 120.0 });
        Assert.Equal(1, saved.GetProperty("Id").GetInt32());

        var shown = await api.Get("PriceRevisionMaster/ShowPriceRevisionMasterDataingv?id=0");
        // Each column yields one value, so the listing holds a single revision; RevisedRate 120.0
        // is written as 120.
        Assert.Equal("Bank A,Guarding,Monthly,Active,120", string.Join(",", "UnitName ServiceName BillingTypeName StatusName RevisedRate".Split(' ').Select(name => ApiFactory.Column(shown, name))));
    }

    [Fact]
    public async Task ClientRatesAreSavedForACompanysDesignations()
    {
        using var api = WithReferenceRows();
        // C1 has only the branch North; South belongs to C2.
        Assert.Equal("North", await api.Column("PriceRevisionMaster/GetCmpWiseBranchData?Id=C1", "BranchName"));
        // Units U1 and U2 share client K1, which appears once.
        Assert.Equal("K1", await api.Column("PriceRevisionMaster/GetCmpBranchWiseClientData?CompanyCode=C1&BranchCode=B1", "ClientCode"));
        // Only designation 4 belongs to C1, and it is returned under the name DesignationId.
        Assert.Equal("4", await api.Column("PriceRevisionMaster/GetReviesedDeginationData?Id=C1", "DesignationId"));
        Assert.Equal("Hourly", await api.Column("PriceRevisionMaster/GetBaseMasterData", "BaseName"));
        var rate = await api.Post("PriceRevisionMaster/SaveClientRateDataIntlb", new { CompanyCode = "C1", ClientCode = "K1", DesignationId = 4, BaseId = 1, Rate = 95.5, EffectiveDate = "2026-04-01" });
        Assert.Equal(1, rate.GetProperty("Id").GetInt32());
        // The first rate gets Id 1, and reading Id 1 returns it.
        Assert.Equal("95.5", await api.Column("PriceRevisionMaster/ShowClientRateMasterDataIngv?Id=1", "Rate"));
    }
}

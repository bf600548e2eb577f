/*
 * Checks panic alerts, checklist answers and dashboard figures that group units by state.
 * WithTwoStates posts Kerala and Goa, which get ids 1 and 2. It then seeds units whose seventh
 * column is that state id: U1 in Kerala, U2 and U3 in Goa.
 */
using Xunit;

namespace BackEnd.Tests;

public class PanicChecklistDashboardTests
{
    private static async Task<ApiFactory> WithTwoStates()
    {
        var api = new ApiFactory();
        await api.Post("Master/SubmitStateDetails", new { StateName = "Kerala" });
        await api.Post("Master/SubmitStateDetails", new { StateName = "Goa" });
        api.Sql("INSERT INTO Employee_mst VALUES ('E1', 'Asha', 'C1', 'B1', 1), ('E2', 'Ravi', 'C1', 'B1', 2);" +
                "INSERT INTO Unit_mst VALUES ('U1', 'Bank A', 'K1', 'Bank', 'C1', 'B1', 1, 10, 76), ('U2', 'Mall', 'K2', 'Mall Co', 'C1', 'B1', 2, 15, 74)," +
                " ('U3', 'Bank B', 'K1', 'Bank', 'C1', 'B1', 2, 15, 73);");
        return api;
    }

    [Fact]
    public async Task PanicAlertsAreCountedByTheUnitsState()
    {
        using var api = await WithTwoStates();
        // Panic types are configured per unit; only U1's is read back.
        api.Sql("INSERT INTO PanicMaster_mtbl VALUES (1, 'U1', 'Fire', 'Guard', '100'), (2, 'U2', 'Theft', 'Desk', '101');");
        Assert.Equal("Fire", await api.Column("Master/Get_ELVABEX_PanicMaster?unitCode=U1", "PanicType"));
        foreach (var unitCode in new[] { "U1", "U2", "U3" })
        {
            await api.Post("Master/Submit_ELVABEX_postInPanicMaster", new { EmpCode = "E1", UnitCode = unitCode, PanicType = "Fire" });
        }

        // Alerts are listed newest first.
        Assert.Equal("3,2,1", await api.Column("Master/GetPanicDataByStateAsync", "Id"));
        // State 2 holds U2 and U3, so only Bank B and Mall appear, newest first.
        Assert.Equal("Bank B,Mall", await api.Column("Master/GetPanicDataByStateAsync?stateId=2", "UnitName"));
        // Counts per state: one alert from Kerala's U1, two from Goa.
        Assert.Equal("1,2", await api.Column("Master/Getstatewisecount", "PanicCount"));
        Assert.Equal("Goa", await api.Column("Master/Getstatewisecount?stateId=2", "StateName"));
    }

    [Fact]
    public async Task ChecklistAnswersFeedTheReports()
    {
        using var api = await WithTwoStates();
        // Checklist points belong to a client. U3 is a unit of client K1, so it gets Lock and
        // Alarm.
        api.Sql("INSERT INTO CheckList_mst VALUES (1, 'K1', 'Lock'), (2, 'K2', 'Camera'), (3, 'K1', 'Alarm');");
        Assert.Equal("Lock,Alarm", await api.Column("Master/GetELVABEX_getClientWiseChecklist?unitCode=U3", "CheckPoint"));
        // An empty batch is answered Failed.
        Assert.Equal("Failed", (await api.Post("Master/Submit_ELVABEX_FoChecklist_Json", new object[0])).GetProperty("Status").GetString());
        await api.Post("Master/Submit_ELVABEX_foSiteVisit_tbl", new { EmpCode = "E1", UnitCode = "U1" });
        await api.Post("Master/Submit_ELVABEX_FoChecklist_Json", new[]
        {
            new { VisitId = 1, EmpCode = "E1", UnitCode = "U1", CheckListId = 1, Answer = "Yes", Observation = "" },
            new { VisitId = 1, EmpCode = "E1", UnitCode = "U1", CheckListId = 3, Answer = "No", Observation = "Broken" },
            new { VisitId = 0, EmpCode = "E2", UnitCode = "U2", CheckListId = 2, Answer = "No", Observation = "Dark" },
        });
        // Adds an older 2020 answer for U1 with the Observation Old.
        api.Sql("INSERT INTO ELVABEX_FoChecklist_tbl VALUES (9, 0, 'E1', 'U1', 1, 'No', 'Old', '2020-01-01 10:00:00');");

        // The result holds Lock and Alarm once each, although the 2020 row also answers Lock.
        Assert.Equal("Lock,Alarm", await api.Column("Master/CheckListSubmitionition?empCode=E1&unitCode=U1", "CheckPoint"));
        var today = DateTime.Now.ToString("yyyy-MM-dd");
        // Today's range with U1 keeps E1's two answers and drops the 2020 row.
        Assert.Equal("Asha,Asha", ApiFactory.Column(await api.Post("Master/GetELVABEX_GenerateChecklistReport", new { FromDate = today, ToDate = today, UnitCode = "U1" }), "EmpName"));
        // With no filters all four answers come back, the 2020 one first, and the empty
        // Observation shows between two commas.
        Assert.Equal("Old,,Broken,Dark", ApiFactory.Column(await api.Post("Master/GetELVABEX_GenerateChecklistReport", new { }), "Observation"));
        Assert.Equal("Lock,Alarm", await api.Column("Master/GetELVABEX_GetAuditReportDetails?VISITID=1", "CheckPoint"));
        // Per-state counts for today include only non-empty observations: Broken in Kerala and
        // Dark in Goa.
        Assert.Equal("1,1", await api.Column($"Master/GetChecklistObservationscount?fromdate={today}&todate={today}", "ObservationCount"));
        // Without dates, Kerala counts both Old and Broken.
        Assert.Equal("2", await api.Column("Master/GetChecklistObservationscount?stateId=1", "ObservationCount"));
    }

    [Fact]
    public async Task DashboardCountsAndListsNarrowToOneState()
    {
        using var api = await WithTwoStates();
        await api.Post("Master/Submit_ELVABEX_routePlan_tbl", new { RouteCode = "R1", EmpCode = "E2", UnitCode = "U2" });
        await api.Post("Master/Submit_ELVABEX_punchInOut", new { EmpCode = "E1", PunchType = "IN" });
        await api.Post("Master/Submit_ELVABEX_punchInOut", new { EmpCode = "E2", PunchType = "IN" });
        await api.Post("Master/Submit_ELVABEX_punchInOut", new { EmpCode = "E2", PunchType = "OUT" });

        // One unit is in Kerala and two are in Goa.
        Assert.Equal("1,2", await api.Column("Master/Getsitecountbystate", "SiteCount"));
        // Only Goa has a route plan, through U2.
        Assert.Equal("Goa", await api.Column("Master/Getrpcountbystate", "StateName"));
        Assert.Equal("U2,U3", await api.Column("Master/GetLAT_LON_MAP?stateId=2", "UnitCode"));
        Assert.Equal("Kerala", await api.Column("Master/Getsitesdetails?stateId=1", "StateName"));
        Assert.Equal("Ravi", await api.Column("Master/getrpdetails?stateId=2", "EmpName"));
        Assert.Equal("", await api.Column("Master/getrpdetails?stateId=1", "EmpName"));
        // E1's last punch is IN, so E1 is online; E2 punched OUT after IN and is offline.
        Assert.Equal("E1", await api.Column("Master/GetUserstatusonline", "EmpCode"));
        // E1 does not count for state 2.
        Assert.Equal("", await api.Column("Master/GetUserstatusonline?stateId=2", "EmpCode"));
        Assert.Equal("E2", await api.Column("Master/Getuserstatusoffline", "EmpCode"));
    }
}

/*
 * Exercises the field staff endpoints: punches, route plans and visits, live tracking, visit
 * diversions and site visit batches. Each test starts from WithReferenceRows and checks how the
 * server stamps times, orders points and keeps only each employee's latest state.
 */
using Xunit;

namespace BackEnd.Tests;

public class FieldOperationTests
{
    /// <summary>
    /// Seeds two employees and two units of company C1, branch B1. The units carry coordinates,
    /// which are read back later as Latitude. The caller disposes the returned host.
    /// </summary>
    private static ApiFactory WithReferenceRows()
    {
        var api = new ApiFactory();
        api.Sql("INSERT INTO Employee_mst VALUES ('E1', 'Asha', 'C1', 'B1', 1), ('E2', 'Ravi', 'C1', 'B1', 1);" +
                "INSERT INTO Unit_mst VALUES ('U1', 'Bank A', 'K1', 'Bank', 'C1', 'B1', 1, 10.5, 76.2), ('U2', 'Mall', 'K2', 'Mall Co', 'C1', 'B1', 1, 11, 77);");
        return api;
    }

    [Fact]
    public async Task PunchesAreStampedWithTheServersTime()
    {
        using var api = WithReferenceRows();
        // A seeded punch with Id 9 makes the next one Id 10, and its 2020 date keeps it out of
        // today's status.
        api.Sql("INSERT INTO ELVABEX_punchInOut_tbl VALUES (9, 'E1', 'OUT', 0, 0, '2020-01-01 09:00:00');");
        // The client's PunchTime of 2001 is ignored; the server stamps the current time, as the
        // date check below shows.
        var punch = await api.Post("Master/Submit_ELVABEX_punchInOut", new { EmpCode = "E1", PunchType = "IN", PunchTime = "2001-01-01T00:00:00" });
        Assert.Equal(10, punch.GetProperty("Id").GetInt32());
        Assert.Equal(DateTime.Now.Date, punch.GetProperty("PunchTime").GetDateTime().Date);
        Assert.Equal("IN", await api.Column("Master/Get_ELVABEX_todayPunchInStatus?empCode=E1", "PunchType"));
    }

    [Fact]
    public async Task RoutePointsShowTheirLatestVisit()
    {
        using var api = WithReferenceRows();
        // U2 is posted first with Sequence 2 and U1 second with Sequence 1, so route point Id 1 is
        // U2 and Id 2 is U1.
        await api.Post("Master/Submit_ELVABEX_routePlan_tbl", new { RouteCode = "R1", RouteName = "North", Type = 1, EmpCode = "E1", UnitCode = "U2", Sequence = 2 });
        await api.Post("Master/Submit_ELVABEX_routePlan_tbl", new { RouteCode = "R1", RouteName = "North", Type = 1, EmpCode = "E1", UnitCode = "U1", Sequence = 1 });
        await api.Post("Master/Submit_ELVABEX_foSiteVisit_tbl", new { EmpCode = "E1", UnitCode = "U1" });

        var points = await api.Get("Master/Get_RouteVisitListRouteCandEmpCWiseIngv?routeCode=R1&empCode=E1");
        // Points come back in Sequence order, not insertion order: U1 then U2.
        Assert.Equal("U1,U2", ApiFactory.Column(points, "UnitCode"));
        Assert.Equal(DateTime.Now.Date, points[0].GetProperty("LastVisitTime").GetDateTime().Date);
        // U2 was never visited, so its LastVisitTime is null and prints as empty.
        Assert.Equal("", points[1].GetProperty("LastVisitTime").ToString());
        Assert.Equal("2", await api.Column("Master/Get_ShowRouteVisitdataIngv?Id=2", "Id"));
        // Route ids 2,1 follow the same Sequence order.
        Assert.Equal("2,1", await api.Column("Master/Get_RouteWiseEmpDetailsInddl?routeCode=R1", "Id"));
        Assert.Equal("Mall", await api.Column("Master/Get_ELVABEX_routeDetailById?id=1", "UnitName"));
        Assert.Equal("R1", await api.Column("Master/Get_routeNameInddl?Type=1", "RouteCode"));
        Assert.Equal("", await api.Column("Master/Get_routeNameInddl?Type=2", "RouteCode"));
        Assert.Equal("Asha", await api.Column("Master/Get_routewiseEmpNameInddl?routeCode=R1", "EmpName"));
        Assert.Equal("10.5,11", await api.Column("Master/GetVisitPlanRPEmpCodeWise?empCode=E1", "Latitude"));
        Assert.Equal("1,2", await api.Column("Master/Getrealtimeroutepath", "Sequence"));
    }

    [Fact]
    public async Task TrackingKeepsEachEmployeesLatestPoint()
    {
        using var api = WithReferenceRows();
        // E2's only point dates from 2020 with battery 5, so E2 counts as low battery but not as
        // online.
        api.Sql("INSERT INTO ELVABEX_realTimeTracking_tbl VALUES (1, 'E2', 1, 1, 5, '2020-01-01 09:00:00');");
        var first = await api.Post("Master/Submit_ELVABEX_realTimeTracking_tbl", new { EmpCode = "E1", Latitude = 1.5, BatteryLevel = 15 });
        // TrackTime comes back as a text value starting with today's date and a space, not as a
        // JSON date.
        Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd "), first.GetProperty("TrackTime").GetString());
        await api.Post("Master/Submit_ELVABEX_realTimeTracking_tbl", new { EmpCode = "E1", Latitude = 1.6, BatteryLevel = 80 });

        Assert.Equal("1.5,1.6", await api.Column("Master/Getrealtimepathstatusformap?empcode=E1", "Latitude"));
        // Only E1's latest point, with battery 80, is online; the earlier reading of 15 no longer
        // counts.
        Assert.Equal("80", await api.Column("Master/Getstatusonlineformap", "BatteryLevel"));
        // Ravi is listed for battery 5 while Asha is not, since her latest reading is 80.
        Assert.Equal("Ravi", await api.Column("Master/Getuserstatuslowbattery", "EmpName"));
    }

    [Fact]
    public async Task DiversionsShowPlannedAndDivertedUnits()
    {
        using var api = WithReferenceRows();
        var plan = await api.Post("Master/Submit_ELVABEX_visitPlan_tbl", new { EmpCode = "E1", UnitCode = "U1", VisitDate = "2026-03-10" });
        var diversion = new { VisitPlanId = plan.GetProperty("VisitPlanId").GetInt32(), EmpCode = "E1", DivertedUnitCode = "U2", Reason = "Alarm" };
        // The first diversion gets DiversionId 1 and links to the plan through VisitPlanId.
        Assert.Equal(1, (await api.Post("Master/ELVABEX_visitPlan_Diversion_tbl", diversion)).GetProperty("DiversionId").GetInt32());

        Assert.Equal("Bank A", await api.Column("Master/GetVisitPlanForEmpCode?empCode=E1", "UnitName"));
        Assert.Equal("Bank A", await api.Column("Master/Get_ELVABEX_visitPlanDiversionDetails?empCode=E1", "PlannedUnitName"));
        var range = new { EmpCode = "E1", FromDate = "2026-03-10", ToDate = "2026-03-10" };
        Assert.Equal("Mall", ApiFactory.Column(await api.Post("Master/ELVABEX_getVisitDiverseRouteIngv", range), "DivertedUnitName"));
        // A range that starts the day after the visit date finds no diversion.
        Assert.Equal("", ApiFactory.Column(await api.Post("Master/ELVABEX_getVisitDiverseRouteIngv", range with { FromDate = "2026-03-11" }), "Reason"));
    }

    [Fact]
    public async Task SiteVisitBatchesAreSavedWhole()
    {
        using var api = WithReferenceRows();
        // An empty batch is accepted and reports VisitId 0.
        Assert.Equal(0, (await api.Post("Master/Submit_ELVABEX_foSiteVisitLst", new object[0])).GetProperty("VisitId").GetInt32());
        var batch = await api.Post("Master/Submit_ELVABEX_foSiteVisitLst", new[] { new { EmpCode = "E1", UnitCode = "U1" }, new { EmpCode = "E1", UnitCode = "U2" } });
        // In a fresh table, a batch of two reports VisitId 2.
        Assert.Equal(2, batch.GetProperty("VisitId").GetInt32());
        // Client K2 in company C1 narrows the points to unit U2.
        Assert.Equal("U2", await api.Column("Master/Get_ELVABEX_OBTEROBankSiteVisitePoints?fk_companyId=C1&clientCode=K2", "UnitCode"));
    }
}

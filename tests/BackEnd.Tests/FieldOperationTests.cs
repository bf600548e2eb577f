using System.Text.Json;
using Xunit;

namespace BackEnd.Tests
{
    public class FieldOperationTests
    {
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
            api.Sql("INSERT INTO ELVABEX_punchInOut_tbl VALUES (9, 'E1', 'IN', 0, 0, '2020-01-01 09:00:00');");
            var punch = await api.Post("/api/Master/Submit_ELVABEX_punchInOut", new { EmpCode = "E1", PunchType = "IN", Latitude = 10.5, PunchTime = "2001-01-01T00:00:00" });
            Assert.Equal(10, punch.GetProperty("Id").GetInt32());
            Assert.Equal(DateTime.Now.Date, punch.GetProperty("PunchTime").GetDateTime().Date);

            var today = await api.Get("/api/Master/Get_ELVABEX_todayPunchInStatus?empCode=E1");
            Assert.Equal("IN", Assert.Single(today.EnumerateArray()).GetProperty("PunchType").GetString());
        }

        [Fact]
        public async Task RoutePointsShowTheirLatestVisit()
        {
            using var api = WithReferenceRows();
            await api.Post("/api/Master/Submit_ELVABEX_routePlan_tbl", new { RouteCode = "R1", RouteName = "North", Type = 1, EmpCode = "E1", UnitCode = "U2", Sequence = 2 });
            await api.Post("/api/Master/Submit_ELVABEX_routePlan_tbl", new { RouteCode = "R1", RouteName = "North", Type = 1, EmpCode = "E1", UnitCode = "U1", Sequence = 1 });
            await api.Post("/api/Master/Submit_ELVABEX_foSiteVisit_tbl", new { EmpCode = "E1", UnitCode = "U1" });

            var points = await api.Get("/api/Master/Get_RouteVisitListRouteCandEmpCWiseIngv?routeCode=R1&empCode=E1");
            Assert.Equal("U1,U2", string.Join(",", points.EnumerateArray().Select(point => point.GetProperty("UnitCode").GetString())));
            Assert.Equal(JsonValueKind.String, points[0].GetProperty("LastVisitTime").ValueKind);
            Assert.Equal(JsonValueKind.Null, points[1].GetProperty("LastVisitTime").ValueKind);
            Assert.Equal(2, (await api.Get("/api/Master/Get_ShowRouteVisitdataIngv?Id=0")).GetArrayLength());
            Assert.Equal("Mall", (await api.Get("/api/Master/Get_ELVABEX_routeDetailById?id=1"))[0].GetProperty("UnitName").GetString());
            Assert.Equal("[{\"RouteCode\":\"R1\",\"RouteName\":\"North\"}]", (await api.Get("/api/Master/Get_routeNameInddl?Type=1")).GetRawText());
            Assert.Empty((await api.Get("/api/Master/Get_routeNameInddl?Type=2")).EnumerateArray());
            Assert.Equal("Asha", (await api.Get("/api/Master/Get_routewiseEmpNameInddl?routeCode=R1"))[0].GetProperty("EmpName").GetString());
            Assert.Equal(10.5, (await api.Get("/api/Master/GetVisitPlanRPEmpCodeWise?empCode=E1"))[0].GetProperty("Latitude").GetDouble());
            Assert.Equal(2, (await api.Get("/api/Master/Getrealtimeroutepath"))[1].GetProperty("Sequence").GetInt32());
        }

        [Fact]
        public async Task TrackingKeepsEachEmployeesLatestPoint()
        {
            using var api = WithReferenceRows();
            api.Sql("INSERT INTO ELVABEX_realTimeTracking_tbl VALUES (1, 'E2', 1, 1, 5, '2020-01-01 09:00:00');");
            var first = await api.Post("/api/Master/Submit_ELVABEX_realTimeTracking_tbl", new { EmpCode = "E1", Latitude = 1.5, Longitude = 2.5, BatteryLevel = 15 });
            Assert.Equal(2, first.GetProperty("Id").GetInt32());
            await api.Post("/api/Master/Submit_ELVABEX_realTimeTracking_tbl", new { EmpCode = "E1", Latitude = 1.6, Longitude = 2.6, BatteryLevel = 80 });

            Assert.Equal(2, (await api.Get("/api/Master/Getrealtimepathstatusformap?empcode=E1")).GetArrayLength());
            var online = Assert.Single((await api.Get("/api/Master/Getstatusonlineformap")).EnumerateArray());
            Assert.Equal(80, online.GetProperty("BatteryLevel").GetInt32());
            var low = Assert.Single((await api.Get("/api/Master/Getuserstatuslowbattery")).EnumerateArray());
            Assert.Equal("Ravi", low.GetProperty("EmpName").GetString());
        }

        [Fact]
        public async Task DiversionsShowPlannedAndDivertedUnits()
        {
            using var api = WithReferenceRows();
            var plan = await api.Post("/api/Master/Submit_ELVABEX_visitPlan_tbl", new { EmpCode = "E1", UnitCode = "U1", VisitDate = "2026-03-10" });
            var visitPlanId = plan.GetProperty("VisitPlanId").GetInt32();
            var diversion = await api.Post("/api/Master/ELVABEX_visitPlan_Diversion_tbl", new { VisitPlanId = visitPlanId, EmpCode = "E1", DivertedUnitCode = "U2", Reason = "Alarm" });
            Assert.Equal(1, diversion.GetProperty("DiversionId").GetInt32());

            Assert.Equal("Bank A", (await api.Get("/api/Master/GetVisitPlanForEmpCode?empCode=E1"))[0].GetProperty("UnitName").GetString());
            var details = Assert.Single((await api.Get("/api/Master/Get_ELVABEX_visitPlanDiversionDetails?empCode=E1")).EnumerateArray());
            Assert.Equal("Bank A>Mall", details.GetProperty("PlannedUnitName").GetString() + ">" + details.GetProperty("DivertedUnitName").GetString());
            var range = new { EmpCode = "E1", FromDate = "2026-03-10", ToDate = "2026-03-10" };
            Assert.Single((await api.Post("/api/Master/ELVABEX_getVisitDiverseRouteIngv", range)).EnumerateArray());
            Assert.Empty((await api.Post("/api/Master/ELVABEX_getVisitDiverseRouteIngv", range with { FromDate = "2026-03-11", ToDate = "2026-03-12" })).EnumerateArray());
        }

        [Fact]
        public async Task SiteVisitBatchesAreSavedWhole()
        {
            using var api = WithReferenceRows();
            var empty = await api.Post("/api/Master/Submit_ELVABEX_foSiteVisitLst", new object[0]);
            Assert.Equal(0, empty.GetProperty("VisitId").GetInt32());
            var batch = await api.Post("/api/Master/Submit_ELVABEX_foSiteVisitLst", new[] { new { EmpCode = "E1", UnitCode = "U1" }, new { EmpCode = "E1", UnitCode = "U2" } });
            Assert.Equal(2, batch.GetProperty("VisitId").GetInt32());
            var points = await api.Get("/api/Master/Get_ELVABEX_OBTEROBankSiteVisitePoints?fk_companyId=C1&clientCode=K2");
            Assert.Equal("[{\"UnitCode\":\"U2\",\"UnitName\":\"Mall\",\"Latitude\":11,\"Longitude\":77}]", points.GetRawText());
        }
    }
}

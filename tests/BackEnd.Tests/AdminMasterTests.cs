using Xunit;

namespace BackEnd.Tests
{
    public class AdminMasterTests
    {
        [Fact]
        public async Task EmergencyServiceMastersAreSubmittedAndReadBack()
        {
            using var api = new ApiFactory();
            await api.Post("/api/Master/SubmitHospitalDetails", new { CityId = 1, HospitalName = "City Hospital", Address = "Main Rd", ContactNo = "101" });
            var police = await api.Post("/api/Master/SubmitPoliceStation", new { CityId = 1, PoliceStationName = "North", Address = "A", ContactNo = "100" });
            await api.Post("/api/Master/SubmitPoliceStation", new { Id = police.GetProperty("Id").GetInt32(), CityId = 1, PoliceStationName = "North Zone" });
            await api.Post("/api/Master/SubmitFireStation", new { CityId = 2, FireStationName = "Central" });

            Assert.Equal("City Hospital", (await api.Get("/api/Master/GetHospitalDetails?id=1"))[0].GetProperty("HospitalName").GetString());
            var stations = await api.Get("/api/Master/GetPoliceStationDetails?id=0");
            Assert.Equal("North Zone", Assert.Single(stations.EnumerateArray()).GetProperty("PoliceStationName").GetString());
            Assert.Equal(2, (await api.Get("/api/Master/GetFireStationDetails?id=0"))[0].GetProperty("CityId").GetInt32());
        }

        [Fact]
        public async Task CompanyLookupsFilterByCompany()
        {
            using var api = new ApiFactory();
            api.Sql("INSERT INTO HRMS_CompanyMaster VALUES ('C1', 'Acme'), ('C2', 'Zenith');" +
                    "INSERT INTO HRMS_BranchMaster VALUES (1, 'B1', 'North', 'C1', 1), (2, 'B2', 'South', 'C2', 1);" +
                    "INSERT INTO Designation_mst VALUES (1, 'C1', 'Guard'), (2, 'C2', 'Supervisor');" +
                    "INSERT INTO Department_mst VALUES (1, 'C2', 'Security');");

            Assert.Equal(2, (await api.Get("/api/Master/GetHRMS_CompanyMasterDetails")).GetArrayLength());
            var branches = await api.Get("/api/Master/GetCmpWiseHRMS_BranchMaster?id=C2");
            Assert.Equal("South", Assert.Single(branches.EnumerateArray()).GetProperty("BranchName").GetString());
            var designations = await api.Post("/api/Master/GetDesignationDetails", new { CompanyCode = "C1" });
            Assert.Equal("Guard", Assert.Single(designations.EnumerateArray()).GetProperty("DesignationName").GetString());
            Assert.Equal(2, (await api.Post("/api/Master/GetDesignationDetails", new { })).GetArrayLength());
            Assert.Empty((await api.Post("/api/Master/GetDepartmentDetails", new { CompanyCode = "C1" })).EnumerateArray());
        }

        [Fact]
        public async Task CredentialsAreReplacedAndNeedBothNameAndPassword()
        {
            using var api = new ApiFactory();
            api.Sql("INSERT INTO Employee_mst VALUES ('E1', 'Asha', 'C1', 'B1', 1); INSERT INTO ROLE_TBL VALUES (2, 'Officer');");
            var empty = await api.Post("/api/Master/Submit_ELVABEX_CreateLogInCred_Json", new object[0]);
            Assert.Equal("Failed", empty.GetProperty("Status").GetString());
            await api.Post("/api/Master/Submit_ELVABEX_CreateLogInCred_Json", new[] { new { UserName = "asha", UserPass = "old", EmpCode = "E1", RoleId = 2 } });
            var saved = await api.Post("/api/Master/Submit_ELVABEX_CreateLogInCred_Json", new[] { new { UserName = "asha", UserPass = "new", EmpCode = "E1", RoleId = 2 } });
            Assert.Equal("Success", saved.GetProperty("Status").GetString());

            var user = await api.Get("/api/Master/Get_ELVABEX_CredDetailsData?userName=asha&userPass=new");
            Assert.Equal("[{\"UserName\":\"asha\",\"EmpCode\":\"E1\",\"EmpName\":\"Asha\",\"RoleId\":2,\"RoleName\":\"Officer\"}]", user.GetRawText());
            Assert.Empty((await api.Get("/api/Master/Get_ELVABEX_CredDetailsData?userName=asha&userPass=old")).EnumerateArray());
        }

        [Fact]
        public async Task MenusCarryRoleAndAccessNames()
        {
            using var api = new ApiFactory();
            api.Sql("INSERT INTO ROLE_TBL VALUES (1, 'Admin'); INSERT INTO ACCESS_TBL VALUES (3, 'Edit');");
            var saved = await api.Post("/api/Master/SubmitIn_ELVABEX_MenuTbl", new { MenuName = "Units", MenuUrl = "/units", RoleId = 1, AccessId = 3 });
            Assert.Equal(1, saved.GetProperty("MenuId").GetInt32());

            Assert.Equal("Admin", (await api.Get("/api/Master/GETROLE"))[0].GetProperty("RoleName").GetString());
            Assert.Equal("Edit", (await api.Get("/api/Master/ELVABEX_Master_AccessTypeTable"))[0].GetProperty("AccessName").GetString());
            var menus = await api.Get("/api/Master/GetELVABEX_Menu_tbl");
            Assert.Equal("[{\"Id\":1,\"MenuName\":\"Units\",\"MenuUrl\":\"/units\",\"RoleName\":\"Admin\",\"AccessName\":\"Edit\"}]", menus.GetRawText());
        }

        [Fact]
        public async Task ListsAndRegionClients()
        {
            using var api = new ApiFactory();
            api.Sql("INSERT INTO Employee_mst VALUES ('E2', 'Ravi', 'C1', 'B1', 1), ('E1', 'Asha', 'C1', 'B1', 1);" +
                    "INSERT INTO Region_mst VALUES (1, 'East'), (2, 'West');" +
                    "INSERT INTO HRMS_BranchMaster VALUES (1, 'B1', 'North', 'C1', 1), (2, 'B2', 'South', 'C1', 2), (3, 'B3', 'Hill', 'C1', 1);" +
                    "INSERT INTO Unit_mst(UnitCode, UnitName, ClientCode, ClientName, CompanyCode, BranchCode) VALUES " +
                    "('U1', 'Bank A', 'K1', 'Bank', 'C1', 'B1'), ('U2', 'Mall', 'K2', 'Mall Co', 'C1', 'B2'), ('U3', 'Bank B', 'K1', 'Bank', 'C1', 'B3');");

            Assert.Equal("E1", (await api.Get("/api/Master/Get_EmpNameInddl"))[0].GetProperty("EmpCode").GetString());
            Assert.Equal(3, (await api.Get("/api/Master/Get_UnitNameInddl")).GetArrayLength());
            var east = await api.Get("/api/Master/ELVABEX_BRANCHREGIONCLIENT?regionId=1");
            Assert.Equal("Hill,North", string.Join(",", east.EnumerateArray().Select(row => row.GetProperty("BranchName").GetString())));
            var north = await api.Get("/api/Master/ELVABEX_BRANCHREGIONCLIENT?regionId=1&branchId=1");
            Assert.Equal("[{\"ClientCode\":\"K1\",\"ClientName\":\"Bank\",\"BranchName\":\"North\",\"RegionName\":\"East\"}]", north.GetRawText());
        }
    }
}

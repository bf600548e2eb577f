/*
 * Drives the Master endpoints of a fresh host per test, each host with its own temporary SQLite
 * file. Reference rows are seeded with plain SQL. Answers are checked through Column, which joins
 * one property of every returned row with commas, so an empty result reads as an empty string.
 */
using Xunit;

namespace BackEnd.Tests;

public class AdminMasterTests
{
    [Fact]
    public async Task EmergencyServiceMastersAreSubmittedAndReadBack()
    {
        using var api = new ApiFactory();
        await api.Post("Master/SubmitHospitalDetails", new { CityId = 1, HospitalName = "City", Address = "Main Rd" });
        await api.Post("Master/SubmitPoliceStation", new { PoliceStationName = "North" });
        // Sending Id 1 replaces the station added just before instead of adding another, so the
        // id=0 listing below yields only North Zone.
        await api.Post("Master/SubmitPoliceStation", new { Id = 1, PoliceStationName = "North Zone" });
        await api.Post("Master/SubmitFireStation", new { FireStationName = "Central" });

        Assert.Equal("Main Rd", await api.Column("Master/GetHospitalDetails?id=1", "Address"));
        Assert.Equal("North Zone", await api.Column("Master/GetPoliceStationDetails?id=0", "PoliceStationName"));
        Assert.Equal("Central", await api.Column("Master/GetFireStationDetails?id=0", "FireStationName"));
    }

    [Fact]
    public async Task CompanyLookupsFilterByCompany()
    {
        using var api = new ApiFactory();
        // Raw inserts without a column list must supply every column in table order.
        api.Sql("INSERT INTO HRMS_CompanyMaster VALUES ('C1', 'Acme'), ('C2', 'Zenith');" +
                "INSERT INTO HRMS_BranchMaster VALUES (1, 'B1', 'North', 'C1', 1), (2, 'B2', 'South', 'C2', 1);" +
                "INSERT INTO Designation_mst VALUES (1, 'C1', 'Guard'), (2, 'C2', 'Supervisor');" +
                "INSERT INTO Department_mst VALUES (1, 'C2', 'Security');");

        Assert.Equal("Acme,Zenith", await api.Column("Master/GetHRMS_CompanyMasterDetails", "CompanyName"));
        Assert.Equal("South", await api.Column("Master/GetCmpWiseHRMS_BranchMaster?id=C2", "BranchName"));
        Assert.Equal("Guard", ApiFactory.Column(await api.Post("Master/GetDesignationDetails", new { CompanyCode = "C1" }), "DesignationName"));
        // An empty body lists the designations of both companies, so a missing CompanyCode does
        // not filter.
        Assert.Equal("1,2", ApiFactory.Column(await api.Post("Master/GetDesignationDetails", new { }), "Id"));
        // The only department belongs to C2, so asking for C1 gives no rows.
        Assert.Equal("", ApiFactory.Column(await api.Post("Master/GetDepartmentDetails", new { CompanyCode = "C1" }), "Id"));
    }

    [Fact]
    public async Task CredentialsAreReplacedAndNeedBothNameAndPassword()
    {
        using var api = new ApiFactory();
        api.Sql("INSERT INTO Employee_mst VALUES ('E1', 'Asha', 'C1', 'B1', 1); INSERT INTO ROLE_TBL VALUES (2, 'Officer');");
        // An empty array is answered with Status Failed rather than an error status, since Post
        // would throw on one.
        Assert.Equal("Failed", (await api.Post("Master/Submit_ELVABEX_CreateLogInCred_Json", new object[0])).GetProperty("Status").GetString());
        await api.Post("Master/Submit_ELVABEX_CreateLogInCred_Json", new[] { new { UserName = "asha", UserPass = "old", EmpCode = "E1", RoleId = 2 } });
        // Saving the same user name again with a new password replaces the first entry: the new
        // password finds the user and the old one finds nothing.
        var saved = await api.Post("Master/Submit_ELVABEX_CreateLogInCred_Json", new[] { new { UserName = "asha", UserPass = "new", EmpCode = "E1", RoleId = 2 } });
        Assert.Equal("Success", saved.GetProperty("Status").GetString());

        var user = await api.Get("Master/Get_ELVABEX_CredDetailsData?userName=asha&userPass=new");
        // The exact JSON shows the answer carries the employee name and role name from
        // Employee_mst and ROLE_TBL, and has no password field.
        Assert.Equal("[{\"UserName\":\"asha\",\"EmpCode\":\"E1\",\"EmpName\":\"Asha\",\"RoleId\":2,\"RoleName\":\"Officer\"}]", user.GetRawText());
        Assert.Equal("", await api.Column("Master/Get_ELVABEX_CredDetailsData?userName=asha&userPass=old", "UserName"));
    }

    [Fact]
    public async Task MenusCarryRoleAndAccessNames()
    {
        using var api = new ApiFactory();
        api.Sql("INSERT INTO ROLE_TBL VALUES (1, 'Admin'); INSERT INTO ACCESS_TBL VALUES (3, 'Edit');");
        var saved = await api.Post("Master/SubmitIn_ELVABEX_MenuTbl", new { MenuName = "Units", MenuUrl = "/units", RoleId = 1, AccessId = 3 });
        // The first menu saved gets MenuId 1.
        Assert.Equal(1, saved.GetProperty("MenuId").GetInt32());

        Assert.Equal("Admin", await api.Column("Master/GETROLE", "RoleName"));
        Assert.Equal("Edit", await api.Column("Master/ELVABEX_Master_AccessTypeTable", "AccessName"));
        // The menu listing replaces RoleId and AccessId with the role and access names.
        Assert.Equal("[{\"Id\":1,\"MenuName\":\"Units\",\"MenuUrl\":\"/units\",\"RoleName\":\"Admin\",\"AccessName\":\"Edit\"}]", (await api.Get("Master/GetELVABEX_Menu_tbl")).GetRawText());
    }

    [Fact]
    public async Task ListsAndRegionClients()
    {
        using var api = new ApiFactory();
        api.Sql("INSERT INTO Employee_mst(EmpCode, EmpName) VALUES ('E2', 'Ravi'), ('E1', 'Asha'); INSERT INTO Region_mst VALUES (1, 'East');" +
                "INSERT INTO HRMS_BranchMaster VALUES (1, 'B1', 'North', 'C1', 1), (2, 'B2', 'South', 'C1', 2), (3, 'B3', 'Hill', 'C1', 1);" +
                "INSERT INTO Unit_mst(UnitCode, UnitName, ClientCode, ClientName, CompanyCode, BranchCode) VALUES " +
                "('U1', 'Bank A', 'K1', 'Bank', 'C1', 'B1'), ('U2', 'Mall', 'K2', 'Mall Co', 'C1', 'B2'), ('U3', 'Bank B', 'K1', 'Bank', 'C1', 'B3');");

        // Employees were inserted E2 first, yet the list comes back E1,E2, sorted by code.
        Assert.Equal("E1,E2", await api.Column("Master/Get_EmpNameInddl", "EmpCode"));
        Assert.Equal("U1,U2,U3", await api.Column("Master/Get_UnitNameInddl", "UnitCode"));
        // Region 1 holds branches B1 North and B3 Hill, and they come back sorted by name.
        Assert.Equal("Hill,North", await api.Column("Master/ELVABEX_BRANCHREGIONCLIENT?regionId=1", "BranchName"));
        var north = await api.Get("Master/ELVABEX_BRANCHREGIONCLIENT?regionId=1&branchId=1");
        // Adding branchId 1 narrows the answer to the client of unit U1 and adds the branch and
        // region names.
        Assert.Equal("[{\"ClientCode\":\"K1\",\"ClientName\":\"Bank\",\"BranchName\":\"North\",\"RegionName\":\"East\"}]", north.GetRawText());
    }
}

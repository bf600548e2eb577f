/*
 * Implements IMasterRepository as SQL text run through BaseRepository helpers. Each public method
 * either gives a table name and a column list to GetById or Save, or passes a query with named
 * parameters to Query, QuerySingle or ExecuteInTransaction. Shared SQL fragments held in constants
 * are concatenated into several queries, so changing one fragment changes every query built from
 * it. Optional string filters use IFNULL(@p, '') IN ('', column). Because constants such as
 * SiteVisitUpsert embed Now and Today, those two are constant SQL text, and the current time is
 * taken by SQLite when a statement runs.
 */
using ELVABEX.Web.API.Models.Model.MasterModel;
using ELVABEX.Web.API.Models.Model.ReportsModel;
using ELVABEX.Web.API.Repository.Contract;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_foSiteVisitModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_postInPanic;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_visitPlanModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.SubmitIn_ELVABEX_MenuModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.visitPlan_DiversionModel;

namespace ELVABEX.Web.API.Repository.Implementation;

/// <summary>
/// IMasterRepository over the SQLite store. An int id of 0 and a null or empty string filter
/// select every row; lists come back in a stable order.
/// </summary>
public class MasterRepository : BaseRepository, IMasterRepository
{
    public MasterRepository(SqliteConnectionFactory connectionFactory) : base(connectionFactory)
    {
    }

    /// <summary>
    /// Each country-to-fire-station pair hands a table name to GetById and a column list to Save.
    /// Every Save list starts with the parent key its table carries: CountryId for a state, StateId
    /// for a district, DistrictId for a city, and CityId for the hospital, police and fire tables.
    /// </summary>
    public Task<IEnumerable<CountryDetailsModel>> GetCountryDetails(int id) =>
        GetById<CountryDetailsModel>("Country_mst", id);

    public Task<CountryDetailsModel> SubmitCountryDetails(CountryDetailsModel model) =>
        Save("Country_mst", "CountryName", model);

    public Task<IEnumerable<StateDetailsModel>> GetStateDetails(int id) =>
        GetById<StateDetailsModel>("State_mst", id);

    public Task<StateDetailsModel> SubmitStateDetails(StateDetailsModel model) =>
        Save("State_mst", "CountryId, StateName", model);

    public Task<IEnumerable<DistrictDetailsModel>> GetDistrictDetails(int id) =>
        GetById<DistrictDetailsModel>("District_mst", id);

    public Task<DistrictDetailsModel> SubmitDistrictDetails(DistrictDetailsModel model) =>
        Save("District_mst", "StateId, DistrictName", model);

    public Task<IEnumerable<CityDetailsModel>> GetCityDetails(int id) =>
        GetById<CityDetailsModel>("City_mst", id);

    public Task<CityDetailsModel> SubmitCityDetails(CityDetailsModel model) =>
        Save("City_mst", "DistrictId, CityName", model);

    public Task<IEnumerable<HospitalDetailsModel>> GetHospitalDetails(int id) =>
        GetById<HospitalDetailsModel>("Hospital_mst", id);

    public Task<HospitalDetailsModel> SubmitHospitalDetails(HospitalDetailsModel model) =>
        Save("Hospital_mst", "CityId, HospitalName, Address, ContactNo", model);

    public Task<IEnumerable<PoliceStationDetailsModel>> GetPoliceStationDetails(int id) =>
        GetById<PoliceStationDetailsModel>("PoliceStation_mst", id);

    public Task<PoliceStationDetailsModel> SubmitPoliceStation(PoliceStationDetailsModel model) =>
        Save("PoliceStation_mst", "CityId, PoliceStationName, Address, ContactNo", model);

    public Task<IEnumerable<FireStationDetailsModel>> GetFireStationDetails(int id) =>
        GetById<FireStationDetailsModel>("FireStation_mst", id);

    public Task<FireStationDetailsModel> SubmitFireStation(FireStationDetailsModel model) =>
        Save("FireStation_mst", "CityId, FireStationName, Address, ContactNo", model);

    public Task<IEnumerable<BranchMasterModel>> GetCmpWiseHRMS_BranchMaster(string id) => BranchesOfCompany<BranchMasterModel>(id);

    /// <summary>
    /// The whole company list, with no filter, sorted by code.
    /// </summary>
    public Task<IEnumerable<CompanyMasterModel>> GetHRMS_CompanyMasterDetails() =>
        Query<CompanyMasterModel>("SELECT * FROM HRMS_CompanyMaster ORDER BY CompanyCode");

    public Task<IEnumerable<DesignationModel>> GetDesignationDetails(DesignationModel model) =>
        Query<DesignationModel>("SELECT * FROM Designation_mst WHERE IFNULL(@CompanyCode, '') IN ('', CompanyCode) ORDER BY Id", model);

    public Task<IEnumerable<DepartmentModel>> GetDepartmentDetails(DepartmentModel model) =>
        Query<DepartmentModel>("SELECT * FROM Department_mst WHERE IFNULL(@CompanyCode, '') IN ('', CompanyCode) ORDER BY Id", model);

    /// <summary>
    /// Stores every credential in one transaction; a user name that exists already is replaced.
    /// </summary>
    public async Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_CreateLogInCred_Json(List<ELVABEX_CreateLoginCredModel> model)
    {
        // A null or empty list returns a Failed status before any SQL runs.
        if (model == null || model.Count == 0)
        {
            return new ELVABEX_FoChecklist_SubOptionModel_Response { Status = "Failed", Message = "No credentials to save" };
        }
        // Each list item supplies the four named parameters.
        await ExecuteInTransaction("INSERT OR REPLACE INTO ELVABEX_LoginCred_tbl(UserName, UserPass, EmpCode, RoleId) VALUES (@UserName, @UserPass, @EmpCode, @RoleId)", model);
        // The count in the message is the length of the list, not a number of rows that the
        // database reports as changed.
        return new ELVABEX_FoChecklist_SubOptionModel_Response { Status = "Success", Message = $"{model.Count} credentials saved" };
    }

    /// <summary>
    /// The user's row only where both the user name and the password match; else no row.
    /// </summary>
    public Task<IEnumerable<ELVABEX_CredDetailsDataModel>> Get_ELVABEX_CredDetailsData(string userName, string userPass) =>
        Query<ELVABEX_CredDetailsDataModel>(
            "SELECT c.UserName, c.EmpCode, e.EmpName, c.RoleId, r.RoleName FROM ELVABEX_LoginCred_tbl c " +
            "LEFT JOIN Employee_mst e ON e.EmpCode = c.EmpCode LEFT JOIN ROLE_TBL r ON r.RoleId = c.RoleId " +
            "WHERE c.UserName = @userName AND c.UserPass = @userPass", new { userName, userPass });

    /// <summary>
    /// Full role list in RoleId order.
    /// </summary>
    public Task<IEnumerable<ROLE_TBL>> GETROLE() =>
        Query<ROLE_TBL>("SELECT * FROM ROLE_TBL ORDER BY RoleId");

    public Task<IEnumerable<ACCESS_TBL>> ELVABEX_Master_AccessTypeTable() =>
        Query<ACCESS_TBL>("SELECT * FROM ACCESS_TBL ORDER BY AccessId");

    public async Task<returnMessageIn_ELVABEX_MenuModel> SubmitIn_ELVABEX_MenuTbl(SubmitIn_ELVABEX_MenuModel model)
    {
        // RETURNING Id yields the key of the inserted menu row, which QuerySingle reads as an int
        // for MenuId.
        var menuId = await QuerySingle<int>("INSERT INTO ELVABEX_Menu_tbl(MenuName, MenuUrl, RoleId, AccessId) VALUES (@MenuName, @MenuUrl, @RoleId, @AccessId) RETURNING Id", model);
        return new returnMessageIn_ELVABEX_MenuModel { MenuId = menuId, Message = "Menu saved" };
    }

    /// <summary>
    /// The LEFT JOINs keep menu items whose RoleId or AccessId has no match; RoleName or AccessName
    /// then comes back null.
    /// </summary>
    public Task<IEnumerable<GetELVABEX_MenuModel>> GetELVABEX_Menu_tbl() =>
        Query<GetELVABEX_MenuModel>(
            "SELECT m.Id, m.MenuName, m.MenuUrl, r.RoleName, a.AccessName FROM ELVABEX_Menu_tbl m " +
            "LEFT JOIN ROLE_TBL r ON r.RoleId = m.RoleId LEFT JOIN ACCESS_TBL a ON a.AccessId = m.AccessId ORDER BY m.Id");

    /// <summary>
    /// Code and name pairs for the employee and unit drop-downs, sorted by code.
    /// </summary>
    public Task<IEnumerable<FillEmpNameInddlModel>> Get_EmpNameInddl() =>
        Query<FillEmpNameInddlModel>("SELECT EmpCode, EmpName FROM Employee_mst ORDER BY EmpCode");

    public Task<IEnumerable<FillUnitNameInddlModel>> Get_UnitNameInddl() =>
        Query<FillUnitNameInddlModel>("SELECT UnitCode, UnitName FROM Unit_mst ORDER BY UnitCode");

    /// <summary>
    /// The clients of the units whose branch lies in the region (every region for 0), and is
    /// branch branchId where one is given.
    /// </summary>
    public Task<IEnumerable<ELVABEX_ClientREGIONBRANCH>> ELVABEX_BRANCHREGIONCLIENT(int regionId, int? branchId = null) =>
        Query<ELVABEX_ClientREGIONBRANCH>(
            "SELECT DISTINCT u.ClientCode, u.ClientName, b.BranchName, r.RegionName FROM Unit_mst u " +
            "JOIN HRMS_BranchMaster b ON b.BranchCode = u.BranchCode AND b.CompanyCode = u.CompanyCode " +
            "LEFT JOIN Region_mst r ON r.Id = b.RegionId WHERE (@regionId = 0 OR b.RegionId = @regionId) " +
            "AND (@branchId IS NULL OR b.Id = @branchId) ORDER BY u.ClientCode, b.BranchName", new { regionId, branchId });

    /// <summary>
    /// Expects the route plan table to be aliased r, and adds e and u. LEFT JOIN keeps route points
    /// whose employee or unit row is missing, with null names. The surrounding spaces let it sit
    /// between a table alias and the next keyword.
    /// </summary>
    private const string RouteJoins =
        " LEFT JOIN Employee_mst e ON e.EmpCode = r.EmpCode LEFT JOIN Unit_mst u ON u.UnitCode = r.UnitCode ";

    /// <summary>
    /// There is no column list, so the seven values fill the table's columns in declared order, and
    /// the table must have exactly that many columns. NULLIF turns an Id of 0 into NULL so the
    /// database picks the id for a new visit. A nonzero Id is written as given, and OR REPLACE
    /// replaces any row it conflicts with. RETURNING Id gives the id in both cases.
    /// </summary>
    private const string SiteVisitUpsert =
        "INSERT OR REPLACE INTO ELVABEX_foSiteVisit_tbl VALUES (NULLIF(@Id, 0), @EmpCode, @UnitCode, @Latitude, @Longitude, @Remarks, " + Now + ") RETURNING Id";

    /// <summary>
    /// Joins Unit_mst twice: as pu for the unit of the original visit plan and as du for the unit
    /// diverted to, so both names come back in one row. It ends in a space so that a WHERE clause
    /// can follow.
    /// </summary>
    private const string DiversionSelect =
        "SELECT d.Id AS DiversionId, d.VisitPlanId, d.EmpCode, p.VisitDate, pu.UnitName AS PlannedUnitName, du.UnitName AS DivertedUnitName, " +
        "d.Reason, d.DivertedOn FROM ELVABEX_visitPlan_Diversion_tbl d LEFT JOIN ELVABEX_visitPlan_tbl p ON p.Id = d.VisitPlanId " +
        "LEFT JOIN Unit_mst pu ON pu.UnitCode = p.UnitCode LEFT JOIN Unit_mst du ON du.UnitCode = d.DivertedUnitCode ";

    /// <summary>
    /// RETURNING * sends back the whole stored row, so the caller sees the new Id and the PunchTime
    /// that Now set.
    /// </summary>
    public Task<ELVABEX_punchInOutModel> Submit_ELVABEX_punchInOut(ELVABEX_punchInOutModel model) =>
        QuerySingle<ELVABEX_punchInOutModel>("INSERT INTO ELVABEX_punchInOut_tbl(EmpCode, PunchType, Latitude, Longitude, PunchTime) VALUES (@EmpCode, @PunchType, @Latitude, @Longitude, " + Now + ") RETURNING *", model);

    /// <summary>
    /// Only punches whose PunchTime falls on the date that Today gives are returned. Punches with
    /// equal times are ordered by Id.
    /// </summary>
    public Task<IEnumerable<ELVABEX_todayPunchInModel>> Get_ELVABEX_todayPunchInStatus(string empCode) =>
        Query<ELVABEX_todayPunchInModel>("SELECT * FROM ELVABEX_punchInOut_tbl WHERE IFNULL(@empCode, '') IN ('', EmpCode) AND date(PunchTime) = " + Today + " ORDER BY PunchTime, Id", new { empCode });

    /// <summary>
    /// Sequence is the column the route queries below sort points by within a route.
    /// </summary>
    public Task<ELVABEX_routePlanModel> Submit_ELVABEX_routePlan_tbl(ELVABEX_routePlanModel model) =>
        Save("ELVABEX_routePlan_tbl", "RouteCode, RouteName, Type, EmpCode, UnitCode, Sequence", model);

    public Task<IEnumerable<Get_ELVABEX_routePlanModel>> Get_ELVABEX_routeDetailById(int id) =>
        Query<Get_ELVABEX_routePlanModel>("SELECT r.*, e.EmpName, u.UnitName FROM ELVABEX_routePlan_tbl r" + RouteJoins + "WHERE @id = 0 OR r.Id = @id ORDER BY r.Id", new { id });

    /// <summary>
    /// Type has no match-all value, so each call returns routes of exactly that Type. DISTINCT
    /// collapses the one row per route point into one row per route.
    /// </summary>
    public Task<IEnumerable<FillrouteNameInddlModel>> Get_routeNameInddl(int Type) =>
        Query<FillrouteNameInddlModel>("SELECT DISTINCT RouteCode, RouteName FROM ELVABEX_routePlan_tbl WHERE Type = @Type ORDER BY RouteCode", new { Type });

    /// <summary>
    /// DISTINCT leaves one row per employee, however many points that employee has on the route.
    /// </summary>
    public Task<IEnumerable<FillroutewiseEmpNameInddlModel>> Get_routewiseEmpNameInddl(string routeCode) =>
        Query<FillroutewiseEmpNameInddlModel>("SELECT DISTINCT r.EmpCode, e.EmpName FROM ELVABEX_routePlan_tbl r" + RouteJoins + "WHERE IFNULL(@routeCode, '') IN ('', r.RouteCode) ORDER BY r.EmpCode", new { routeCode });

    /// <summary>
    /// The three route-visit lookups all go through RouteVisits, passing 0 or null for the filters
    /// they do not use. For example, Get_RouteWiseEmpDetailsInddl("R1") returns every employee's
    /// points on route R1. LastVisitTime is null for a point with no visit yet.
    /// </summary>
    public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_ShowRouteVisitdataIngv(int Id) => RouteVisits(Id, null, null);

    public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteWiseEmpDetailsInddl(string routeCode) => RouteVisits(0, routeCode, null);

    public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteVisitListRouteCandEmpCWiseIngv(string routeCode, string empCode) =>
        RouteVisits(0, routeCode, empCode);

    /// <summary>
    /// Route points with each point's latest site visit by that employee at that unit.
    /// </summary>
    private Task<IEnumerable<ShowRouteVisitdataIngvModel>> RouteVisits(int Id, string routeCode, string empCode) =>
        Query<ShowRouteVisitdataIngvModel>(
            "SELECT r.*, e.EmpName, u.UnitName, (SELECT MAX(v.VisitTime) " +
            "FROM ELVABEX_foSiteVisit_tbl v WHERE v.EmpCode = r.EmpCode AND v.UnitCode = r.UnitCode) AS LastVisitTime FROM ELVABEX_routePlan_tbl r" +
            RouteJoins + "WHERE (@Id = 0 OR r.Id = @Id) AND IFNULL(@routeCode, '') IN ('', r.RouteCode) AND IFNULL(@empCode, '') IN ('', r.EmpCode) " +
            "ORDER BY r.RouteCode, r.EmpCode, r.Sequence", new { Id, routeCode, empCode });

    /// <summary>
    /// Adds the unit's Latitude and Longitude. Rows sort by Sequence first, so without an empCode,
    /// points of different employees interleave by sequence number.
    /// </summary>
    public Task<IEnumerable<SGMRPEmpCodeWiseModel>> GetVisitPlanRPEmpCodeWise(string empCode) =>
        Query<SGMRPEmpCodeWiseModel>("SELECT r.*, u.UnitName, u.Latitude, u.Longitude FROM ELVABEX_routePlan_tbl r" + RouteJoins + "WHERE IFNULL(@empCode, '') IN ('', r.EmpCode) ORDER BY r.Sequence, r.Id", new { empCode });

    /// <summary>
    /// Sorted by employee, then route, then sequence, so each employee's planned path comes out in
    /// order.
    /// </summary>
    public Task<IEnumerable<RouteSequence>> Getrealtimeroutepath(string Empcode = null) =>
        Query<RouteSequence>("SELECT r.*, u.UnitName, u.Latitude, u.Longitude FROM ELVABEX_routePlan_tbl r" + RouteJoins + "WHERE IFNULL(@Empcode, '') IN ('', r.EmpCode) ORDER BY r.EmpCode, r.RouteCode, r.Sequence", new { Empcode });

    /// <summary>
    /// QuerySingle&lt;dynamic&gt; maps the returned row to an untyped object, not to a model.
    /// </summary>
    public Task<dynamic> Submit_ELVABEX_realTimeTracking_tbl(ELVABEX_realTimeTrackingModel model) =>
        QuerySingle<dynamic>("INSERT INTO ELVABEX_realTimeTracking_tbl(EmpCode, Latitude, Longitude, BatteryLevel, TrackTime) VALUES (@EmpCode, @Latitude, @Longitude, @BatteryLevel, " + Now + ") RETURNING *", model);

    /// <summary>
    /// Today's track points in time order, with ties broken by Id, which gives the path drawn on
    /// the map.
    /// </summary>
    public Task<IEnumerable<RealTimePathModel>> Getrealtimepathstatusformap(string empcode = null) =>
        Query<RealTimePathModel>("SELECT * FROM ELVABEX_realTimeTracking_tbl WHERE IFNULL(@empcode, '') IN ('', EmpCode) AND date(TrackTime) = " + Today + " ORDER BY TrackTime, Id", new { empcode });

    /// <summary>
    /// pointFilter keeps only today's rows, and the latestFilter "1" is always true in SQLite.
    /// Every employee with a point today therefore appears once, at that employee's highest Id.
    /// </summary>
    public Task<IEnumerable<RealTimeTrackingModel>> Getstatusonlineformap() =>
        LatestTracks<RealTimeTrackingModel>("date(TrackTime) = " + Today, "1");

    /// <summary>
    /// pointFilter "1" considers every row, and the battery test is applied only to each employee's
    /// highest-Id row. Example: rows with Id 5 at level 15 and Id 9 at level 60; MAX(Id) picks 9,
    /// and 60 &lt; 20 fails, so that employee is left out.
    /// </summary>
    public Task<IEnumerable<Userstatuslowbatter>> Getuserstatuslowbattery() =>
        LatestTracks<Userstatuslowbatter>("1", "t.BatteryLevel < 20");

    /// <summary>
    /// Each employee's latest tracking point among the rows that pointFilter keeps, where it
    /// passes latestFilter.
    /// </summary>
    private Task<IEnumerable<T>> LatestTracks<T>(string pointFilter, string latestFilter) =>
        Query<T>(
            "SELECT t.*, e.EmpName FROM ELVABEX_realTimeTracking_tbl t LEFT JOIN Employee_mst e ON e.EmpCode = t.EmpCode WHERE t.Id IN " +
            $"(SELECT MAX(Id) FROM ELVABEX_realTimeTracking_tbl WHERE {pointFilter} GROUP BY EmpCode) AND {latestFilter} ORDER BY t.EmpCode");

    public async Task<ELVABEX_visitPlanmessageModel> Submit_ELVABEX_visitPlan_tbl(ELVABEX_visitPlanModel model)
    {
        // The plan's id is read from the model that Save returns.
        var plan = await Save("ELVABEX_visitPlan_tbl", "EmpCode, UnitCode, VisitDate", model);
        return new ELVABEX_visitPlanmessageModel { VisitPlanId = plan.Id, Message = "Visit plan saved" };
    }

    /// <summary>
    /// Plans are ordered by VisitDate and then by Id. Unit coordinates come along for the map.
    /// </summary>
    public Task<IEnumerable<ELVABEX_FoRoutePlanList_Model>> GetVisitPlanForEmpCode(string empCode) =>
        Query<ELVABEX_FoRoutePlanList_Model>("SELECT p.Id AS VisitPlanId, p.VisitDate, p.UnitCode, u.UnitName, u.Latitude, u.Longitude FROM ELVABEX_visitPlan_tbl p " +
            "LEFT JOIN Unit_mst u ON u.UnitCode = p.UnitCode WHERE IFNULL(@empCode, '') IN ('', p.EmpCode) ORDER BY p.VisitDate, p.Id", new { empCode });

    public async Task<ELVABEX_visitPlanDiversionmessageModel> ELVABEX_visitPlan_Diversion_tbl(visitPlan_DiversionModel model)
    {
        // The diversion is a row of its own that links back to the plan through VisitPlanId. Its
        // time is taken from Now.
        var diversionId = await QuerySingle<int>("INSERT INTO ELVABEX_visitPlan_Diversion_tbl(VisitPlanId, EmpCode, DivertedUnitCode, Reason, DivertedOn) " +
            "VALUES (@VisitPlanId, @EmpCode, @DivertedUnitCode, @Reason, " + Now + ") RETURNING Id", model);
        return new ELVABEX_visitPlanDiversionmessageModel { DiversionId = diversionId, Message = "Visit plan diversion saved" };
    }

    /// <summary>
    /// Dates are compared through date(), so time of day is ignored and BETWEEN includes both ends.
    /// A null FromDate or ToDate makes date() null, so no row passes. Diversions whose plan row is
    /// missing have a null VisitDate and are dropped as well.
    /// </summary>
    public Task<IEnumerable<getDiverseVisitIngvModel>> ELVABEX_getVisitDiverseRouteIngv(DiverseVisitIngvModel model) =>
        Query<getDiverseVisitIngvModel>(DiversionSelect + "WHERE IFNULL(@EmpCode, '') IN ('', d.EmpCode) AND date(p.VisitDate) BETWEEN date(@FromDate) AND date(@ToDate) ORDER BY d.Id", model);

    /// <summary>
    /// No date filter here, only the optional employee.
    /// </summary>
    public Task<IEnumerable<visitPlanDiversionDetailsModel>> Get_ELVABEX_visitPlanDiversionDetails(string empCode) =>
        Query<visitPlanDiversionDetailsModel>(DiversionSelect + "WHERE IFNULL(@empCode, '') IN ('', d.EmpCode) ORDER BY d.Id", new { empCode });

    public async Task<ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisit_tbl(ELVABEX_foSiteVisitModel model)
    {
        // Runs the same upsert as the list submit, so an Id of 0 adds a visit and any other Id is
        // written as given.
        return new ELVABEX_foSiteVisitMessageModel { VisitId = await QuerySingle<int>(SiteVisitUpsert, model), Message = "Site visit saved" };
    }

    /// <summary>
    /// Stores every visit in one transaction and answers with the VisitId of the last.
    /// </summary>
    public async Task<ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisitLst(List<ELVABEX_foSiteVisitModel> objRoot)
    {
        // A null or empty list returns only a message, with VisitId left at its default, and no
        // SQL runs.
        if (objRoot == null || objRoot.Count == 0)
        {
            return new ELVABEX_foSiteVisitMessageModel { Message = "No site visits to save" };
        }
        return new ELVABEX_foSiteVisitMessageModel { VisitId = await ExecuteInTransaction(SiteVisitUpsert, objRoot), Message = $"{objRoot.Count} site visits saved" };
    }

    /// <summary>
    /// Either filter can be left out on its own. With only a company code, every unit of that
    /// company comes back.
    /// </summary>
    public Task<IEnumerable<ELVABEX_OBTEROBankSiteVisitePointsModel>> Get_ELVABEX_OBTEROBankSiteVisitePoints(string fk_companyId, string clientCode) =>
        Query<ELVABEX_OBTEROBankSiteVisitePointsModel>("SELECT * FROM Unit_mst WHERE IFNULL(@fk_companyId, '') IN ('', CompanyCode) " +
            "AND IFNULL(@clientCode, '') IN ('', ClientCode) ORDER BY UnitCode", new { fk_companyId, clientCode });

    /// <summary>
    /// {0} is filled by string.Format with the alias of the table that holds UnitCode. For example,
    /// with "p" the join reads u.UnitCode = p.UnitCode. The LEFT JOINs keep rows with no unit,
    /// whose StateId is then null.
    /// </summary>
    private const string UnitState = " LEFT JOIN Unit_mst u ON u.UnitCode = {0}.UnitCode LEFT JOIN State_mst s ON s.Id = u.StateId ";

    /// <summary>
    /// Needs the Unit_mst alias u in the query. A null or empty stateId passes every row, including
    /// rows with no unit. A set stateId drops those rows, because null never equals it.
    /// </summary>
    private const string StateFilter = "(IFNULL(@stateId, '') = '' OR u.StateId = @stateId)";

    /// <summary>
    /// Answers aliased a, with their employee, unit and checklist point. It ends in a space so that
    /// a WHERE clause can follow.
    /// </summary>
    private const string ChecklistAnswers =
        "FROM ELVABEX_FoChecklist_tbl a LEFT JOIN Employee_mst e ON e.EmpCode = a.EmpCode LEFT JOIN Unit_mst u ON u.UnitCode = a.UnitCode " +
        "LEFT JOIN CheckList_mst c ON c.Id = a.CheckListId ";

    /// <summary>
    /// Picks each employee's highest-Id punch of today and keeps it only if that punch is 'IN'. An
    /// employee who punched in and later punched out today is therefore not included.
    /// </summary>
    private const string OnlinePunches =
        "FROM ELVABEX_punchInOut_tbl p WHERE p.PunchType = 'IN' AND p.Id IN (SELECT MAX(Id) FROM ELVABEX_punchInOut_tbl WHERE date(PunchTime) = " + Today + " GROUP BY EmpCode)";

    /// <summary>
    /// Panic master rows for one unit, or for all units when the code is null or empty.
    /// </summary>
    public Task<IEnumerable<PanicMaster_mtbl>> Get_ELVABEX_PanicMaster(string unitCode) =>
        Query<PanicMaster_mtbl>("SELECT * FROM PanicMaster_mtbl WHERE IFNULL(@unitCode, '') IN ('', UnitCode) ORDER BY Id", new { unitCode });

    public async Task<ELVABEX_postInMessagePanic> Submit_ELVABEX_postInPanicMaster(ELVABEX_postInPanic model)
    {
        // The alert time comes from Now, and RETURNING Id supplies PanicId.
        var panicId = await QuerySingle<int>("INSERT INTO ELVABEX_panic_tbl(EmpCode, UnitCode, PanicType, Latitude, Longitude, Remarks, PostedOn) " +
            "VALUES (@EmpCode, @UnitCode, @PanicType, @Latitude, @Longitude, @Remarks, " + Now + ") RETURNING Id", model);
        return new ELVABEX_postInMessagePanic { PanicId = panicId, Message = "Panic alert posted" };
    }

    /// <summary>
    /// Newest alerts first; Id DESC orders alerts that share the same PostedOn.
    /// </summary>
    public Task<IEnumerable<PanicData>> GetPanicDataByStateAsync(string stateId = null) =>
        Query<PanicData>("SELECT p.*, u.UnitName, s.StateName FROM ELVABEX_panic_tbl p" + string.Format(UnitState, "p") +
            "WHERE " + StateFilter + " ORDER BY p.PostedOn DESC, p.Id DESC", new { stateId });

    /// <summary>
    /// Grouped by the unit's state. When no state is given, alerts without a matching unit form one
    /// group with a null StateId.
    /// </summary>
    public Task<IEnumerable<Statewisecounts>> Getstatewisecount(string stateId = null) =>
        Query<Statewisecounts>("SELECT u.StateId, s.StateName, COUNT(*) AS PanicCount FROM ELVABEX_panic_tbl p" + string.Format(UnitState, "p") +
            "WHERE " + StateFilter + " GROUP BY u.StateId ORDER BY u.StateId", new { stateId });

    /// <summary>
    /// Inner joins through the unit's ClientCode. A null or unknown unitCode matches nothing, so
    /// this lookup has no show-all case.
    /// </summary>
    public Task<IEnumerable<checkListMasterModel>> GetELVABEX_getClientWiseChecklist(string unitCode) =>
        Query<checkListMasterModel>("SELECT c.* FROM CheckList_mst c JOIN Unit_mst u ON u.ClientCode = c.ClientCode WHERE u.UnitCode = @unitCode ORDER BY c.Id", new { unitCode });

    /// <summary>
    /// Stores every answer in one transaction.
    /// </summary>
    public async Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_FoChecklist_Json(List<ELVABEX_FoChecklistModel> model)
    {
        // A null or empty list returns a Failed status before any SQL runs.
        if (model == null || model.Count == 0)
        {
            return new ELVABEX_FoChecklist_SubOptionModel_Response { Status = "Failed", Message = "No checklist answers to save" };
        }
        // Every answer in the batch gets its SubmittedOn time from Now.
        await ExecuteInTransaction("INSERT INTO ELVABEX_FoChecklist_tbl(VisitId, EmpCode, UnitCode, CheckListId, Answer, Observation, SubmittedOn) " +
            "VALUES (@VisitId, @EmpCode, @UnitCode, @CheckListId, @Answer, @Observation, " + Now + ")", model);
        return new ELVABEX_FoChecklist_SubOptionModel_Response { Status = "Success", Message = $"{model.Count} checklist answers saved" };
    }

    /// <summary>
    /// Only answers submitted on the date that Today gives.
    /// </summary>
    public Task<IEnumerable<CheckListSubmitionitionModel>> CheckListSubmitionition(string empCode, string unitCode) =>
        Query<CheckListSubmitionitionModel>("SELECT a.*, c.CheckPoint " + ChecklistAnswers + "WHERE IFNULL(@empCode, '') IN ('', a.EmpCode) " +
            "AND IFNULL(@unitCode, '') IN ('', a.UnitCode) AND date(a.SubmittedOn) = " + Today + " ORDER BY a.Id", new { empCode, unitCode });

    /// <summary>
    /// Only a null FromDate or ToDate leaves that bound open, because the test is IS NULL. Both
    /// bounds are inclusive and compare whole dates.
    /// </summary>
    public Task<IEnumerable<GenerateChecklistRptModel>> GetELVABEX_GenerateChecklistReport(ChecklistParameterModel model) =>
        Query<GenerateChecklistRptModel>("SELECT a.*, e.EmpName, u.UnitName, c.CheckPoint " + ChecklistAnswers +
            "WHERE (@FromDate IS NULL OR date(a.SubmittedOn) >= date(@FromDate)) AND (@ToDate IS NULL OR date(a.SubmittedOn) <= date(@ToDate)) " +
            "AND IFNULL(@EmpCode, '') IN ('', a.EmpCode) AND IFNULL(@UnitCode, '') IN ('', a.UnitCode) ORDER BY a.SubmittedOn, a.Id", model);

    /// <summary>
    /// The LEFT JOIN to the site visit supplies VisitTime. Answers are selected by their VisitId
    /// alone.
    /// </summary>
    public Task<IEnumerable<ProjectAuditData>> GetELVABEX_GetAuditReportDetails(string VISITID) =>
        Query<ProjectAuditData>("SELECT a.*, u.UnitName, e.EmpName, v.VisitTime, c.CheckPoint " + ChecklistAnswers +
            "LEFT JOIN ELVABEX_foSiteVisit_tbl v ON v.Id = a.VisitId WHERE a.VisitId = @VISITID ORDER BY a.Id", new { VISITID });

    /// <summary>
    /// Counts only answers with a non-empty Observation. Here an empty date string also leaves a
    /// bound open, because IFNULL turns null into '' before the test.
    /// </summary>
    public Task<IEnumerable<ChecklistObservationModel>> GetChecklistObservationscount(string stateId = null, string fromdate = null, string todate = null) =>
        Query<ChecklistObservationModel>("SELECT u.StateId, s.StateName, COUNT(*) AS ObservationCount FROM ELVABEX_FoChecklist_tbl a" + string.Format(UnitState, "a") +
            "WHERE IFNULL(a.Observation, '') <> '' AND " + StateFilter + " AND (IFNULL(@fromdate, '') = '' OR date(a.SubmittedOn) >= date(@fromdate)) " +
            "AND (IFNULL(@todate, '') = '' OR date(a.SubmittedOn) <= date(@todate)) GROUP BY u.StateId ORDER BY u.StateId", new { stateId, fromdate, todate });

    /// <summary>
    /// Number of units per state, taken straight from Unit_mst without the UnitState joins.
    /// </summary>
    public Task<IEnumerable<Statewisesitescounts>> Getsitecountbystate(string stateId = null) =>
        Query<Statewisesitescounts>("SELECT u.StateId, s.StateName, COUNT(*) AS SiteCount FROM Unit_mst u LEFT JOIN State_mst s ON s.Id = u.StateId " +
            "WHERE " + StateFilter + " GROUP BY u.StateId ORDER BY u.StateId", new { stateId });

    /// <summary>
    /// Route points are counted under the state of their unit.
    /// </summary>
    public Task<IEnumerable<Statewiserpcounts>> Getrpcountbystate(string stateId = null) =>
        Query<Statewiserpcounts>("SELECT u.StateId, s.StateName, COUNT(*) AS RpCount FROM ELVABEX_routePlan_tbl r" + string.Format(UnitState, "r") +
            "WHERE " + StateFilter + " GROUP BY u.StateId ORDER BY u.StateId", new { stateId });

    /// <summary>
    /// Full unit rows, including coordinates, optionally limited to one state.
    /// </summary>
    public Task<IEnumerable<getlatlonformap>> GetLAT_LON_MAP(string stateId = null) =>
        Query<getlatlonformap>("SELECT * FROM Unit_mst u WHERE " + StateFilter + " ORDER BY u.UnitCode", new { stateId });

    public Task<IEnumerable<getsitesmodel>> Getsitesdetails(string stateId = null) =>
        Query<getsitesmodel>("SELECT u.*, s.StateName FROM Unit_mst u LEFT JOIN State_mst s ON s.Id = u.StateId WHERE " + StateFilter + " ORDER BY u.UnitCode", new { stateId });

    /// <summary>
    /// RouteJoins already defines u, so the state join and StateFilter can use it.
    /// </summary>
    public Task<IEnumerable<GetRPDetailsModel>> getrpdetails(string stateId = null) =>
        Query<GetRPDetailsModel>("SELECT r.*, e.EmpName, u.UnitName, s.StateName FROM ELVABEX_routePlan_tbl r" + RouteJoins +
            "LEFT JOIN State_mst s ON s.Id = u.StateId WHERE " + StateFilter + " ORDER BY r.RouteCode, r.Sequence, r.Id", new { stateId });

    /// <summary>
    /// Filters by the employee's own StateId, not by a unit's state as the other dashboard queries
    /// do. The inner join keeps only employees whose latest punch today is IN.
    /// </summary>
    public Task<IEnumerable<Userstatusonline>> GetUserstatusonline(string stateId = null) =>
        Query<Userstatusonline>("SELECT p.*, e.EmpName FROM Employee_mst e JOIN (SELECT p.* " + OnlinePunches + ") p ON p.EmpCode = e.EmpCode " +
            "WHERE IFNULL(@stateId, '') = '' OR e.StateId = @stateId ORDER BY e.EmpCode", new { stateId });

    /// <summary>
    /// The complement of the online set: employees whose latest punch today is OUT, and employees
    /// with no punch today.
    /// </summary>
    public Task<IEnumerable<Userstatusoffline>> Getuserstatusoffline() =>
        Query<Userstatusoffline>("SELECT EmpCode, EmpName FROM Employee_mst WHERE EmpCode NOT IN (SELECT p.EmpCode " + OnlinePunches + ") ORDER BY EmpCode");
}

using ELVABEX.Web.API.Models.Model.MasterModel;
using ELVABEX.Web.API.Models.Model.ReportsModel;
using ELVABEX.Web.API.Repository.Contract;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_foSiteVisitModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_postInPanic;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_visitPlanModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.SubmitIn_ELVABEX_MenuModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.visitPlan_DiversionModel;

namespace ELVABEX.Web.API.Repository.Implementation
{
    /// <summary>
    /// IMasterRepository over the SQLite store. An int id of 0 and a null or empty string filter
    /// select every row; lists come back in a stable order.
    /// </summary>
    public class MasterRepository : BaseRepository, IMasterRepository
    {
        public MasterRepository(SqliteConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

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

        public Task<IEnumerable<BranchMasterModel>> GetCmpWiseHRMS_BranchMaster(string id) =>
            Query<BranchMasterModel>("SELECT * FROM HRMS_BranchMaster WHERE IFNULL(@id, '') IN ('', CompanyCode) ORDER BY Id", new { id });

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
            if (model == null || model.Count == 0)
            {
                return new ELVABEX_FoChecklist_SubOptionModel_Response { Status = "Failed", Message = "No credentials to save" };
            }
            await ExecuteInTransaction("INSERT OR REPLACE INTO ELVABEX_LoginCred_tbl(UserName, UserPass, EmpCode, RoleId) VALUES (@UserName, @UserPass, @EmpCode, @RoleId)", model);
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

        public Task<IEnumerable<ROLE_TBL>> GETROLE() =>
            Query<ROLE_TBL>("SELECT * FROM ROLE_TBL ORDER BY RoleId");

        public Task<IEnumerable<ACCESS_TBL>> ELVABEX_Master_AccessTypeTable() =>
            Query<ACCESS_TBL>("SELECT * FROM ACCESS_TBL ORDER BY AccessId");

        public async Task<returnMessageIn_ELVABEX_MenuModel> SubmitIn_ELVABEX_MenuTbl(SubmitIn_ELVABEX_MenuModel model)
        {
            var menuId = await QuerySingle<int>("INSERT INTO ELVABEX_Menu_tbl(MenuName, MenuUrl, RoleId, AccessId) VALUES (@MenuName, @MenuUrl, @RoleId, @AccessId) RETURNING Id", model);
            return new returnMessageIn_ELVABEX_MenuModel { MenuId = menuId, Message = "Menu saved" };
        }

        public Task<IEnumerable<GetELVABEX_MenuModel>> GetELVABEX_Menu_tbl() =>
            Query<GetELVABEX_MenuModel>(
                "SELECT m.Id, m.MenuName, m.MenuUrl, r.RoleName, a.AccessName FROM ELVABEX_Menu_tbl m " +
                "LEFT JOIN ROLE_TBL r ON r.RoleId = m.RoleId LEFT JOIN ACCESS_TBL a ON a.AccessId = m.AccessId ORDER BY m.Id");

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

        // Filled by the issues that follow the build.
        public Task<ELVABEX_punchInOutModel> Submit_ELVABEX_punchInOut(ELVABEX_punchInOutModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ELVABEX_todayPunchInModel>> Get_ELVABEX_todayPunchInStatus(string empCode) =>
            throw new NotImplementedException();

        public Task<ELVABEX_routePlanModel> Submit_ELVABEX_routePlan_tbl(ELVABEX_routePlanModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<Get_ELVABEX_routePlanModel>> Get_ELVABEX_routeDetailById(int id) =>
            throw new NotImplementedException();

        public Task<dynamic> Submit_ELVABEX_realTimeTracking_tbl(ELVABEX_realTimeTrackingModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<PanicMaster_mtbl>> Get_ELVABEX_PanicMaster(string unitCode) =>
            throw new NotImplementedException();

        public Task<ELVABEX_postInMessagePanic> Submit_ELVABEX_postInPanicMaster(ELVABEX_postInPanic model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<checkListMasterModel>> GetELVABEX_getClientWiseChecklist(string unitCode) =>
            throw new NotImplementedException();

        public Task<IEnumerable<CheckListSubmitionitionModel>> CheckListSubmitionition(string empCode, string unitCode) =>
            throw new NotImplementedException();

        public Task<IEnumerable<FillrouteNameInddlModel>> Get_routeNameInddl(int Type) =>
            throw new NotImplementedException();

        public Task<IEnumerable<FillroutewiseEmpNameInddlModel>> Get_routewiseEmpNameInddl(string routeCode) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_ShowRouteVisitdataIngv(int Id) =>
            throw new NotImplementedException();

        public Task<ELVABEX_visitPlanmessageModel> Submit_ELVABEX_visitPlan_tbl(ELVABEX_visitPlanModel model) =>
            throw new NotImplementedException();

        public Task<ELVABEX_visitPlanDiversionmessageModel> ELVABEX_visitPlan_Diversion_tbl(visitPlan_DiversionModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<getDiverseVisitIngvModel>> ELVABEX_getVisitDiverseRouteIngv(DiverseVisitIngvModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<visitPlanDiversionDetailsModel>> Get_ELVABEX_visitPlanDiversionDetails(string empCode) =>
            throw new NotImplementedException();

        public Task<ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisit_tbl(ELVABEX_foSiteVisitModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ELVABEX_OBTEROBankSiteVisitePointsModel>> Get_ELVABEX_OBTEROBankSiteVisitePoints(string fk_companyId, string clientCode) =>
            throw new NotImplementedException();

        public Task<ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisitLst(List<ELVABEX_foSiteVisitModel> objRoot) =>
            throw new NotImplementedException();

        public Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_FoChecklist_Json(List<ELVABEX_FoChecklistModel> model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<GenerateChecklistRptModel>> GetELVABEX_GenerateChecklistReport(ChecklistParameterModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ELVABEX_FoRoutePlanList_Model>> GetVisitPlanForEmpCode(string empCode) =>
            throw new NotImplementedException();

        public Task<IEnumerable<SGMRPEmpCodeWiseModel>> GetVisitPlanRPEmpCodeWise(string empCode) =>
            throw new NotImplementedException();

        public Task<IEnumerable<PanicData>> GetPanicDataByStateAsync(string stateId = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<Statewisecounts>> Getstatewisecount(string stateId = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<Statewisesitescounts>> Getsitecountbystate(string stateId = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<Statewiserpcounts>> Getrpcountbystate(string stateId = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<getlatlonformap>> GetLAT_LON_MAP(string stateId = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<getsitesmodel>> Getsitesdetails(string stateId = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<GetRPDetailsModel>> getrpdetails(string stateId = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ChecklistObservationModel>> GetChecklistObservationscount(string stateId = null, string fromdate = null, string todate = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<RealTimePathModel>> Getrealtimepathstatusformap(string empcode = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<RouteSequence>> Getrealtimeroutepath(string Empcode = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<RealTimeTrackingModel>> Getstatusonlineformap() =>
            throw new NotImplementedException();

        public Task<IEnumerable<Userstatusonline>> GetUserstatusonline(string stateId = null) =>
            throw new NotImplementedException();

        public Task<IEnumerable<Userstatusoffline>> Getuserstatusoffline() =>
            throw new NotImplementedException();

        public Task<IEnumerable<Userstatuslowbatter>> Getuserstatuslowbattery() =>
            throw new NotImplementedException();

        public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteWiseEmpDetailsInddl(string routeCode) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteVisitListRouteCandEmpCWiseIngv(string routeCode, string empCode) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ProjectAuditData>> GetELVABEX_GetAuditReportDetails(string VISITID) =>
            throw new NotImplementedException();
    }
}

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

        // Filled by the issues that follow the build.
        public Task<IEnumerable<HospitalDetailsModel>> GetHospitalDetails(int id) =>
            throw new NotImplementedException();

        public Task<HospitalDetailsModel> SubmitHospitalDetails(HospitalDetailsModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<PoliceStationDetailsModel>> GetPoliceStationDetails(int id) =>
            throw new NotImplementedException();

        public Task<PoliceStationDetailsModel> SubmitPoliceStation(PoliceStationDetailsModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<FireStationDetailsModel>> GetFireStationDetails(int id) =>
            throw new NotImplementedException();

        public Task<FireStationDetailsModel> SubmitFireStation(FireStationDetailsModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<BranchMasterModel>> GetCmpWiseHRMS_BranchMaster(string id) =>
            throw new NotImplementedException();

        public Task<IEnumerable<CompanyMasterModel>> GetHRMS_CompanyMasterDetails() =>
            throw new NotImplementedException();

        public Task<IEnumerable<DesignationModel>> GetDesignationDetails(DesignationModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<DepartmentModel>> GetDepartmentDetails(DepartmentModel model) =>
            throw new NotImplementedException();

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

        public Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_CreateLogInCred_Json(List<ELVABEX_CreateLoginCredModel> model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ELVABEX_CredDetailsDataModel>> Get_ELVABEX_CredDetailsData(string userName, string userPass) =>
            throw new NotImplementedException();

        public Task<IEnumerable<GetELVABEX_MenuModel>> GetELVABEX_Menu_tbl() =>
            throw new NotImplementedException();

        public Task<returnMessageIn_ELVABEX_MenuModel> SubmitIn_ELVABEX_MenuTbl(SubmitIn_ELVABEX_MenuModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<GenerateChecklistRptModel>> GetELVABEX_GenerateChecklistReport(ChecklistParameterModel model) =>
            throw new NotImplementedException();

        public Task<IEnumerable<ROLE_TBL>> GETROLE() =>
            throw new NotImplementedException();

        public Task<IEnumerable<ACCESS_TBL>> ELVABEX_Master_AccessTypeTable() =>
            throw new NotImplementedException();

        public Task<IEnumerable<ELVABEX_ClientREGIONBRANCH>> ELVABEX_BRANCHREGIONCLIENT(int regionId, int? branchId = null) =>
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

        public Task<IEnumerable<FillEmpNameInddlModel>> Get_EmpNameInddl() =>
            throw new NotImplementedException();

        public Task<IEnumerable<FillUnitNameInddlModel>> Get_UnitNameInddl() =>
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

/*
 * Each member is mapped at start-up to one endpoint under /api/Master, named exactly as the
 * method. A member whose parameters are all string, int or int? (or that has none) answers GET and
 * takes them from the query string under the parameter names. Any other member answers POST and
 * reads its single model or list from the JSON body. A query parameter with a default may be left
 * out; one without a default must be present, or the request gets 400 Bad Request. Whatever the
 * awaited task yields is written back as JSON with the models' own property names.
 */
using ELVABEX.Web.API.Models.Model.MasterModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_foSiteVisitModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_postInPanic;
using static ELVABEX.Web.API.Models.Model.MasterModel.SubmitIn_ELVABEX_MenuModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.visitPlan_DiversionModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_visitPlanModel;
using ELVABEX.Web.API.Models.Model.ReportsModel;

namespace ELVABEX.Web.API.Business.Contract;

/// <summary>
/// The business operations of the master data, field and dashboard jobs: one member for each
/// public method of MasterBusiness.
/// </summary>
public interface IMasterBusiness
{
    /// <summary>
    /// The int id arrives as the query key id and is converted with the invariant culture, so ?id=3
    /// passes 3. A value that is not an integer makes the conversion throw before the business code
    /// is reached.
    /// </summary>
    Task<IEnumerable<CountryDetailsModel>> GetCountryDetails(int id);
    Task<CountryDetailsModel> SubmitCountryDetails(CountryDetailsModel model);
    Task<IEnumerable<StateDetailsModel>> GetStateDetails(int id);
    Task<StateDetailsModel> SubmitStateDetails(StateDetailsModel model);
    Task<IEnumerable<DistrictDetailsModel>> GetDistrictDetails(int id);
    Task<DistrictDetailsModel> SubmitDistrictDetails(DistrictDetailsModel model);
    Task<IEnumerable<CityDetailsModel>> GetCityDetails(int id);
    Task<CityDetailsModel> SubmitCityDetails(CityDetailsModel model);
    Task<IEnumerable<HospitalDetailsModel>> GetHospitalDetails(int id);
    Task<HospitalDetailsModel> SubmitHospitalDetails(HospitalDetailsModel model);
    Task<IEnumerable<PoliceStationDetailsModel>> GetPoliceStationDetails(int id);
    Task<PoliceStationDetailsModel> SubmitPoliceStation(PoliceStationDetailsModel model);
    Task<IEnumerable<FireStationDetailsModel>> GetFireStationDetails(int id);
    Task<FireStationDetailsModel> SubmitFireStation(FireStationDetailsModel model);
    Task<IEnumerable<BranchMasterModel>> GetCmpWiseHRMS_BranchMaster(string id);
    Task<IEnumerable<CompanyMasterModel>> GetHRMS_CompanyMasterDetails();
    /// <summary>
    /// Though named as reads, these two take a whole DesignationModel or DepartmentModel, so they
    /// are POST endpoints with the model as the JSON body. GetELVABEX_GenerateChecklistReport and
    /// ELVABEX_getVisitDiverseRouteIngv behave the same way.
    /// </summary>
    Task<IEnumerable<DesignationModel>> GetDesignationDetails(DesignationModel model);
    Task<IEnumerable<DepartmentModel>> GetDepartmentDetails(DepartmentModel model);
    Task<ELVABEX_punchInOutModel> Submit_ELVABEX_punchInOut(ELVABEX_punchInOutModel model);
    Task<IEnumerable<ELVABEX_todayPunchInModel>> Get_ELVABEX_todayPunchInStatus(string empCode);
    Task<ELVABEX_routePlanModel> Submit_ELVABEX_routePlan_tbl(ELVABEX_routePlanModel model);
    Task<IEnumerable<Get_ELVABEX_routePlanModel>> Get_ELVABEX_routeDetailById(int id);
    /// <summary>
    /// The dynamic answer is serialized from whatever object the implementation returns, so this
    /// contract does not fix its JSON shape.
    /// </summary>
    Task<dynamic> Submit_ELVABEX_realTimeTracking_tbl(ELVABEX_realTimeTrackingModel model);
    Task<IEnumerable<PanicMaster_mtbl>> Get_ELVABEX_PanicMaster(string unitCode);
    Task<ELVABEX_postInMessagePanic> Submit_ELVABEX_postInPanicMaster(ELVABEX_postInPanic model);
    Task<IEnumerable<checkListMasterModel>> GetELVABEX_getClientWiseChecklist(string unitCode);
    Task<IEnumerable<CheckListSubmitionitionModel>> CheckListSubmitionition(string empCode, string unitCode);
    Task<IEnumerable<FillrouteNameInddlModel>> Get_routeNameInddl(int Type);
    Task<IEnumerable<FillroutewiseEmpNameInddlModel>> Get_routewiseEmpNameInddl(string routeCode);
    Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_ShowRouteVisitdataIngv(int Id);
    Task<ELVABEX_visitPlanmessageModel> Submit_ELVABEX_visitPlan_tbl(ELVABEX_visitPlanModel model);
    Task<ELVABEX_visitPlanDiversionmessageModel> ELVABEX_visitPlan_Diversion_tbl(visitPlan_DiversionModel model);
    Task<IEnumerable<getDiverseVisitIngvModel>> ELVABEX_getVisitDiverseRouteIngv(DiverseVisitIngvModel model);
    Task<IEnumerable<visitPlanDiversionDetailsModel>> Get_ELVABEX_visitPlanDiversionDetails(string empCode);
    Task<ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisit_tbl(ELVABEX_foSiteVisitModel model);
    Task<IEnumerable<ELVABEX_OBTEROBankSiteVisitePointsModel>> Get_ELVABEX_OBTEROBankSiteVisitePoints(string fk_companyId, string clientCode);
    /// <summary>
    /// For the list parameters here and on the next two lines, the whole JSON body must be an array
    /// of the element model; all three are POST endpoints.
    /// </summary>
    Task<ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisitLst(List<ELVABEX_foSiteVisitModel> objRoot);
    Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_FoChecklist_Json(List<ELVABEX_FoChecklistModel> model);
    Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_CreateLogInCred_Json(List<ELVABEX_CreateLoginCredModel> model);
    /// <summary>
    /// userName and userPass are both required query parameters of a GET; leaving either out gives
    /// 400.
    /// </summary>
    Task<IEnumerable<ELVABEX_CredDetailsDataModel>> Get_ELVABEX_CredDetailsData(string userName, string userPass);
    Task<IEnumerable<GetELVABEX_MenuModel>> GetELVABEX_Menu_tbl();
    Task<returnMessageIn_ELVABEX_MenuModel> SubmitIn_ELVABEX_MenuTbl(SubmitIn_ELVABEX_MenuModel model);
    Task<IEnumerable<GenerateChecklistRptModel>> GetELVABEX_GenerateChecklistReport(ChecklistParameterModel model);
    Task<IEnumerable<ROLE_TBL>> GETROLE();
    Task<IEnumerable<ACCESS_TBL>> ELVABEX_Master_AccessTypeTable();
    /// <summary>
    /// regionId must be sent, while branchId defaults to null, so it may be left out and then
    /// reaches the method as null.
    /// </summary>
    Task<IEnumerable<ELVABEX_ClientREGIONBRANCH>> ELVABEX_BRANCHREGIONCLIENT(int regionId, int? branchId = null);
    Task<IEnumerable<ELVABEX_FoRoutePlanList_Model>> GetVisitPlanForEmpCode(string empCode);
    Task<IEnumerable<SGMRPEmpCodeWiseModel>> GetVisitPlanRPEmpCodeWise(string empCode);
    /// <summary>
    /// Each parameter declared with = null, here and below, is optional in the query string; when
    /// it is left out, the method receives null.
    /// </summary>
    Task<IEnumerable<PanicData>> GetPanicDataByStateAsync(string stateId = null);
    Task<IEnumerable<Statewisecounts>> Getstatewisecount(string stateId = null);
    Task<IEnumerable<Statewisesitescounts>> Getsitecountbystate(string stateId = null);
    Task<IEnumerable<Statewiserpcounts>> Getrpcountbystate(string stateId = null);
    Task<IEnumerable<getlatlonformap>> GetLAT_LON_MAP(string stateId = null);
    Task<IEnumerable<FillEmpNameInddlModel>> Get_EmpNameInddl();
    Task<IEnumerable<FillUnitNameInddlModel>> Get_UnitNameInddl();
    Task<IEnumerable<getsitesmodel>> Getsitesdetails(string stateId = null);
    Task<IEnumerable<GetRPDetailsModel>> getrpdetails(string stateId = null);
    Task<IEnumerable<ChecklistObservationModel>> GetChecklistObservationscount(string stateId = null, string fromdate = null, string todate = null);
    Task<IEnumerable<RealTimePathModel>> Getrealtimepathstatusformap(string empcode = null);
    Task<IEnumerable<RouteSequence>> Getrealtimeroutepath(string Empcode = null);
    Task<IEnumerable<RealTimeTrackingModel>> Getstatusonlineformap();
    Task<IEnumerable<Userstatusonline>> GetUserstatusonline(string stateId = null);
    Task<IEnumerable<Userstatusoffline>> Getuserstatusoffline();
    Task<IEnumerable<Userstatuslowbatter>> Getuserstatuslowbattery();
    Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteWiseEmpDetailsInddl(string routeCode);
    Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteVisitListRouteCandEmpCWiseIngv(string routeCode, string empCode);
    /// <summary>
    /// VISITID is read from the query key of that spelling and has no default, so it is required.
    /// </summary>
    Task<IEnumerable<ProjectAuditData>> GetELVABEX_GetAuditReportDetails(string VISITID);
}

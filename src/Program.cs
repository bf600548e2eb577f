using Dapper;
using ELVABEX.Web.API.Business.Contract;
using ELVABEX.Web.API.Business.Implementation;
using ELVABEX.Web.API.Business.PriceRevision;
using ELVABEX.Web.API.Business.PriceRevisionImplementation;
using ELVABEX.Web.API.Models.Model;
using ELVABEX.Web.API.Models.Model.MasterModel;
using ELVABEX.Web.API.Models.Model.ReportsModel;
using ELVABEX.Web.API.Models.PriceRevisionModels;
using ELVABEX.Web.API.Repository;
using ELVABEX.Web.API.Repository.Contract;
using ELVABEX.Web.API.Repository.Implementation;
using ELVABEX.Web.API.Repository.PriceRevision;
using ELVABEX.Web.API.Repository.PriceRevisionImplementation;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_postInPanic;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_visitPlanModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.visitPlan_DiversionModel;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton<SqliteConnectionFactory>();
builder.Services.AddScoped<IMasterRepository, MasterRepository>();
builder.Services.AddScoped<IPriceRevisonMasterRepository, PriceRevisionMasterRepository>();
builder.Services.AddScoped<IMasterBusiness, MasterBusiness>();
builder.Services.AddScoped<IPriceRevisonMasterBusiness, PriceRevisionMasterBusiness>();
// Answers carry the models' own property names, as the columns and the dynamic rows do.
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);

var app = builder.Build();

// The schema is run once at start; each table is created only where it is missing.
using (var connection = app.Services.GetRequiredService<SqliteConnectionFactory>().CreateConnection())
{
    connection.Execute(File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, "Database", "schema.sql")));
}

// One endpoint a business method: scalar parameters from the query string, models and lists as a JSON body.
var master = app.MapGroup("/api/Master");
master.MapGet("GetCountryDetails", (IMasterBusiness business, int id) => business.GetCountryDetails(id));
master.MapPost("SubmitCountryDetails", (IMasterBusiness business, CountryDetailsModel model) => business.SubmitCountryDetails(model));
master.MapGet("GetStateDetails", (IMasterBusiness business, int id) => business.GetStateDetails(id));
master.MapPost("SubmitStateDetails", (IMasterBusiness business, StateDetailsModel model) => business.SubmitStateDetails(model));
master.MapGet("GetDistrictDetails", (IMasterBusiness business, int id) => business.GetDistrictDetails(id));
master.MapPost("SubmitDistrictDetails", (IMasterBusiness business, DistrictDetailsModel model) => business.SubmitDistrictDetails(model));
master.MapGet("GetCityDetails", (IMasterBusiness business, int id) => business.GetCityDetails(id));
master.MapPost("SubmitCityDetails", (IMasterBusiness business, CityDetailsModel model) => business.SubmitCityDetails(model));
master.MapGet("GetHospitalDetails", (IMasterBusiness business, int id) => business.GetHospitalDetails(id));
master.MapPost("SubmitHospitalDetails", (IMasterBusiness business, HospitalDetailsModel model) => business.SubmitHospitalDetails(model));
master.MapGet("GetPoliceStationDetails", (IMasterBusiness business, int id) => business.GetPoliceStationDetails(id));
master.MapPost("SubmitPoliceStation", (IMasterBusiness business, PoliceStationDetailsModel model) => business.SubmitPoliceStation(model));
master.MapGet("GetFireStationDetails", (IMasterBusiness business, int id) => business.GetFireStationDetails(id));
master.MapPost("SubmitFireStation", (IMasterBusiness business, FireStationDetailsModel model) => business.SubmitFireStation(model));
master.MapGet("GetCmpWiseHRMS_BranchMaster", (IMasterBusiness business, string id) => business.GetCmpWiseHRMS_BranchMaster(id));
master.MapGet("GetHRMS_CompanyMasterDetails", (IMasterBusiness business) => business.GetHRMS_CompanyMasterDetails());
master.MapPost("GetDesignationDetails", (IMasterBusiness business, DesignationModel model) => business.GetDesignationDetails(model));
master.MapPost("GetDepartmentDetails", (IMasterBusiness business, DepartmentModel model) => business.GetDepartmentDetails(model));
master.MapPost("Submit_ELVABEX_punchInOut", (IMasterBusiness business, ELVABEX_punchInOutModel model) => business.Submit_ELVABEX_punchInOut(model));
master.MapGet("Get_ELVABEX_todayPunchInStatus", (IMasterBusiness business, string empCode) => business.Get_ELVABEX_todayPunchInStatus(empCode));
master.MapPost("Submit_ELVABEX_routePlan_tbl", (IMasterBusiness business, ELVABEX_routePlanModel model) => business.Submit_ELVABEX_routePlan_tbl(model));
master.MapGet("Get_ELVABEX_routeDetailById", (IMasterBusiness business, int id) => business.Get_ELVABEX_routeDetailById(id));
master.MapPost("Submit_ELVABEX_realTimeTracking_tbl", (IMasterBusiness business, ELVABEX_realTimeTrackingModel model) => business.Submit_ELVABEX_realTimeTracking_tbl(model));
master.MapGet("Get_ELVABEX_PanicMaster", (IMasterBusiness business, string unitCode) => business.Get_ELVABEX_PanicMaster(unitCode));
master.MapPost("Submit_ELVABEX_postInPanicMaster", (IMasterBusiness business, ELVABEX_postInPanic model) => business.Submit_ELVABEX_postInPanicMaster(model));
master.MapGet("GetELVABEX_getClientWiseChecklist", (IMasterBusiness business, string unitCode) => business.GetELVABEX_getClientWiseChecklist(unitCode));
master.MapGet("CheckListSubmitionition", (IMasterBusiness business, string empCode, string unitCode) => business.CheckListSubmitionition(empCode, unitCode));
master.MapGet("Get_routeNameInddl", (IMasterBusiness business, int Type) => business.Get_routeNameInddl(Type));
master.MapGet("Get_routewiseEmpNameInddl", (IMasterBusiness business, string routeCode) => business.Get_routewiseEmpNameInddl(routeCode));
master.MapGet("Get_ShowRouteVisitdataIngv", (IMasterBusiness business, int Id) => business.Get_ShowRouteVisitdataIngv(Id));
master.MapPost("Submit_ELVABEX_visitPlan_tbl", (IMasterBusiness business, ELVABEX_visitPlanModel model) => business.Submit_ELVABEX_visitPlan_tbl(model));
master.MapPost("ELVABEX_visitPlan_Diversion_tbl", (IMasterBusiness business, visitPlan_DiversionModel model) => business.ELVABEX_visitPlan_Diversion_tbl(model));
master.MapPost("ELVABEX_getVisitDiverseRouteIngv", (IMasterBusiness business, DiverseVisitIngvModel model) => business.ELVABEX_getVisitDiverseRouteIngv(model));
master.MapGet("Get_ELVABEX_visitPlanDiversionDetails", (IMasterBusiness business, string empCode) => business.Get_ELVABEX_visitPlanDiversionDetails(empCode));
master.MapPost("Submit_ELVABEX_foSiteVisit_tbl", (IMasterBusiness business, ELVABEX_foSiteVisitModel model) => business.Submit_ELVABEX_foSiteVisit_tbl(model));
master.MapGet("Get_ELVABEX_OBTEROBankSiteVisitePoints", (IMasterBusiness business, string fk_companyId, string clientCode) => business.Get_ELVABEX_OBTEROBankSiteVisitePoints(fk_companyId, clientCode));
master.MapPost("Submit_ELVABEX_foSiteVisitLst", (IMasterBusiness business, List<ELVABEX_foSiteVisitModel> objRoot) => business.Submit_ELVABEX_foSiteVisitLst(objRoot));
master.MapPost("Submit_ELVABEX_FoChecklist_Json", (IMasterBusiness business, List<ELVABEX_FoChecklistModel> model) => business.Submit_ELVABEX_FoChecklist_Json(model));
master.MapPost("Submit_ELVABEX_CreateLogInCred_Json", (IMasterBusiness business, List<ELVABEX_CreateLoginCredModel> model) => business.Submit_ELVABEX_CreateLogInCred_Json(model));
master.MapGet("Get_ELVABEX_CredDetailsData", (IMasterBusiness business, string userName, string userPass) => business.Get_ELVABEX_CredDetailsData(userName, userPass));
master.MapGet("GetELVABEX_Menu_tbl", (IMasterBusiness business) => business.GetELVABEX_Menu_tbl());
master.MapPost("SubmitIn_ELVABEX_MenuTbl", (IMasterBusiness business, SubmitIn_ELVABEX_MenuModel model) => business.SubmitIn_ELVABEX_MenuTbl(model));
master.MapPost("GetELVABEX_GenerateChecklistReport", (IMasterBusiness business, ChecklistParameterModel model) => business.GetELVABEX_GenerateChecklistReport(model));
master.MapGet("GETROLE", (IMasterBusiness business) => business.GETROLE());
master.MapGet("ELVABEX_Master_AccessTypeTable", (IMasterBusiness business) => business.ELVABEX_Master_AccessTypeTable());
master.MapGet("ELVABEX_BRANCHREGIONCLIENT", (IMasterBusiness business, int regionId, int? branchId = null) => business.ELVABEX_BRANCHREGIONCLIENT(regionId, branchId));
master.MapGet("GetVisitPlanForEmpCode", (IMasterBusiness business, string empCode) => business.GetVisitPlanForEmpCode(empCode));
master.MapGet("GetVisitPlanRPEmpCodeWise", (IMasterBusiness business, string empCode) => business.GetVisitPlanRPEmpCodeWise(empCode));
master.MapGet("GetPanicDataByStateAsync", (IMasterBusiness business, string stateId = null) => business.GetPanicDataByStateAsync(stateId));
master.MapGet("Getstatewisecount", (IMasterBusiness business, string stateId = null) => business.Getstatewisecount(stateId));
master.MapGet("Getsitecountbystate", (IMasterBusiness business, string stateId = null) => business.Getsitecountbystate(stateId));
master.MapGet("Getrpcountbystate", (IMasterBusiness business, string stateId = null) => business.Getrpcountbystate(stateId));
master.MapGet("GetLAT_LON_MAP", (IMasterBusiness business, string stateId = null) => business.GetLAT_LON_MAP(stateId));
master.MapGet("Get_EmpNameInddl", (IMasterBusiness business) => business.Get_EmpNameInddl());
master.MapGet("Get_UnitNameInddl", (IMasterBusiness business) => business.Get_UnitNameInddl());
master.MapGet("Getsitesdetails", (IMasterBusiness business, string stateId = null) => business.Getsitesdetails(stateId));
master.MapGet("getrpdetails", (IMasterBusiness business, string stateId = null) => business.getrpdetails(stateId));
master.MapGet("GetChecklistObservationscount", (IMasterBusiness business, string stateId = null, string fromdate = null, string todate = null) => business.GetChecklistObservationscount(stateId, fromdate, todate));
master.MapGet("Getrealtimepathstatusformap", (IMasterBusiness business, string empcode = null) => business.Getrealtimepathstatusformap(empcode));
master.MapGet("Getrealtimeroutepath", (IMasterBusiness business, string Empcode = null) => business.Getrealtimeroutepath(Empcode));
master.MapGet("Getstatusonlineformap", (IMasterBusiness business) => business.Getstatusonlineformap());
master.MapGet("GetUserstatusonline", (IMasterBusiness business, string stateId = null) => business.GetUserstatusonline(stateId));
master.MapGet("Getuserstatusoffline", (IMasterBusiness business) => business.Getuserstatusoffline());
master.MapGet("Getuserstatuslowbattery", (IMasterBusiness business) => business.Getuserstatuslowbattery());
master.MapGet("Get_RouteWiseEmpDetailsInddl", (IMasterBusiness business, string routeCode) => business.Get_RouteWiseEmpDetailsInddl(routeCode));
master.MapGet("Get_RouteVisitListRouteCandEmpCWiseIngv", (IMasterBusiness business, string routeCode, string empCode) => business.Get_RouteVisitListRouteCandEmpCWiseIngv(routeCode, empCode));
master.MapGet("GetELVABEX_GetAuditReportDetails", (IMasterBusiness business, string VISITID) => business.GetELVABEX_GetAuditReportDetails(VISITID));

var priceRevision = app.MapGroup("/api/PriceRevisionMaster");
priceRevision.MapGet("GetCurrentStatusMastData", (IPriceRevisonMasterBusiness business) => business.GetCurrentStatusMastData());
priceRevision.MapGet("GetServiceMstData", (IPriceRevisonMasterBusiness business) => business.GetServiceMstData());
priceRevision.MapGet("GetRegionMstData", (IPriceRevisonMasterBusiness business) => business.GetRegionMstData());
priceRevision.MapGet("GetPriceStatusMstData", (IPriceRevisonMasterBusiness business) => business.GetPriceStatusMstData());
priceRevision.MapGet("GetBDPersonMstData", (IPriceRevisonMasterBusiness business) => business.GetBDPersonMstData());
priceRevision.MapGet("GetBillingTypeMstData", (IPriceRevisonMasterBusiness business) => business.GetBillingTypeMstData());
priceRevision.MapGet("GetStateMstData", (IPriceRevisonMasterBusiness business) => business.GetStateMstData());
priceRevision.MapGet("GetWageTypeMstData", (IPriceRevisonMasterBusiness business) => business.GetWageTypeMstData());
priceRevision.MapGet("GetHRMSCompanyMstData", (IPriceRevisonMasterBusiness business) => business.GetHRMSCompanyMstData());
priceRevision.MapGet("GetHRMSBranchMstData", (IPriceRevisonMasterBusiness business, string id) => business.GetHRMSBranchMstData(id));
priceRevision.MapGet("GetCommentMasterData", (IPriceRevisonMasterBusiness business) => business.GetCommentMasterData());
priceRevision.MapPost("ShowCompanyBranchWiseClientUnitDetails", (IPriceRevisonMasterBusiness business, PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel model) => business.ShowCompanyBranchWiseClientUnitDetails(model));
priceRevision.MapGet("ShowPriceRevisionMasterDataingv", (IPriceRevisonMasterBusiness business, int id) => business.ShowPriceRevisionMasterDataingv(id));
priceRevision.MapPost("SaveInPriceRevisionMastertlb", (IPriceRevisonMasterBusiness business, PriceRevisionModel.SaveInPriceRevisionMastertlbModel model) => business.SaveInPriceRevisionMastertlb(model));
priceRevision.MapGet("GetCmpBranchWiseClientData", (IPriceRevisonMasterBusiness business, string CompanyCode, string BranchCode) => business.GetCmpBranchWiseClientData(CompanyCode, BranchCode));
priceRevision.MapGet("GetCmpWiseBranchData", (IPriceRevisonMasterBusiness business, string Id) => business.GetCmpWiseBranchData(Id));
priceRevision.MapGet("GetReviesedDeginationData", (IPriceRevisonMasterBusiness business, string Id) => business.GetReviesedDeginationData(Id));
priceRevision.MapGet("GetBaseMasterData", (IPriceRevisonMasterBusiness business) => business.GetBaseMasterData());
priceRevision.MapPost("SaveClientRateDataIntlb", (IPriceRevisonMasterBusiness business, SaveClientRateMstModel model) => business.SaveClientRateDataIntlb(model));
priceRevision.MapGet("ShowClientRateMasterDataIngv", (IPriceRevisonMasterBusiness business, int Id) => business.ShowClientRateMasterDataIngv(Id));

app.Run();

public partial class Program { }

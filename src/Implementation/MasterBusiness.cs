/*
 * Forwards each request for master, attendance, route, visit, panic, checklist, credential, menu,
 * role and dashboard data to the matching method of an injected repository, and returns that
 * result unchanged. No method here adds validation, mapping, filtering or caching, so the rules on
 * inputs and outputs belong to the repository. Every method follows the same pattern. It awaits
 * the repository inside a try block; on any exception it writes an error entry with the exception
 * and a fixed text naming the method, then rethrows the same exception. The only state is the
 * repository reference set in the constructor, so methods share nothing between calls and may be
 * called in any order.
 */
using Microsoft.Extensions.Logging;
using ELVABEX.Web.API.Business.Contract;
using ELVABEX.Web.API.Models.Model.MasterModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_foSiteVisitModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_postInPanic;
using static ELVABEX.Web.API.Models.Model.MasterModel.SubmitIn_ELVABEX_MenuModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.visitPlan_DiversionModel;
using static ELVABEX.Web.API.Models.Model.MasterModel.ELVABEX_visitPlanModel;
using ELVABEX.Web.API.Models.Model.ReportsModel;
using ELVABEX.Web.API.Repository.Contract;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ELVABEX.Web.API.Business.Implementation
{
    /// <summary>
    /// Meets the business contract purely by delegation. The _logger used in every catch block is
    /// not declared here, so it is inherited from BaseBusiness, which receives the logger through
    /// the base constructor call.
    /// </summary>
    public class MasterBusiness : BaseBusiness, IMasterBusiness
    {
        /// <summary>
        /// Assigned once in the constructor and never changed, so every method talks to the same
        /// repository instance for this object's lifetime.
        /// </summary>
        private readonly IMasterRepository _masterRepository;
        /// <summary>
        /// ILogger&lt;MasterBusiness&gt; gives log entries this class as their category, which
        /// helps when filtering logs. The logger is handed to the base class rather than stored
        /// here.
        /// </summary>
        public MasterBusiness(ILogger<MasterBusiness> logger, IMasterRepository masterRepository) : base(logger)
        {
            // Failing fast means a missing repository is reported when the object is built, not as
            // a NullReferenceException on the first method call. The logger gets no such check in
            // this class.
            _masterRepository = masterRepository ?? throw new ArgumentNullException(nameof(masterRepository));
        }

        /// <summary>
        /// The int id reaches the repository unchecked, so zero, negative or any other value is
        /// interpreted there. The returned sequence, possibly empty, comes back as the same
        /// instance.
        /// </summary>
        public async Task<IEnumerable<CountryDetailsModel>> GetCountryDetails(int id)
        {
            try
            {
                // Awaiting here, instead of returning the task directly, keeps a faulted
                // repository task inside this try block, so asynchronous failures also reach the
                // catch below.
                return await _masterRepository.GetCountryDetails(id);
            }

            catch (Exception ex)
            {
                // The exception is passed as the first argument, so the logger records its type,
                // message and stack trace next to the fixed text naming this method. The method's
                // arguments are not logged.
                _logger.LogError(ex, "Exception MasterBusiness.GetCountryDetails");
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the repository's failure itself, not a wrapped or reset one.
                throw;
            }
        }

        /// <summary>
        /// The model goes to the repository with no null check or validation here, and whatever the
        /// repository returns is passed back as is.
        /// </summary>
        public async Task<CountryDetailsModel> SubmitCountryDetails(CountryDetailsModel model)
        {
            try
            {
                return await _masterRepository.SubmitCountryDetails(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SubmitCountryDetails");
                throw;
            }
        }

        /// <summary>
        /// Same pass-through as the country lookup: the id is not range-checked, and an empty
        /// result is returned as empty, not turned into an error.
        /// </summary>
        public async Task<IEnumerable<StateDetailsModel>> GetStateDetails(int id)
        {
            try
            {
                return await _masterRepository.GetStateDetails(id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetStateDetails");
                throw;
            }
        }

        /// <summary>
        /// Neither a null model nor missing fields are caught at this layer; such cases surface
        /// only if the repository throws, and then they are logged and rethrown.
        /// </summary>
        public async Task<StateDetailsModel> SubmitStateDetails(StateDetailsModel model)
        {
            try
            {
                return await _masterRepository.SubmitStateDetails(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SubmitStateDetails");
                throw;
            }
        }

        /// <summary>
        /// The id is handed over unchanged; this layer does not decide what a zero or unknown id
        /// returns.
        /// </summary>
        public async Task<IEnumerable<DistrictDetailsModel>> GetDistrictDetails(int id)
        {
            try
            {
                return await _masterRepository.GetDistrictDetails(id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetDistrictDetails");
                throw;
            }
        }

        /// <summary>
        /// The repository's result is returned directly, so any fields it fills in come back to the
        /// caller unaltered.
        /// </summary>
        public async Task<DistrictDetailsModel> SubmitDistrictDetails(DistrictDetailsModel model)
        {
            try
            {
                return await _masterRepository.SubmitDistrictDetails(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SubmitDistrictDetails");
                throw;
            }
        }

        /// <summary>
        /// The id is forwarded without checks, and the resulting sequence instance is returned
        /// without copying.
        /// </summary>
        public async Task<IEnumerable<CityDetailsModel>> GetCityDetails(int id)
        {
            try
            {
                return await _masterRepository.GetCityDetails(id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetCityDetails");
                throw;
            }
        }

        /// <summary>
        /// Submit calls in this class differ from their Get counterparts only in input and return
        /// types; each is still a single awaited repository call.
        /// </summary>
        public async Task<CityDetailsModel> SubmitCityDetails(CityDetailsModel model)
        {
            try
            {
                return await _masterRepository.SubmitCityDetails(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SubmitCityDetails");
                throw;
            }
        }

        /// <summary>
        /// Lookups by int id, like this one, carry no default value, so callers must always supply
        /// an id.
        /// </summary>
        public async Task<IEnumerable<HospitalDetailsModel>> GetHospitalDetails(int id)
        {
            try
            {
                return await _masterRepository.GetHospitalDetails(id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetHospitalDetails");
                throw;
            }
        }

        /// <summary>
        /// A failure here is logged once at this layer and then rethrown, so an outer handler that
        /// also logs will record the same exception a second time.
        /// </summary>
        public async Task<HospitalDetailsModel> SubmitHospitalDetails(HospitalDetailsModel model)
        {
            try
            {
                return await _masterRepository.SubmitHospitalDetails(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SubmitHospitalDetails");
                throw;
            }
        }

        /// <summary>
        /// The id passes through as is; the repository alone decides what matches.
        /// </summary>
        public async Task<IEnumerable<PoliceStationDetailsModel>> GetPoliceStationDetails(int id)
        {
            try
            {
                return await _masterRepository.GetPoliceStationDetails(id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetPoliceStationDetails");
                throw;
            }
        }

        /// <summary>
        /// The business name matches the repository name exactly, which makes each call easy to
        /// trace from this layer down.
        /// </summary>
        public async Task<PoliceStationDetailsModel> SubmitPoliceStation(PoliceStationDetailsModel model)
        {
            try
            {
                return await _masterRepository.SubmitPoliceStation(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SubmitPoliceStation");
                throw;
            }
        }

        /// <summary>
        /// Returns the repository's sequence, including an empty one, without change.
        /// </summary>
        public async Task<IEnumerable<FireStationDetailsModel>> GetFireStationDetails(int id)
        {
            try
            {
                return await _masterRepository.GetFireStationDetails(id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetFireStationDetails");
                throw;
            }
        }

        /// <summary>
        /// The model is passed by reference, so any changes the repository makes to it stay visible
        /// to the caller after this returns.
        /// </summary>
        public async Task<FireStationDetailsModel> SubmitFireStation(FireStationDetailsModel model)
        {
            try
            {
                return await _masterRepository.SubmitFireStation(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SubmitFireStation");
                throw;
            }
        }

        /// <summary>
        /// Unlike the lookups above, the id is a string, so null or an empty string reaches the
        /// repository untouched.
        /// </summary>
        public async Task<IEnumerable<BranchMasterModel>> GetCmpWiseHRMS_BranchMaster(string id)
        {
            try
            {
                return await _masterRepository.GetCmpWiseHRMS_BranchMaster(id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetCmpWiseHRMS_BranchMaster");
                throw;
            }
        }

        /// <summary>
        /// Takes no arguments and holds no cache, so every call asks the repository again.
        /// </summary>
        public async Task<IEnumerable<CompanyMasterModel>> GetHRMS_CompanyMasterDetails()
        {
            try
            {
                return await _masterRepository.GetHRMS_CompanyMasterDetails();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetHRMS_CompanyMasterDetails");
                throw;
            }
        }

        /// <summary>
        /// A model of the same type as the results is used as the query input, and it is forwarded
        /// whole without inspecting any of its fields.
        /// </summary>
        public async Task<IEnumerable<DesignationModel>> GetDesignationDetails(DesignationModel model)
        {
            try
            {
                return await _masterRepository.GetDesignationDetails(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetDesignationDetails");
                throw;
            }
        }

        /// <summary>
        /// Same shape as the designation lookup: a DepartmentModel carries the query input and a
        /// sequence of the same type comes back.
        /// </summary>
        public async Task<IEnumerable<DepartmentModel>> GetDepartmentDetails(DepartmentModel model)
        {
            try
            {
                return await _masterRepository.GetDepartmentDetails(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetDepartmentDetails");
                throw;
            }
        }



        /// <summary>
        /// A single model is forwarded and a single model is returned. Nothing here checks whether
        /// an earlier punch exists, so the repository has to handle ordering and duplicates.
        /// </summary>
        public async Task<ELVABEX_punchInOutModel> Submit_ELVABEX_punchInOut(ELVABEX_punchInOutModel model)
        {
            try
            {
                return await _masterRepository.Submit_ELVABEX_punchInOut(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_punchInOut");
                throw;
            }
        }

        /// <summary>
        /// The empCode is forwarded as given; null, empty or differently cased codes are matched,
        /// or not, by the repository.
        /// </summary>
        public async Task<IEnumerable<ELVABEX_todayPunchInModel>> Get_ELVABEX_todayPunchInStatus(string empCode)
        {
            try
            {
                return await _masterRepository.Get_ELVABEX_todayPunchInStatus(empCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_ELVABEX_todayPunchInStatus");
                throw;
            }
        }

        /// <summary>
        /// The route plan model is saved through the repository, and its reply is returned in the
        /// same model type.
        /// </summary>
        public async Task<ELVABEX_routePlanModel> Submit_ELVABEX_routePlan_tbl(ELVABEX_routePlanModel model)
        {
            try
            {
                return await _masterRepository.Submit_ELVABEX_routePlan_tbl(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_routePlan_tbl");
                throw;
            }
        }

        /// <summary>
        /// Saved routes and their lookup use different model types, so a saved
        /// ELVABEX_routePlanModel is read back as Get_ELVABEX_routePlanModel.
        /// </summary>
        public async Task<IEnumerable<Get_ELVABEX_routePlanModel>> Get_ELVABEX_routeDetailById(int id)
        {
            try
            {
                return await _masterRepository.Get_ELVABEX_routeDetailById(id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_ELVABEX_routeDetailById");
                throw;
            }
        }

        /// <summary>
        /// The return type is dynamic, so the result's members are bound at run time. A caller
        /// reading a member the repository's object lacks gets a runtime binder exception rather
        /// than a compile error.
        /// </summary>
        public async Task<dynamic> Submit_ELVABEX_realTimeTracking_tbl(ELVABEX_realTimeTrackingModel model)
        {
            try
            {
                return await _masterRepository.Submit_ELVABEX_realTimeTracking_tbl(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_realTimeTracking_tbl");
                throw;
            }
        }

        /// <summary>
        /// The unitCode string is forwarded unchanged; the list returned may be empty.
        /// </summary>
        public async Task<IEnumerable<PanicMaster_mtbl>> Get_ELVABEX_PanicMaster(string unitCode)
        {
            try
            {
                return await _masterRepository.Get_ELVABEX_PanicMaster(unitCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_ELVABEX_PanicMaster");
                throw;
            }
        }

        /// <summary>
        /// The input type and the returned message type differ; the static import of
        /// ELVABEX_postInPanic at the top is what lets the nested message type be named without
        /// qualification.
        /// </summary>
        public async Task<ELVABEX_postInMessagePanic> Submit_ELVABEX_postInPanicMaster(ELVABEX_postInPanic model)
        {
            try
            {
                return await _masterRepository.Submit_ELVABEX_postInPanicMaster(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_postInPanicMaster");
                throw;
            }
        }

        //GetELVABEX_getClientWiseChecklist
        public async Task<IEnumerable<checkListMasterModel>> GetELVABEX_getClientWiseChecklist(string unitCode)
        {
            // The unitCode is forwarded as is, and the checklist sequence comes back unfiltered by
            // this layer.
            try
            {
                return await _masterRepository.GetELVABEX_getClientWiseChecklist(unitCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetELVABEX_getClientWiseChecklist");
                throw;
            }
        }
        //CheckListSubmitionition
        public async Task<IEnumerable<CheckListSubmitionitionModel>> CheckListSubmitionition(string empCode, string unitCode)
        {
            // Both codes are passed positionally in the order empCode then unitCode, so swapping
            // them at a call site compiles without error because both are strings.
            try
            {
                return await _masterRepository.CheckListSubmitionition(empCode, unitCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.CheckListSubmitionition");
                throw;
            }
        }


        // Get_routeNameInddl
        public async Task<IEnumerable<FillrouteNameInddlModel>> Get_routeNameInddl(int Type)
        {
            // The int Type is forwarded without checks on its range or meaning.
            try
            {
                return await _masterRepository.Get_routeNameInddl(Type);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_routeNameInddl");
                throw;
            }
        }

        // Get_routewiseEmpNameInddl
        public async Task<IEnumerable<FillroutewiseEmpNameInddlModel>> Get_routewiseEmpNameInddl(string routeCode)
        {
            // The routeCode string reaches the repository as given, including null.
            try
            {
                return await _masterRepository.Get_routewiseEmpNameInddl(routeCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_routewiseEmpNameInddl");
                throw;
            }
        }

        //Get_ShowRouteVisitdataIngv
        public async Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_ShowRouteVisitdataIngv(int Id)
        {
            // The Id is not validated here, and the result uses the same model type as the two
            // route-visit lookups further down.
            try
            {
                return await _masterRepository.Get_ShowRouteVisitdataIngv(Id);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_ShowRouteVisitdataIngv");
                throw;
            }
        }
        //Submit_ELVABEX_visitPlan_tbl
        public async Task<ELVABEX_visitPlanmessageModel> Submit_ELVABEX_visitPlan_tbl(ELVABEX_visitPlanModel model)
        {
            // The model type comes from the static import of ELVABEX_visitPlanModel, and the
            // repository's reply message is returned as is.
            try
            {
                return await _masterRepository.Submit_ELVABEX_visitPlan_tbl(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_visitPlan_tbl");
                throw;
            }
        }

        //ELVABEX_visitPlan_Diversion_tbl
        public async Task<ELVABEX_visitPlanDiversionmessageModel> ELVABEX_visitPlan_Diversion_tbl(visitPlan_DiversionModel model)
        {
            // Unlike most methods here, this name has no Get or Submit prefix, yet it still makes
            // exactly one repository call with the model.
            try
            {
                return await _masterRepository.ELVABEX_visitPlan_Diversion_tbl(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.ELVABEX_visitPlan_Diversion_tbl");
                throw;
            }
        }

        /// <summary>
        /// The whole DiverseVisitIngvModel serves as the query input, and its fields are not read
        /// at this layer.
        /// </summary>
        public async Task<IEnumerable<getDiverseVisitIngvModel>> ELVABEX_getVisitDiverseRouteIngv(DiverseVisitIngvModel model)
        {
            try
            {
                return await _masterRepository.ELVABEX_getVisitDiverseRouteIngv(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.ELVABEX_getVisitDiverseRouteIngv");
                throw;
            }
        }

        /// <summary>
        /// Filters by employee code only; the code is not checked here for null or format.
        /// </summary>
        public async Task<IEnumerable<visitPlanDiversionDetailsModel>> Get_ELVABEX_visitPlanDiversionDetails(string empCode)
        {
            try
            {
                return await _masterRepository.Get_ELVABEX_visitPlanDiversionDetails(empCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_ELVABEX_visitPlanDiversionDetails");
                throw;
            }
        }

        //Submit_ELVABEX_foSiteVisit_tbl
        public async Task<ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisit_tbl(ELVABEX_foSiteVisitModel model)
        {
            // The nested message model is reachable through the static import of
            // ELVABEX_foSiteVisitModel.
            try
            {
                // A single site visit goes through here, and Submit_ELVABEX_foSiteVisitLst
                // handles batches. Both return the same message type.
                return await _masterRepository.Submit_ELVABEX_foSiteVisit_tbl(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_foSiteVisit_tbl");
                throw;
            }
        }

        //Get_ELVABEX_OBTEROBankSiteVisitePoints
        public async Task<IEnumerable<ELVABEX_OBTEROBankSiteVisitePointsModel>> Get_ELVABEX_OBTEROBankSiteVisitePoints(string fk_companyId, string clientCode)
        {
            // Two strings are forwarded in the order fk_companyId then clientCode; neither is
            // parsed or checked here.
            try
            {
                return await _masterRepository.Get_ELVABEX_OBTEROBankSiteVisitePoints(fk_companyId, clientCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_ELVABEX_OBTEROBankSiteVisitePoints");
                throw;
            }
        }

        //Submit_ELVABEX_foSiteVisitLst
        public async Task<ELVABEX_foSiteVisitMessageModel> Submit_ELVABEX_foSiteVisitLst(List<ELVABEX_foSiteVisitModel> objRoot)
        {
            // The list is forwarded as one object, so an empty or null list reaches the repository
            // unchanged, and one reply message comes back for the whole list.
            try
            {
                return await _masterRepository.Submit_ELVABEX_foSiteVisitLst(objRoot);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_foSiteVisitLst");
                throw;
            }
        }

        //Submit_ELVABEX_FoChecklist_Json
        public async Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_FoChecklist_Json(List<ELVABEX_FoChecklistModel> model)
        {
            // The checklist list is sent in a single repository call, and one response object
            // comes back for all of it.
            try
            {
                return await _masterRepository.Submit_ELVABEX_FoChecklist_Json(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_FoChecklist_Json");
                throw;
            }
        }

        //Submit_ELVABEX_CreateLoginCred_Json
        public async Task<ELVABEX_FoChecklist_SubOptionModel_Response> Submit_ELVABEX_CreateLogInCred_Json(List<ELVABEX_CreateLoginCredModel> model)
        {
            // It returns the same response type as the checklist submission above, so callers can
            // read both results the same way.
            try
            {
                return await _masterRepository.Submit_ELVABEX_CreateLogInCred_Json(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Submit_ELVABEX_CreateLogInCred_Json");
                throw;
            }
        }

        //elvabex_getCredDetailsData
        public async Task<IEnumerable<ELVABEX_CredDetailsDataModel>> Get_ELVABEX_CredDetailsData(string userName, string userPass)
        {
            // Both strings are forwarded unchanged. The catch logs only the exception and fixed
            // text, not these arguments.
            try
            {
                return await _masterRepository.Get_ELVABEX_CredDetailsData(userName, userPass);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_ELVABEX_CredDetailsData");
                throw;
            }
        }

        /// <summary>
        /// Has no parameters and no caching, so each call reads the menu from the repository again.
        /// </summary>
        public async Task<IEnumerable<GetELVABEX_MenuModel>> GetELVABEX_Menu_tbl()
        {
            try
            {
                return await _masterRepository.GetELVABEX_Menu_tbl();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetELVABEX_Menu_tbl");
                throw;
            }
        }

        //In_ELVABEX_MenuModel
        public async Task<returnMessageIn_ELVABEX_MenuModel> SubmitIn_ELVABEX_MenuTbl(SubmitIn_ELVABEX_MenuModel model)
        {
            // Takes the menu model and returns a separate nested message type, both made reachable
            // through the static import of SubmitIn_ELVABEX_MenuModel.
            try
            {
                return await _masterRepository.SubmitIn_ELVABEX_MenuTbl(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SubmitIn_ELVABEX_MenuTbl");
                throw;
            }
        }

        /// <summary>
        /// The parameter model comes from the ReportsModel namespace imported above, and report
        /// rows are returned exactly as the repository produced them.
        /// </summary>
        public async Task<IEnumerable<GenerateChecklistRptModel>> GetELVABEX_GenerateChecklistReport(ChecklistParameterModel model)
        {
            try
            {
                return await _masterRepository.GetELVABEX_GenerateChecklistReport(model);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetELVABEX_GenerateChecklistReport");
                throw;
            }
        }

        /// <summary>
        /// Parameterless lookup. Each call goes to the repository, so results reflect its current
        /// data.
        /// </summary>
        public async Task<IEnumerable<ROLE_TBL>> GETROLE()
        {
            try
            {
                return await _masterRepository.GETROLE();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GETROLE");
                throw;
            }
        }

        /// <summary>
        /// Parameterless like the role lookup; the access-type rows are returned without change.
        /// </summary>
        public async Task<IEnumerable<ACCESS_TBL>> ELVABEX_Master_AccessTypeTable()
        {
            try
            {
                return await _masterRepository.ELVABEX_Master_AccessTypeTable();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.ELVABEX_Master_AccessTypeTable");
                throw;
            }
        }

        /// <summary>
        /// regionId is required while branchId defaults to null, so callers may omit the branch and
        /// the null is forwarded unchanged.
        /// </summary>
        public async Task<IEnumerable<ELVABEX_ClientREGIONBRANCH>> ELVABEX_BRANCHREGIONCLIENT(int regionId, int? branchId = null)
        {
            try
            {
                return await _masterRepository.ELVABEX_BRANCHREGIONCLIENT(regionId, branchId);
            }

            catch (Exception ex)
            {
                // Catch texts from here on start with "Exception in MasterBusiness." while earlier
                // ones omit "in", which matters when searching logs for one exact text.
                _logger.LogError(ex, "Exception in MasterBusiness.ELVABEX_BRANCHREGIONCLIENT");

                throw;
            }
        }

        /// <summary>
        /// Retrieves the visit plan of the specified employee.
        /// </summary>
        /// <param name="empCode">The empCode to retrieve the visit plan for.</param>
        /// <returns>The visit plan entries of the employee.</returns>
        public async Task<IEnumerable<ELVABEX_FoRoutePlanList_Model>> GetVisitPlanForEmpCode(string empCode)
        {
            // The empCode is forwarded unchanged, and the plan entries come back in whatever order
            // the repository uses.
            try
            {
                return await _masterRepository.GetVisitPlanForEmpCode(empCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetVisitPlanForEmpCode");
                throw;
            }
        }

        /// <summary>
        /// Retrieves the route plan visit points of the specified employee.
        /// </summary>
        /// <param name="empCode">The empCode to retrieve the route plan for.</param>
        /// <returns>The route plan entries of the employee.</returns>
        public async Task<IEnumerable<SGMRPEmpCodeWiseModel>> GetVisitPlanRPEmpCodeWise(string empCode)
        {
            // Shares its input with GetVisitPlanForEmpCode but returns a different model type;
            // each makes its own repository call.
            try
            {
                return await _masterRepository.GetVisitPlanRPEmpCodeWise(empCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetVisitPlanRPEmpCodeWise");
                throw;
            }
        }

        /// <summary>
        /// stateId defaults to null, so callers may leave it out; this layer forwards null as is
        /// and does not decide what an absent state returns.
        /// </summary>
        public async Task<IEnumerable<PanicData>> GetPanicDataByStateAsync(string stateId = null)
        {
            try
            {
                return await _masterRepository.GetPanicDataByStateAsync(stateId);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.GetPanicDataByStateAsync");

                throw;
            }
        }

        /// <summary>
        /// Same optional stateId pass-through as the panic lookup, returning the count rows from
        /// the repository.
        /// </summary>
        public async Task<IEnumerable<Statewisecounts>> Getstatewisecount(string stateId = null)
        {
            try
            {
                return await _masterRepository.Getstatewisecount(stateId);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getstatewisecount");

                throw;
            }
        }

        /// <summary>
        /// The optional stateId is forwarded unchanged, including null when omitted.
        /// </summary>
        public async Task<IEnumerable<Statewisesitescounts>> Getsitecountbystate(string stateId = null)
        {
            try
            {
                return await _masterRepository.Getsitecountbystate(stateId);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getsitecountbystate");

                throw;
            }
        }

        /// <summary>
        /// Another state-filtered count query; the default null goes to the repository as is.
        /// </summary>
        public async Task<IEnumerable<Statewiserpcounts>> Getrpcountbystate(string stateId = null)
        {
            try
            {
                return await _masterRepository.Getrpcountbystate(stateId);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getrpcountbystate");

                throw;
            }
        }

        /// <summary>
        /// Coordinates come straight from the repository; no parsing or bounds check is done on
        /// them here.
        /// </summary>
        public async Task<IEnumerable<getlatlonformap>> GetLAT_LON_MAP(string stateId = null)
        {
            try
            {
                return await _masterRepository.GetLAT_LON_MAP(stateId);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.GetLAT_LON_MAP");

                throw;
            }
        }

        /// <summary>
        /// Parameterless employee list, with no caching at this layer.
        /// </summary>
        public async Task<IEnumerable<FillEmpNameInddlModel>> Get_EmpNameInddl()
        {
            try
            {
                return await _masterRepository.Get_EmpNameInddl();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_EmpNameInddl");
                throw;
            }
        }

        /// <summary>
        /// Parameterless unit list. This catch uses the message form without "in".
        /// </summary>
        public async Task<IEnumerable<FillUnitNameInddlModel>> Get_UnitNameInddl()
        {
            try
            {
                return await _masterRepository.Get_UnitNameInddl();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_UnitNameInddl");
                throw;
            }
        }

        /// <summary>
        /// The optional stateId reaches the repository as null when omitted.
        /// </summary>
        public async Task<IEnumerable<getsitesmodel>> Getsitesdetails(string stateId = null)
        {
            try
            {
                return await _masterRepository.Getsitesdetails(stateId);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getsitesdetails");

                throw;
            }
        }

        /// <summary>
        /// The lowercase name matches the repository method exactly; the optional stateId is
        /// forwarded unchanged.
        /// </summary>
        public async Task<IEnumerable<GetRPDetailsModel>> getrpdetails(string stateId = null)
        {
            try
            {
                return await _masterRepository.getrpdetails(stateId);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.getrpdetails");

                throw;
            }
        }

        /// <summary>
        /// All three filters are optional strings. The dates are not parsed here, so their format
        /// and any range check are the repository's concern.
        /// </summary>
        public async Task<IEnumerable<ChecklistObservationModel>> GetChecklistObservationscount(string stateId = null, string fromdate = null, string todate = null)
        {
            try
            {
                return await _masterRepository.GetChecklistObservationscount(stateId, fromdate, todate);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.GetChecklistObservationscount");

                throw;
            }
        }

        /// <summary>
        /// The optional empcode is forwarded as given, including null.
        /// </summary>
        public async Task<IEnumerable<RealTimePathModel>> Getrealtimepathstatusformap(string empcode = null)
        {
            try
            {
                return await _masterRepository.Getrealtimepathstatusformap(empcode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getrealtimepathstatusformap");

                throw;
            }
        }

        /// <summary>
        /// The parameter name here is capitalised as Empcode, unlike the lowercase empcode in the
        /// path-status lookup above, but both are forwarded the same way.
        /// </summary>
        public async Task<IEnumerable<RouteSequence>> Getrealtimeroutepath(string Empcode = null)
        {
            try
            {
                return await _masterRepository.Getrealtimeroutepath(Empcode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getrealtimeroutepath");

                throw;
            }
        }

        /// <summary>
        /// Takes no filter, so whatever the repository returns for all users comes back.
        /// </summary>
        public async Task<IEnumerable<RealTimeTrackingModel>> Getstatusonlineformap()
        {
            try
            {
                return await _masterRepository.Getstatusonlineformap();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getstatusonlineformap");

                throw;
            }
        }

        /// <summary>
        /// The optional stateId is forwarded, while the offline and low-battery lookups below take
        /// no state filter at all.
        /// </summary>
        public async Task<IEnumerable<Userstatusonline>> GetUserstatusonline(string stateId = null)
        {
            try
            {
                return await _masterRepository.GetUserstatusonline(stateId);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.GetUserstatusonline");

                throw;
            }
        }

        /// <summary>
        /// Parameterless status query, returned as is.
        /// </summary>
        public async Task<IEnumerable<Userstatusoffline>> Getuserstatusoffline()
        {
            try
            {
                return await _masterRepository.Getuserstatusoffline();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getuserstatusoffline");

                throw;
            }
        }

        /// <summary>
        /// The result type is named Userstatuslowbatter; results come back from the repository
        /// unchanged.
        /// </summary>
        public async Task<IEnumerable<Userstatuslowbatter>> Getuserstatuslowbattery()
        {
            try
            {
                return await _masterRepository.Getuserstatuslowbattery();
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception in MasterBusiness.Getuserstatuslowbattery");

                throw;
            }
        }

        /// <summary>
        /// It returns the same model type as Get_ShowRouteVisitdataIngv but is keyed by routeCode
        /// rather than an int Id.
        /// </summary>
        public async Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteWiseEmpDetailsInddl(string routeCode)
        {
            try
            {
                return await _masterRepository.Get_RouteWiseEmpDetailsInddl(routeCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_RouteWiseEmpDetailsInddl");
                throw;
            }
        }

        /// <summary>
        /// Two strings are forwarded in the order routeCode then empCode, so swapped arguments
        /// compile without complaint.
        /// </summary>
        public async Task<IEnumerable<ShowRouteVisitdataIngvModel>> Get_RouteVisitListRouteCandEmpCWiseIngv(string routeCode, string empCode)
        {
            try
            {
                return await _masterRepository.Get_RouteVisitListRouteCandEmpCWiseIngv(routeCode, empCode);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.Get_RouteVisitListRouteCandEmpCWiseIngv");
                throw;
            }
        }
        /// <summary>
        /// VISITID is a string forwarded without checks, and the audit rows are returned as the
        /// repository produced them.
        /// </summary>
        public async Task<IEnumerable<ProjectAuditData>> GetELVABEX_GetAuditReportDetails(string VISITID)
        {
            try
            {
                return await _masterRepository.GetELVABEX_GetAuditReportDetails(VISITID);
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetELVABEX_GetAuditReportDetails");
                throw;
            }
        }

    }
}

/*
 * Exposes price revision lookup data and save operations by passing each request straight to an
 * injected repository. Every method awaits one repository call with its arguments unchanged and
 * returns that result as is, with no filtering, validation or mapping. On any exception the method
 * writes an error entry through the logger inherited from the base class, naming the failing
 * method. It then rethrows the same exception, so the caller still sees the failure. The
 * repository and the logger are the only dependencies, and no state is kept between calls.
 */
using Microsoft.Extensions.Logging;
using ELVABEX.Web.API.Business.PriceRevision;
using ELVABEX.Web.API.Models.Model;
using ELVABEX.Web.API.Models.PriceRevisionModels;
using ELVABEX.Web.API.Repository.PriceRevision;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ELVABEX.Web.API.Business.PriceRevisionImplementation
{
    public class PriceRevisionMasterBusiness : BaseBusiness, IPriceRevisonMasterBusiness
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, since a null repository is
        /// rejected there; every method delegates to it.
        /// </summary>
        private readonly IPriceRevisonMasterRepository _masterRepository;

        /// <summary>
        /// The typed logger converts to the base class's logger type because ILogger's type
        /// parameter is covariant, so entries still carry this class's category. The base
        /// constructor runs first, so a null logger fails before the repository is checked.
        /// </summary>
        public PriceRevisionMasterBusiness(ILogger<PriceRevisionMasterBusiness> logger, IPriceRevisonMasterRepository masterRepository) : base(logger)
        {
            _masterRepository = masterRepository ?? throw new ArgumentNullException(nameof(masterRepository));
        }

        public async Task<IEnumerable<PriceRevisionModel.CurrentStatusMstModel>> GetCurrentStatusMastData()
        {
            try
            {
                // Awaiting inside the try lets asynchronous repository faults reach the catch
                // block below; returning the task without awaiting would let them escape the
                // logging.
                return await _masterRepository.GetCurrentStatusMastData();
            }
            catch (Exception ex)
            {
                // Each catch uses its own message text naming the method, because all methods
                // write through the one shared logger and that text is what tells the entries
                // apart.
                _logger.LogError(ex, "Exception MasterBusiness.GetCurrentStatusMastData");
                // A bare throw rethrows the original exception with its stack trace intact, so
                // logging here does not hide the failure from the caller.
                throw;
            }
        }
        public async Task<IEnumerable<PriceRevisionModel.ServiceMstModel>> GetServiceMstData()
        {
            try
            {
                return await _masterRepository.GetServiceMstData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetServiceMstData");
                throw;
            }
        }
        public async Task<IEnumerable<PriceRevisionModel.RegionMstModel>> GetRegionMstData()
        {
            try
            {
                return await _masterRepository.GetRegionMstData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetRegionMstData");
                throw;
            }
        }
        public async Task<IEnumerable<PriceRevisionModel.PriceStatusMstModel>> GetPriceStatusMstData()
        {
            try
            {
                return await _masterRepository.GetPriceStatusMstData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetPriceStatusMstData");
                throw;
            }
        }

        public async Task<IEnumerable<PriceRevisionModel.BDPersonMstModel>> GetBDPersonMstData()
        {
            try
            {
                return await _masterRepository.GetBDPersonMstData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetBDPersonMstData");
                throw;
            }
        }

        public async Task<IEnumerable<PriceRevisionModel.BillingTypeMstModel>> GetBillingTypeMstData()
        {
            try
            {
                return await _masterRepository.GetBillingTypeMstData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetBillingTypeMstData");
                throw;
            }
        }
        public async Task<IEnumerable<PriceRevisionModel.StateMstModel>> GetStateMstData()
        {
            try
            {
                return await _masterRepository.GetStateMstData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetStateMstData");
                throw;
            }
        }
        public async Task<IEnumerable<PriceRevisionModel.WageTypeMstModel>> GetWageTypeMstData()
        {
            try
            {
                return await _masterRepository.GetWageTypeMstData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetWageTypeMstData");
                throw;
            }
        }
        public async Task<IEnumerable<PriceRevisionModel.HRMS_CompanyMstModel>> GetHRMSCompanyMstData()
        {
            try
            {
                return await _masterRepository.GetHRMSCompanyMstData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetHRMSCompanyMstData");
                throw;
            }
        }

        /// <summary>
        /// The id is passed on unchecked; a null or empty value reaches the repository as is, so
        /// any handling of it happens there.
        /// </summary>
        public async Task<IEnumerable<PriceRevisionModel.HRMS_BranchMstModel>> GetHRMSBranchMstData(string id)
        {
            try
            {
                return await _masterRepository.GetHRMSBranchMstData(id);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetHRMSBranchMstData");
                throw;
            }
        }
        public async Task<IEnumerable<PriceRevisionModel.GetCommentMstModel>> GetCommentMasterData()
        {
            try
            {
                return await _masterRepository.GetCommentMasterData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetCommentMasterData");
                throw;
            }
        }
        /// <summary>
        /// The same model type serves as both the filter input and the type of the result rows; the
        /// input object is handed over unchanged.
        /// </summary>
        public async Task<IEnumerable<PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel>> ShowCompanyBranchWiseClientUnitDetails(PriceRevisionModel.CompanyBranchWiseClientUnitDetailsModel model)
        {
            try
            {
                return await _masterRepository.ShowCompanyBranchWiseClientUnitDetails(model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.ShowCompanyBranchWiseClientUnitDetails");
                throw;
            }
        }

        /// <summary>
        /// The integer id is forwarded without range checks, so zero or negative values reach the
        /// repository as well.
        /// </summary>
        public async Task<IEnumerable<PriceRevisionModel.ShowPriceRevisionMasterDataingvModel>> ShowPriceRevisionMasterDataingv(int id)
        {
            try
            {
                return await _masterRepository.ShowPriceRevisionMasterDataingv(id);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.ShowPriceRevisionMasterDataingv");
                throw;
            }

        }

        /// <summary>
        /// The caller receives the model the repository returns, not the argument; this method
        /// itself changes nothing on either object.
        /// </summary>
        public async Task<PriceRevisionModel.SaveInPriceRevisionMastertlbModel> SaveInPriceRevisionMastertlb(PriceRevisionModel.SaveInPriceRevisionMastertlbModel model)
        {
            try
            {
                return await _masterRepository.SaveInPriceRevisionMastertlb(model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SaveInPriceRevisionMastertlb");
                throw;
            }
        }
        /// <summary>
        /// Both codes go to the repository in the order they arrive, company first and branch
        /// second; swapping them here would query with the values reversed.
        /// </summary>
        public async Task<IEnumerable<ClientRate_CmpBranchWiseClientModel>> GetCmpBranchWiseClientData(string CompanyCode, string BranchCode)
        {
            try
            {
                return await _masterRepository.GetCmpBranchWiseClientData(CompanyCode, BranchCode);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetCmpBranchWiseClientData");
                throw;
            }
        }
        /// <summary>
        /// Like the other string lookups, the id gets no trimming, null check or format check
        /// before the repository call.
        /// </summary>
        public async Task<IEnumerable<ClientRate_CmpWiseBranchDataModel>> GetCmpWiseBranchData(string Id)
        {
            try
            {
                return await _masterRepository.GetCmpWiseBranchData(Id);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetCmpWiseBranchData");
                throw;
            }
        }

        /// <summary>
        /// The result type differs from the branch lookup above even though both take a single
        /// string id, so the two calls are not interchangeable.
        /// </summary>
        public async Task<IEnumerable<ClientRate_ReviesedDeginationModel>> GetReviesedDeginationData(string Id)
        {
            try
            {
                return await _masterRepository.GetReviesedDeginationData(Id);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetReviesedDeginationData");
                throw;
            }
        }
        /// <summary>
        /// Takes no arguments; results come back in whatever order and number the repository
        /// returns, including an empty sequence.
        /// </summary>
        public async Task<IEnumerable<PriceRevisionModel.GetClientRateBaseMstModel>> GetBaseMasterData()
        {
            try
            {
                return await _masterRepository.GetBaseMasterData();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.GetBaseMasterData");
                throw;
            }
        }
        /// <summary>
        /// A failed save is logged and rethrown exactly like every read, so the caller must handle
        /// the exception itself.
        /// </summary>
        public async Task<SaveClientRateMstModel> SaveClientRateDataIntlb(SaveClientRateMstModel model)
        {
            try
            {
                return await _masterRepository.SaveClientRateDataIntlb(model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.SaveClientRateDataIntlb");
                throw;
            }
        }
        /// <summary>
        /// Shares its model type with the save method above, so records saved there come back here
        /// in the same shape.
        /// </summary>
        public async Task<IEnumerable<SaveClientRateMstModel>> ShowClientRateMasterDataIngv(int Id)
        {
            try
            {
                return await _masterRepository.ShowClientRateMasterDataIngv(Id);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Exception MasterBusiness.ShowClientRateMasterDataIngv");
                throw;
            }
        }
    }
}

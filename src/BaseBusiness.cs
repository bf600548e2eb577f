/*
 * Base for business classes: holds one required logger for subclasses and rejects a null one at
 * construction.
 */
using Microsoft.Extensions.Logging;
using System;

namespace ELVABEX.Web.API.Business
{
    public class BaseBusiness
    {
        protected readonly ILogger<BaseBusiness> _logger;

        public BaseBusiness(ILogger<BaseBusiness> logger)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }
    }
}

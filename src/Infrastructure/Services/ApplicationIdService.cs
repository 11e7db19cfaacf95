using System;
using Ident.Infrastructure.Interfaces;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// The application id of a workstation is its machine name.
    /// </summary>
    public class ApplicationIdService : IApplicationIdService
    {
        public string GetApplicationId()
        {
            return Environment.MachineName;
        }
    }
}

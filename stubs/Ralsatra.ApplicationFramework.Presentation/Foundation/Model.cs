// Stand-in for the framework's entity base: validation results that services attach to an
// entity from outside.
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    /// <summary>
    /// Keeps the latest validation results of each outside source; a new set from a source
    /// replaces its earlier one.
    /// </summary>
    public abstract class ObjectModelBase
    {
        private readonly Dictionary<object, ValidationResults> _externalResults = new Dictionary<object, ValidationResults>();

        public void SetExternalValidationResult(object source, ValidationResults results)
        {
            _externalResults[source] = results;
        }

        /// <summary>
        /// All results that the outside sources attached.
        /// </summary>
        public ValidationResults Validate()
        {
            var results = new ValidationResults();
            foreach (var sourceResults in _externalResults.Values)
            {
                foreach (var result in sourceResults)
                {
                    results.AddResult(result);
                }
            }

            return results;
        }
    }
}

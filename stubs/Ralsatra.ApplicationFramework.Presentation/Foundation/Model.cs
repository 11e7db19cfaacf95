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

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Base of the transfer objects: change notification and deep copies. A copy has no event
    /// handlers; this stand-in carries no persistence information, so both copies are alike.
    /// </summary>
    [Serializable]
    public abstract class TransferObjectBase : INotifyPropertyChanged
    {
        private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public object Clone()
        {
            return DeepCopy(this, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
        }

        public object CloneWithoutPersistenceInformation()
        {
            return Clone();
        }

        public TransferObjectBase DeepClone()
        {
            return (TransferObjectBase)Clone();
        }

        public TransferObjectBase DeepCloneWithoutPersistenceInformation()
        {
            return (TransferObjectBase)CloneWithoutPersistenceInformation();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Copies every object reachable through fields once; delegates (event handlers) are
        /// dropped, strings and values are shared.
        /// </summary>
        private static object DeepCopy(object source, Dictionary<object, object> copies)
        {
            if (source == null || source is string || source.GetType().IsValueType)
            {
                return source;
            }

            if (source is Delegate)
            {
                return null;
            }

            object copy;
            if (copies.TryGetValue(source, out copy))
            {
                return copy;
            }

            var array = source as Array;
            if (array != null)
            {
                var arrayCopy = (Array)array.Clone();
                copies.Add(source, arrayCopy);
                for (int index = 0; index < array.Length; index++)
                {
                    arrayCopy.SetValue(DeepCopy(array.GetValue(index), copies), index);
                }

                return arrayCopy;
            }

            copy = memberwiseClone.Invoke(source, null);
            copies.Add(source, copy);
            for (Type type = source.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.FieldType.IsValueType)
                    {
                        field.SetValue(copy, DeepCopy(field.GetValue(source), copies));
                    }
                }
            }

            return copy;
        }
    }
}

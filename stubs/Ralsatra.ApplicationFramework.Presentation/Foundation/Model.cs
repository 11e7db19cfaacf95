// Stand-in for the framework's entity base: validation results that services attach to an
// entity from outside.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    /// <summary>
    /// The latest validation results of each outside source; a new set from a source replaces
    /// its earlier one, and null removes it.
    /// </summary>
    public sealed class ExternalValidationResults
    {
        private readonly Dictionary<object, ValidationResults> _results = new Dictionary<object, ValidationResults>();

        public void Set(object source, ValidationResults results)
        {
            if (results == null)
            {
                _results.Remove(source);
            }
            else
            {
                _results[source] = results;
            }
        }

        /// <summary>
        /// The target's own [SelfValidation] results, then every outside source's results.
        /// </summary>
        public ValidationResults Validate(object target)
        {
            var results = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(target);
            foreach (var sourceResults in _results.Values)
            {
                foreach (var result in sourceResults)
                {
                    results.AddResult(result);
                }
            }

            return results;
        }

        /// <summary>
        /// The first message about the member, or null.
        /// </summary>
        public string MessageFor(object target, string member)
        {
            foreach (var result in Validate(target))
            {
                if (result.Key == member)
                {
                    return result.Message;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Base of the entities: change notification and validation results that services attach
    /// from outside.
    /// </summary>
    [Serializable]
    public abstract class ObjectModelBase : INotifyPropertyChanged
    {
        [NonSerialized]
        private ExternalValidationResults _externalResults = new ExternalValidationResults();

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public void SetExternalValidationResult(object source, ValidationResults results)
        {
            ExternalResults.Set(source, results);
        }

        /// <summary>
        /// The entity's own results and all that outside sources attached.
        /// </summary>
        public ValidationResults Validate()
        {
            return ExternalResults.Validate(this);
        }

        public bool IsValid()
        {
            return Validate().IsValid;
        }

        /// <summary>
        /// A deep copy; entities here carry no persistence information of their own.
        /// </summary>
        public object CloneWithoutPersistenceInformation()
        {
            return ObjectCopier.DeepCopy(this);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private ExternalValidationResults ExternalResults
        {
            get { return _externalResults ?? (_externalResults = new ExternalValidationResults()); }
        }
    }
}

namespace Ralsatra.ApplicationFramework.Foundation.Model
{
    using System.Reflection;

    /// <summary>
    /// Base of the transfer objects: change notification and deep copies. A copy has no event
    /// handlers; this stand-in carries no persistence information, so both copies are alike.
    /// </summary>
    [Serializable]
    public abstract class TransferObjectBase : INotifyPropertyChanged, IDataErrorInfo
    {
        [NonSerialized]
        private ExternalValidationResults _externalResults = new ExternalValidationResults();

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string Error
        {
            get { return null; }
        }

        public string this[string columnName]
        {
            get { return ExternalResults.MessageFor(this, columnName); }
        }

        private ExternalValidationResults ExternalResults
        {
            get { return _externalResults ?? (_externalResults = new ExternalValidationResults()); }
        }

        /// <summary>
        /// Attaches a source's results (null removes them) and tells the bindings to ask again.
        /// </summary>
        public void SetExternalValidationResult(object source, ValidationResults results)
        {
            ExternalResults.Set(source, results);
            OnPropertyChanged(string.Empty);
        }

        public bool IsValid()
        {
            return ExternalResults.Validate(this).IsValid;
        }

        public object Clone()
        {
            return ObjectCopier.DeepCopy(this);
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
    }

    /// <summary>
    /// Deep copies of entities and transfer objects.
    /// </summary>
    public static class ObjectCopier
    {
        private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public static object DeepCopy(object source)
        {
            return DeepCopy(source, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
        }

        /// <summary>
        /// Copies every object reachable through fields once; delegates (event handlers) and
        /// fields not meant for serialization are dropped, strings and values are shared.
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
                    if (field.IsNotSerialized)
                    {
                        field.SetValue(copy, null);
                    }
                    else if (!field.FieldType.IsValueType)
                    {
                        field.SetValue(copy, DeepCopy(field.GetValue(source), copies));
                    }
                }
            }

            return copy;
        }
    }
}

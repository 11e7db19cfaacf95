// Stand-in for Enterprise Library validation, which no registry serves for this runtime: the
// result types that the module fills and reads.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// One finding: its message, the object and member it refers to, and a tag for its kind.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            Message = message;
            Target = target;
            Key = key;
            Tag = tag;
            Validator = validator;
        }

        public string Message { get; private set; }

        public object Target { get; private set; }

        public string Key { get; private set; }

        public string Tag { get; private set; }

        public Validator Validator { get; private set; }
    }

    /// <summary>
    /// The findings of one validation; valid when there are none.
    /// </summary>
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        public int Count
        {
            get { return _results.Count; }
        }

        public bool IsValid
        {
            get { return _results.Count == 0; }
        }

        public void AddResult(ValidationResult result)
        {
            _results.Add(result);
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Base of the validators that produce results.
    /// </summary>
    public abstract class Validator
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    using System;

    /// <summary>
    /// Marks a class whose [SelfValidation] methods validate it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class HasSelfValidationAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a method that takes a ValidationResults and adds its findings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SelfValidationAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    using System.Reflection;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

    public static class Validation
    {
        /// <summary>
        /// Runs the [SelfValidation] methods of a target whose class has [HasSelfValidation].
        /// </summary>
        public static ValidationResults Validate(object target)
        {
            var results = new ValidationResults();
            var type = target.GetType();
            if (type.GetCustomAttribute<HasSelfValidationAttribute>() != null)
            {
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (method.GetCustomAttribute<SelfValidationAttribute>() != null)
                    {
                        method.Invoke(target, new object[] { results });
                    }
                }
            }

            return results;
        }
    }
}

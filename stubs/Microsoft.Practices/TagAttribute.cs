// Stand-in for Unity's interception [Tag] attribute, which no registry serves for this Unity
// version. It only marks a method; ModuleBase.RegisterLoggableClass reads it.
using System;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    /// <summary>
    /// Marks a member with a tag that a call-handling policy matches.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public sealed class TagAttribute : Attribute
    {
        public TagAttribute(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; private set; }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;

namespace Ident.Configuration.Tests
{
    /// <summary>
    /// WPF does not run here, yet the modal dialog view models touch two of its types. A failed
    /// load of PresentationFramework is answered with an assembly emitted at run time that holds
    /// just those two: MessageBoxResult with WPF's values and an empty Window.
    /// </summary>
    internal static class WpfTypes
    {
        [ModuleInitializer]
        internal static void Supply()
        {
            AssemblyLoadContext.Default.Resolving += (context, name) => name.Name == "PresentationFramework" ? Emit(context, name) : null;
        }

        private static Assembly Emit(AssemblyLoadContext context, AssemblyName name)
        {
            var assembly = new PersistedAssemblyBuilder(new AssemblyName(name.Name) { Version = name.Version }, typeof(object).Assembly);
            var module = assembly.DefineDynamicModule(name.Name);

            var result = module.DefineEnum("System.Windows.MessageBoxResult", TypeAttributes.Public, typeof(int));
            result.DefineLiteral("None", 0);
            result.DefineLiteral("OK", 1);
            result.DefineLiteral("Cancel", 2);
            result.DefineLiteral("Yes", 6);
            result.DefineLiteral("No", 7);
            result.CreateType();

            var window = module.DefineType("System.Windows.Window", TypeAttributes.Public | TypeAttributes.Class);
            window.DefineDefaultConstructor(MethodAttributes.Public);
            window.DefineMethod("Close", MethodAttributes.Public, typeof(void), Type.EmptyTypes).GetILGenerator().Emit(OpCodes.Ret);
            window.CreateType();

            var stream = new MemoryStream();
            assembly.Save(stream);
            stream.Position = 0;
            return context.LoadFromStream(stream);
        }
    }
}

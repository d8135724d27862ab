using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

// Test helper: on Linux there is no PresentationFramework, yet DralaDex's assembly attributes name
// its ThemeInfoAttribute, and ResourceManager reads those attributes. This gives the runtime that
// one attribute type, so that L10n runs here as it does on Windows.
internal static class WpfAttributeStandIn
{
    [ModuleInitializer]
    internal static void Register()
    {
        AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
        {
            if (new AssemblyName(args.Name).Name != "PresentationFramework")
                return null;
            var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("PresentationFramework"), AssemblyBuilderAccess.Run);
            assembly.DefineDynamicModule("PresentationFramework")
                .DefineType("System.Windows.ThemeInfoAttribute", TypeAttributes.Public, typeof(Attribute)).CreateType();
            return assembly;
        };
    }
}

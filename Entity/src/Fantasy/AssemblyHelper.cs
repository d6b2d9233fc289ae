using System.Runtime.CompilerServices;

namespace Fantasy
{
    /// <summary>
    /// Loads the Hotfix assembly and runs its module initializer, so that it registers with AssemblyManifest.
    /// </summary>
    public static class AssemblyHelper
    {
        private const string HotfixAssemblyName = "Hotfix";

        public static void Initialize()
        {
            var hotfix = System.Reflection.Assembly.Load(HotfixAssemblyName);
            RuntimeHelpers.RunModuleConstructor(hotfix.ManifestModule.ModuleHandle);
        }
    }
}

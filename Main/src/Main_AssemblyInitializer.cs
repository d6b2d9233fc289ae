/*
 * Registers this assembly with AssemblyManifest once, when the module loads, under a 64-bit id
 * hashed from the assembly's simple name. It creates one instance of each generated registrar and
 * passes them, with the assembly, to AssemblyManifest.Register. If the assembly sits in a
 * non-default load context, it subscribes to that context's Unloading event, and the handler
 * unregisters the same id. Assemblies in the default context get no unload hook.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Assembly;
using Fantasy.DataStructure.Collection;
using Fantasy.Entitas;
using Fantasy.Event;
using Fantasy.Network;
using Fantasy.Network.Route;
using Fantasy.Sphere;
using Fantasy.Helper;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
#pragma warning disable CS9113
#pragma warning disable CS8625

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantUsingDirective
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
// ReSharper disable DoNotCallOverridableMethodsInConstructor
// ReSharper disable RedundantNullableDirective
// ReSharper disable InvalidXmlDocComment
// ReSharper disable BuiltInTypeReferenceStyle
// ReSharper disable SuggestVarOrType_SimpleTypes
namespace Fantasy.Generated
{
    /// <summary>
    /// 专门用于程序集产生时的初始化。主要是关于初始化了 AssemblyManifest.Register。
    /// </summary>
    public static class Main_AssemblyInitializer
    {
        /// <summary>
        /// Guards against a second registration, because Initialize is public and can be called
        /// again after the module initializer has already run.
        /// </summary>
        private static bool _initialized;
        /// <summary>
        /// Kept in a static field so that OnAssemblyUnloading removes exactly the id that Register
        /// received.
        /// </summary>
        private static long _assemblyManifestId;

        /// <summary>
        /// The runtime runs this method automatically when the module is loaded, so the
        /// registration needs no explicit call.
        /// </summary>
        [ModuleInitializer]
        public static void Initialize()
        {
            if (_initialized)
            {
                return;
            }
        
            _initialized = true;
            
            var assembly = typeof(Main_AssemblyInitializer).Assembly;
            // The hash depends only on the name, so the same assembly gets the same id each time
            // it is loaded. If the name is null, the class name is hashed instead.
            _assemblyManifestId = HashCodeHelper.ComputeHash64(assembly.GetName().Name ?? nameof(Main_AssemblyInitializer));
            
            var loadContext = AssemblyLoadContext.GetLoadContext(assembly);
            // The default context never unloads, so the Unloading hook is attached only for
            // collectible contexts.
            if (loadContext != null && loadContext != AssemblyLoadContext.Default)
            {
                loadContext.Unloading += OnAssemblyUnloading;
            }

            // 初始化注册器
            INetworkProtocolRegistrar networkProtocolRegistrar = new Main_NetworkProtocolRegistrar();
            IEventSystemRegistrar eventSystemRegistrar = new Main_EventSystemRegistrar();
            IEntitySystemRegistrar entitySystemRegistrar = new Main_EntitySystemRegistrar();
            IMessageHandlerResolver messageHandlerResolver = new Main_MessageHandlerResolverRegistrar();
            IEntityTypeCollectionRegistrar entityTypeCollectionRegistrar = new Main_EntityTypeCollectionRegistrar();
            IOpCodeRegistrar opCodeRegistrar = new Main_OpCodeRegistrar();
            IResponseTypeRegistrar responseTypeRegistrar = new Main_ResponseTypeRegistrar();
            ISeparateTableRegistrar separateTableRegistrar = new Main_SeparateTableRegistrar();
            ISphereEventRegistrar sphereEventRegistrar = new Main_SphereEventRegistrar();
            IFantasyConfigRegistrar fantasyConfigRegistrar = new Main_FantasyConfigRegistrar();
            ICustomInterfaceRegistrar customInterfaceRegistrar = new  Main_CustomInterfaceRegistrar();
            
            // The arguments are positional, and their order differs from the order the locals are
            // declared in. Any change must follow Register's parameter list.
            AssemblyManifest.Register(
                _assemblyManifestId,
                assembly,
                networkProtocolRegistrar,
                eventSystemRegistrar,
                entitySystemRegistrar,
                messageHandlerResolver,
                entityTypeCollectionRegistrar,
                separateTableRegistrar,
                opCodeRegistrar,
                responseTypeRegistrar,
                sphereEventRegistrar,
                customInterfaceRegistrar,
                fantasyConfigRegistrar);
        }
        
        private static void OnAssemblyUnloading(AssemblyLoadContext context)
        {
            // An id of zero is treated as never registered and is skipped.
            if (_assemblyManifestId != 0)
            {
                AssemblyManifest.Unregister(_assemblyManifestId);
            }
        }
    }
}

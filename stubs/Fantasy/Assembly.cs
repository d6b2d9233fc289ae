// Stand-in for the Fantasy-Net framework's assembly registration, written from this project's callers.
using Fantasy.Async;
using Fantasy.DataStructure.Collection;
using Fantasy.Entitas;
using Fantasy.Event;
using Fantasy.Network;
using Fantasy.Sphere;

namespace Fantasy.Assembly
{
    public interface INetworkProtocolRegistrar { List<Type> GetNetworkProtocolTypes(); }

    public interface IEventSystemRegistrar
    {
        void Register(OneToManyList<RuntimeTypeHandle, IEvent> events, OneToManyList<RuntimeTypeHandle, IEvent> asyncEvents);
        void UnRegister(OneToManyList<RuntimeTypeHandle, IEvent> events, OneToManyList<RuntimeTypeHandle, IEvent> asyncEvents);
    }

    public interface IEntitySystemRegistrar
    {
        void RegisterSystems(Dictionary<long, Action<Entity>> awakeSystems, Dictionary<long, Action<Entity>> updateSystems,
            Dictionary<long, Action<Entity>> destroySystems, Dictionary<long, Action<Entity>> deserializeSystems);
        void UnRegisterSystems(Dictionary<long, Action<Entity>> awakeSystems, Dictionary<long, Action<Entity>> updateSystems,
            Dictionary<long, Action<Entity>> destroySystems, Dictionary<long, Action<Entity>> deserializeSystems);
    }

    public interface IMessageHandlerResolver
    {
        int GetMessageHandlerCount();
        int GetRouteMessageHandlerCount();
        bool MessageHandler(Session session, uint rpcId, uint protocolCode, object message);
        FTask<bool> RouteMessageHandler(Session session, Entity entity, uint rpcId, uint protocolCode, object message);
    }

    public interface IEntityTypeCollectionRegistrar { List<Type> GetEntityTypes(); }

    public interface IOpCodeRegistrar
    {
        int GetOpCodeCount();
        int GetCustomRouteTypeCount();
        void FillOpCodeType(uint[] opCodes, Type[] types);
        void FillCustomRouteType(uint[] opCodes, int[] routeTypes);
    }

    public interface IResponseTypeRegistrar
    {
        int GetRequestCount();
        void FillResponseType(uint[] opCodes, Type[] types);
    }

    public interface ISeparateTableRegistrar
    {
        List<SeparateTableInfo> Register();
        List<SeparateTableInfo> UnRegister();
        public sealed class SeparateTableInfo { }
    }

    public interface ISphereEventRegistrar
    {
        void Register(OneToManyHashSet<long, Func<Scene, SphereEventArgs, FTask>> sphereEvents);
        void UnRegister(OneToManyHashSet<long, Func<Scene, SphereEventArgs, FTask>> sphereEvents);
    }

    public interface ICustomInterfaceRegistrar
    {
        void Register(OneToManyList<long, Type> customRegistrar);
        void UnRegister(OneToManyList<long, Type> customRegistrar);
    }

    public interface IFantasyConfigRegistrar
    {
        Dictionary<string, int> GetDatabaseNameDictionary();
        Dictionary<string, int> GetSceneTypeDictionary();
    }

    /// <summary>What the registered assemblies hold: opcodes, routes, handlers, systems and config names.</summary>
    public static class AssemblyManifest
    {
        internal static readonly Dictionary<long, System.Reflection.Assembly> Assemblies = new();
        internal static readonly List<IMessageHandlerResolver> Resolvers = new();
        internal static readonly Dictionary<uint, Type> OpCodeTypes = new();
        internal static readonly Dictionary<uint, int> CustomRouteTypes = new();
        internal static readonly Dictionary<uint, Type> ResponseTypes = new();
        internal static readonly Dictionary<string, int> SceneTypes = new();

        public static void Register(long assemblyManifestId, System.Reflection.Assembly assembly,
            INetworkProtocolRegistrar networkProtocolRegistrar, IEventSystemRegistrar eventSystemRegistrar,
            IEntitySystemRegistrar entitySystemRegistrar, IMessageHandlerResolver messageHandlerResolver,
            IEntityTypeCollectionRegistrar entityTypeCollectionRegistrar, ISeparateTableRegistrar separateTableRegistrar,
            IOpCodeRegistrar opCodeRegistrar, IResponseTypeRegistrar responseTypeRegistrar, ISphereEventRegistrar sphereEventRegistrar,
            ICustomInterfaceRegistrar customInterfaceRegistrar, IFantasyConfigRegistrar fantasyConfigRegistrar)
        {
            if (!Assemblies.TryAdd(assemblyManifestId, assembly)) return;
            // Only the message handler resolver, the opcode and response type registrars and the
            // scene types are read here. The other registrars and the database names go unused,
            // and systems and events come from EntitySystems.Scan and EventSystems.Scan instead,
            // where Fantasy fills its tables through those registrars.
            EntitySystems.Scan(assembly);
            EventSystems.Scan(assembly);
            if (messageHandlerResolver != null) Resolvers.Add(messageHandlerResolver);
            if (opCodeRegistrar != null)
            {
                var opCodes = new uint[opCodeRegistrar.GetOpCodeCount()];
                var types = new Type[opCodes.Length];
                opCodeRegistrar.FillOpCodeType(opCodes, types);
                for (var i = 0; i < opCodes.Length; i++) OpCodeTypes[opCodes[i]] = types[i];
                var routeOpCodes = new uint[opCodeRegistrar.GetCustomRouteTypeCount()];
                var routeTypes = new int[routeOpCodes.Length];
                opCodeRegistrar.FillCustomRouteType(routeOpCodes, routeTypes);
                for (var i = 0; i < routeOpCodes.Length; i++) CustomRouteTypes[routeOpCodes[i]] = routeTypes[i];
            }

            if (responseTypeRegistrar != null)
            {
                var opCodes = new uint[responseTypeRegistrar.GetRequestCount()];
                var types = new Type[opCodes.Length];
                responseTypeRegistrar.FillResponseType(opCodes, types);
                for (var i = 0; i < opCodes.Length; i++) ResponseTypes[opCodes[i]] = types[i];
            }

            if (fantasyConfigRegistrar != null)
            {
                foreach (var (name, sceneType) in fantasyConfigRegistrar.GetSceneTypeDictionary()) SceneTypes[name] = sceneType;
            }
        }

        public static void Unregister(long assemblyManifestId)
        {
            // Only the assembly is forgotten here: its opcodes, route and response types, scene
            // types and resolver stay registered, where Fantasy also takes them back out.
            Assemblies.Remove(assemblyManifestId);
        }
    }
}

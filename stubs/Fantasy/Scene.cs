// Stand-in for the Fantasy-Net framework's Scene and World, written from this project's callers.
using Fantasy.Async;
using Fantasy.Database;
using Fantasy.Entitas;
using Fantasy.Network;
using Fantasy.Platform.Net;
using Fantasy.Pool;
using Fantasy.Scheduler;
using MongoDB.Bson.Serialization.Attributes;

namespace Fantasy
{
    public sealed class Scene : Entity
    {
        internal static readonly Dictionary<long, Scene> Scenes = new();
        internal readonly Dictionary<long, Entity> Entities = new();
        [BsonIgnore] public int SceneType { get; private set; }
        [BsonIgnore] public uint SceneConfigId { get; private set; }
        [BsonIgnore] public World World { get; private set; }
        [BsonIgnore] internal SceneConfig SceneConfig { get; private set; }
        [BsonIgnore] public override long RouteId => SceneConfig.RouteId;
        [BsonIgnore] public TimerComponent TimerComponent { get; } = new TimerComponent();
        [BsonIgnore] public CoroutineLockComponent CoroutineLockComponent { get; } = new CoroutineLockComponent();
        [BsonIgnore] public MessagePoolComponent MessagePoolComponent { get; private set; }
        [BsonIgnore] public NetworkMessagingComponent NetworkMessagingComponent { get; private set; }

        internal static async FTask<Scene> Create(SceneConfig config, uint world)
        {
            var scene = new Scene { Id = config.Id, SceneType = config.SceneType, SceneConfigId = config.Id, SceneConfig = config };
            scene.World = new World { Database = new MemoryDatabase(scene, world) };
            scene.Scene = scene;
            scene.Attach(scene);
            scene.MessagePoolComponent = new MessagePoolComponent(scene);
            scene.NetworkMessagingComponent = new NetworkMessagingComponent();
            Scenes[config.RouteId] = scene;
            await Event.EventSystems.PublishAsync(new Event.OnCreateScene(scene));
            return scene;
        }

        public Entity GetEntity(long runTimeId) => Entities.GetValueOrDefault(runTimeId);
    }

    public sealed class World
    {
        public IDatabase Database { get; internal init; }
    }
}

namespace Fantasy.Event
{
    public sealed class OnCreateScene
    {
        public readonly Scene Scene;
        public OnCreateScene(Scene scene) { Scene = scene; }
    }

    public interface IEvent
    {
        Type EventType();
        FTask Invoke(object self);
    }

    public abstract class AsyncEventSystem<T> : IEvent
    {
        public Type EventType() => typeof(T);
        public async FTask Invoke(object self) => await Handler((T)self);
        protected abstract FTask Handler(T self);
    }

    /// <summary>The event systems of the registered assemblies, found by reflection.</summary>
    public static class EventSystems
    {
        private static readonly List<IEvent> Events = new();

        internal static void Scan(System.Reflection.Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {
                if (!type.IsAbstract && typeof(IEvent).IsAssignableFrom(type))
                {
                    Events.Add((IEvent)Activator.CreateInstance(type));
                }
            }
        }

        public static async FTask PublishAsync<T>(T self)
        {
            foreach (var handler in Events.Where(e => e.EventType() == typeof(T)).ToList())
            {
                await handler.Invoke(self);
            }
        }
    }
}

namespace Fantasy.Pool
{
    public sealed class MessagePoolComponent
    {
        private readonly Scene _scene;
        internal MessagePoolComponent(Scene scene) { _scene = scene; }

        public T Rent<T>() where T : Network.Interface.AMessage, new()
        {
            var message = new T();
            message.SetScene(_scene);
            return message;
        }

        public void Return<T>(T message) where T : Network.Interface.AMessage { }
    }
}

// Stand-in for the Fantasy-Net framework's entities, written from this project's callers.
using Fantasy.Entitas.Interface;
using MongoDB.Bson.Serialization.Attributes;

namespace Fantasy.Entitas
{
    public abstract class Entity : IDisposable
    {
        private static long _lastRuntimeId = 1L << 32;
        [BsonId] public long Id { get; set; }
        [BsonIgnore] public long RuntimeId { get; private set; }
        [BsonIgnore] public virtual long RouteId => RuntimeId;
        [BsonIgnore] public Scene Scene { get; protected set; }
        [BsonIgnore] public Entity Parent { get; private set; }
        [BsonIgnore] public bool IsDisposed => RuntimeId == 0;
        private Dictionary<Type, Entity> _components;
        private bool _isDisposing;

        public static T Create<T>(Scene scene, bool isFromPool = false, bool isRunEvent = true) where T : Entity, new()
        {
            return Create<T>(scene, Interlocked.Increment(ref _lastRuntimeId), isFromPool, isRunEvent);
        }

        /// <summary>
        /// isFromPool is ignored here and a new entity is always constructed, whereas in Fantasy
        /// passing true takes the entity from its pool.
        /// </summary>
        public static T Create<T>(Scene scene, long id, bool isFromPool = false, bool isRunEvent = true) where T : Entity, new()
        {
            var entity = new T { Id = id };
            entity.Attach(scene);
            if (isRunEvent)
            {
                EntitySystems.Run(EntitySystems.Awake, entity);
            }

            return entity;
        }

        internal void Attach(Scene scene)
        {
            Scene = scene;
            RuntimeId = Interlocked.Increment(ref _lastRuntimeId);
            scene?.Entities.Add(RuntimeId, this);
        }

        public T AddComponent<T>(bool isFromPool = false) where T : Entity, new()
        {
            return AddComponent(Create<T>(Scene, Id, isFromPool, false), true);
        }

        public T AddComponent<T>(T component) where T : Entity => AddComponent(component, false);

        private T AddComponent<T>(T component, bool runAwake) where T : Entity
        {
            _components ??= new Dictionary<Type, Entity>();
            if (_components.ContainsKey(component.GetType()))
            {
                throw new InvalidOperationException($"{GetType().Name} already has a {component.GetType().Name}");
            }

            if (component.Scene == null)
            {
                component.Attach(Scene);
            }

            component.Parent = this;
            _components.Add(component.GetType(), component);
            if (runAwake)
            {
                EntitySystems.Run(EntitySystems.Awake, component);
            }

            return component;
        }

        public T GetComponent<T>() where T : Entity
        {
            return _components != null && _components.TryGetValue(typeof(T), out var component) ? (T)component : null;
        }

        public void RemoveComponent<T>(bool isDispose = true) where T : Entity
        {
            var component = GetComponent<T>();
            if (component == null)
            {
                return;
            }

            _components.Remove(typeof(T));
            component.Parent = null;
            if (isDispose)
            {
                component.Dispose();
            }
        }

        public T To<T>() where T : Entity => (T)this;

        /// <summary>Brings an entity read from the database into the scene and runs its DeserializeSystem.</summary>
        public void Deserialize(Scene scene)
        {
            if (!IsDisposed)
            {
                return;
            }

            Attach(scene);
            EntitySystems.Run(EntitySystems.Deserialize, this);
        }

        public virtual void Dispose()
        {
            if (IsDisposed || _isDisposing)
            {
                return;
            }

            _isDisposing = true;
            if (_components != null)
            {
                foreach (var component in _components.Values.ToArray())
                {
                    component.Dispose();
                }

                _components.Clear();
            }

            EntitySystems.Run(EntitySystems.Destroy, this);
            if (Parent != null && Parent._components != null && Parent._components.TryGetValue(GetType(), out var self) && self == this)
            {
                Parent._components.Remove(GetType());
            }

            Scene?.Entities.Remove(RuntimeId);
            RuntimeId = 0;
            Parent = null;
            _isDisposing = false;
        }
    }

    /// <summary>A reference that turns null once the entity it points at is disposed or replaced.</summary>
    public struct EntityReference<T> where T : Entity
    {
        private T _entity;
        private long _runtimeId;

        public static implicit operator EntityReference<T>(T entity) => new EntityReference<T> { _entity = entity, _runtimeId = entity?.RuntimeId ?? 0 };
        public static implicit operator T(EntityReference<T> reference) =>
            reference._entity != null && reference._entity.RuntimeId == reference._runtimeId && reference._runtimeId != 0 ? reference._entity : null;
    }

    /// <summary>Finds the Awake / Destroy / Deserialize systems of the registered assemblies by reflection.</summary>
    internal static class EntitySystems
    {
        internal static readonly Dictionary<Type, List<ISystem>> Awake = new(), Destroy = new(), Deserialize = new();

        internal static void Scan(System.Reflection.Assembly assembly)
        {
            foreach (var type in assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(ISystem).IsAssignableFrom(type))
                {
                    continue;
                }

                var system = (ISystem)Activator.CreateInstance(type);
                var map = system switch { IAwakeSystem => Awake, IDestroySystem => Destroy, _ => Deserialize };
                if (!map.TryGetValue(system.EntityType, out var list))
                {
                    map[system.EntityType] = list = new List<ISystem>();
                }

                list.Add(system);
            }
        }

        internal static void Run(Dictionary<Type, List<ISystem>> map, Entity entity)
        {
            if (map.TryGetValue(entity.GetType(), out var list))
            {
                foreach (var system in list)
                {
                    system.Invoke(entity);
                }
            }
        }
    }
}

namespace Fantasy.Entitas.Interface
{
    public interface ISystem
    {
        Type EntityType { get; }
        void Invoke(Entity entity);
    }

    public interface IAwakeSystem : ISystem { }
    public interface IDestroySystem : ISystem { }
    public interface IDeserializeSystem : ISystem { }

    public abstract class AwakeSystem<T> : IAwakeSystem where T : Entity
    {
        public Type EntityType => typeof(T);
        public void Invoke(Entity entity) => Awake((T)entity);
        protected abstract void Awake(T self);
    }

    public abstract class DestroySystem<T> : IDestroySystem where T : Entity
    {
        public Type EntityType => typeof(T);
        public void Invoke(Entity entity) => Destroy((T)entity);
        protected abstract void Destroy(T self);
    }

    public abstract class DeserializeSystem<T> : IDeserializeSystem where T : Entity
    {
        public Type EntityType => typeof(T);
        public void Invoke(Entity entity) => Deserialize((T)entity);
        protected abstract void Deserialize(T self);
    }
}

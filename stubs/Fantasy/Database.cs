// Stand-in for the MongoDB server that the Fantasy-Net framework's World.Database talks to: an in-memory store,
// one per world, that keeps each document as BSON through MongoDB.Bson. Nothing survives a restart.
using System.Linq.Expressions;
using Fantasy.Async;
using Fantasy.Entitas;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace Fantasy.Database
{
    public interface IDatabase
    {
        FTask<T> First<T>(Expression<Func<T, bool>> filter) where T : Entity;
        FTask<bool> Exist<T>(Expression<Func<T, bool>> filter) where T : Entity;
        FTask Save<T>(T entity) where T : Entity;
        FTask Remove<T>(long id) where T : Entity;
        FTask<T> Query<T>(long id, bool isDeserialize = false) where T : Entity;
        FTask<List<T>> QueryByPage<T>(Expression<Func<T, bool>> filter, int pageIndex, int pageSize) where T : Entity;
        FTask<List<T>> QueryByPageOrderBy<T>(Expression<Func<T, bool>> filter, int pageIndex, int pageSize,
            Expression<Func<T, object>> orderByExpression, bool isAsc = true, bool isDeserialize = false) where T : Entity;
    }

    public sealed class MemoryDatabase : IDatabase
    {
        private static readonly Dictionary<uint, Dictionary<string, Dictionary<long, BsonDocument>>> Stores = new();
        private readonly Dictionary<string, Dictionary<long, BsonDocument>> _collections;
        private readonly Scene _scene;

        public MemoryDatabase(Scene scene, uint worldId)
        {
            _scene = scene;
            if (!Stores.TryGetValue(worldId, out _collections))
            {
                Stores[worldId] = _collections = new Dictionary<string, Dictionary<long, BsonDocument>>();
            }
        }

        private Dictionary<long, BsonDocument> Collection(Type type)
        {
            if (!_collections.TryGetValue(type.Name, out var collection))
            {
                _collections[type.Name] = collection = new Dictionary<long, BsonDocument>();
            }

            return collection;
        }

        private IEnumerable<T> All<T>(Expression<Func<T, bool>> filter) where T : Entity
        {
            // All stored documents of the type are deserialized, and the compiled filter runs in
            // memory. Any expression that compiles therefore works here, whereas the MongoDB
            // driver has to turn the filter into a server query and throws on expressions it
            // cannot translate.
            return Collection(typeof(T)).Values.ToList().Select(d => BsonSerializer.Deserialize<T>(d)).Where(filter.Compile());
        }

        /// <summary>
        /// These methods do no I/O and have already finished when they hand back their task, so an
        /// awaiting caller carries on at once, unlike a call that waits on a MongoDB server.
        /// </summary>
        public async FTask<T> First<T>(Expression<Func<T, bool>> filter) where T : Entity => All(filter).FirstOrDefault();

        public async FTask<bool> Exist<T>(Expression<Func<T, bool>> filter) where T : Entity => All(filter).Any();

        public async FTask Save<T>(T entity) where T : Entity
        {
            Collection(entity.GetType())[entity.Id] = entity.ToBsonDocument(entity.GetType());
        }

        public async FTask Remove<T>(long id) where T : Entity
        {
            Collection(typeof(T)).Remove(id);
        }

        public async FTask<T> Query<T>(long id, bool isDeserialize = false) where T : Entity
        {
            if (!Collection(typeof(T)).TryGetValue(id, out var document)) return null;
            var entity = BsonSerializer.Deserialize<T>(document);
            if (isDeserialize) entity.Deserialize(_scene);
            return entity;
        }

        public async FTask<List<T>> QueryByPage<T>(Expression<Func<T, bool>> filter, int pageIndex, int pageSize) where T : Entity
        {
            return All(filter).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public async FTask<List<T>> QueryByPageOrderBy<T>(Expression<Func<T, bool>> filter, int pageIndex, int pageSize,
            Expression<Func<T, object>> orderByExpression, bool isAsc = true, bool isDeserialize = false) where T : Entity
        {
            var order = orderByExpression.Compile();
            var sorted = isAsc ? All(filter).OrderBy(order) : All(filter).OrderByDescending(order);
            var page = sorted.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
            if (isDeserialize) page.ForEach(e => e.Deserialize(_scene));
            return page;
        }
    }
}

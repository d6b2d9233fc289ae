// Stand-in for the Fantasy-Net framework's log, helpers, collections and serializers, written from this project's callers.
using System.Text;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace Fantasy
{
    public interface ILog
    {
        void Write(string level, string message);
    }

    public static class Log
    {
        private static ILog _log;
        internal static void Initialize(ILog log) { _log = log; }
        public static void Debug(string message) => Write("DEBUG", message);
        public static void Info(string message) => Write("INFO", message);
        public static void Warning(string message) => Write("WARN", message);
        public static void Error(string message) => Write("ERROR", message);
        private static void Write(string level, string message) => (_log ?? new NLog("Fantasy")).Write(level, message);
    }

    /// <summary>Writes the log lines to the console.</summary>
    public sealed class NLog : ILog
    {
        private readonly string _name;
        public NLog(string name) { _name = name; }

        /// <summary>
        /// Writes straight to the console, error lines to standard error, where Fantasy's NLog
        /// hands each line to the NLog library and its configured targets.
        /// </summary>
        public void Write(string level, string message)
        {
            var line = $"{DateTime.Now:HH:mm:ss.fff} [{_name}] {level} {message}";
            if (level == "ERROR") Console.Error.WriteLine(line);
            else Console.WriteLine(line);
        }
    }
}

namespace Fantasy.Helper
{
    public static class TimeHelper
    {
        public static long Now => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public static class HashCodeHelper
    {
        public static long ComputeHash64(string text)
        {
            // FNV-1a, 64 bit.
            ulong hash = 14695981039346656037;
            foreach (var b in Encoding.UTF8.GetBytes(text))
            {
                hash = (hash ^ b) * 1099511628211;
            }

            return (long)hash;
        }

        /// <summary>MurmurHash3 x86 32 bit of the UTF-8 bytes, seed 0.</summary>
        public static uint MurmurHash3(string text)
        {
            var data = Encoding.UTF8.GetBytes(text);
            uint h = 0, k;
            var i = 0;
            for (; i + 4 <= data.Length; i += 4)
            {
                k = BitConverter.ToUInt32(data, i);
                h ^= Mix(k);
                h = (h << 13 | h >> 19) * 5 + 0xe6546b64;
            }

            k = 0;
            for (var j = data.Length - 1; j >= i; j--)
            {
                k = k << 8 | data[j];
            }

            h ^= Mix(k) ^ (uint)data.Length;
            h = (h ^ h >> 16) * 0x85ebca6b;
            h = (h ^ h >> 13) * 0xc2b2ae35;
            return h ^ h >> 16;
        }

        private static uint Mix(uint k)
        {
            k *= 0xcc9e2d51;
            k = k << 15 | k >> 17;
            return k * 0x1b873593;
        }
    }
}

namespace Fantasy.DataStructure.Collection
{
    public class OneToManyList<TKey, TValue> : Dictionary<TKey, List<TValue>>
    {
        public void Add(TKey key, TValue value) => this.AddValue(key, value);
        public void RemoveValue(TKey key, TValue value) => this.RemoveValueOf(key, value);
    }

    internal static class OneToManyExtensions
    {
        internal static void AddValue<TKey, TValue>(this IDictionary<TKey, List<TValue>> self, TKey key, TValue value)
        {
            if (!self.TryGetValue(key, out var list))
            {
                self[key] = list = new List<TValue>();
            }

            list.Add(value);
        }

        internal static void RemoveValueOf<TKey, TValue>(this IDictionary<TKey, List<TValue>> self, TKey key, TValue value)
        {
            if (self.TryGetValue(key, out var list) && list.Remove(value) && list.Count == 0)
            {
                self.Remove(key);
            }
        }
    }

    public class OneToManyHashSet<TKey, TValue> : Dictionary<TKey, HashSet<TValue>> { }

    /// <summary>Lists of values under keys kept in key order.</summary>
    public class SortedOneToManyListPool<TKey, TValue> : SortedDictionary<TKey, List<TValue>>
    {
        public void Add(TKey key, TValue value) => this.AddValue(key, value);
        public void RemoveValue(TKey key, TValue value) => this.RemoveValueOf(key, value);

        public (TKey, List<TValue>) First()
        {
            var first = this.First<KeyValuePair<TKey, List<TValue>>>();
            return (first.Key, first.Value);
        }
    }
}

namespace Fantasy.Serialize
{
    public abstract class ASerialize { }

    public interface ISerialize
    {
        T Clone<T>(T obj);
    }

    public static class SerializerManager
    {
        /// <summary>
        /// Only the BSON serializer exists here, and GetSerializer throws for any other type, where
        /// Fantasy also hands out its ProtoBuf serializer.
        /// </summary>
        private static readonly ISerialize Bson = new BsonPackSerialize();

        /// <summary>Serializer 1 is the BSON one.</summary>
        public static ISerialize GetSerializer(int type) => type == 1 ? Bson : throw new ArgumentOutOfRangeException(nameof(type));

        private sealed class BsonPackSerialize : ISerialize
        {
            public T Clone<T>(T obj) => obj == null ? obj : (T)BsonSerializer.Deserialize(obj.ToBson(obj.GetType()), obj.GetType());
        }
    }
}

namespace Unity.Mathematics
{
    /// <summary>
    /// Only the three fields, one constructor and zero exist here; Unity.Mathematics' float3 also
    /// has arithmetic operators, swizzles and more constructors, which code built on this stub
    /// cannot use.
    /// </summary>
    public struct float3
    {
        public float x, y, z;
        public float3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static readonly float3 zero = new float3(0, 0, 0);
    }
}

namespace Fantasy.Sphere
{
    public sealed class SphereEventArgs { }
}


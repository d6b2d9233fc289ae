/*
 * Loads config tables from one JSON object and hands out a context per table type. Initialize
 * keeps the object's array-valued properties, then, for each non-abstract IConfigTable class in
 * the given assemblies whose simple name matches a property, calls that class's public static
 * ParseJson with the array. ParseLine converts an array into T rows and stores them in the context
 * from Table<T>, which creates one context per type on first request and caches it in _dictionary.
 */
using System;
using Fantasy;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace MELVIFEN.ConfigTable
{
    public static class ConfigTableHelper
    {
        public static void Initialize()
        {
            // The file path is built from the application's base directory, not the working
            // directory, and only the assembly holding AssemblyHelper is searched.
            string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "configs.Json"));
            Initialize(json, typeof(AssemblyHelper).Assembly);
        }

        public static void Initialize(string json, params Assembly[] assemblies)
        {
            // Clearing drops the cached context objects, but rows sit in ConfigContext<T>'s static
            // list, so a table missing from the new JSON keeps its earlier rows.
            _dictionary.Clear();

            // ① 把整个字符串解析成 JObject
            JObject root = JObject.Parse(json);

            // ② 把 root 中每个 value 取出来做一个 JArray 的字典，便于后续快速反射调用
            var arrayMap = new Dictionary<string, JArray>();
            foreach (var kv in root)
            {
                try
                {
                    string propName = kv.Key;
                    JToken value = kv.Value;
                    if (value is JArray arr)
                        arrayMap[propName] = arr;
                }
                catch (Exception e)
                {
                    Log.Error($"读表异常，请检查，name={kv.Key} ex={e}");
                }
            }

            // ③ 遍历所有实现了 IConfigTable 且同名的类
            foreach (var tblType in GetAllConfigTableTypes(assemblies))
            {
                // Matching uses only the simple type name, so same-named classes in different
                // namespaces all receive the same array.
                string tblName = tblType.Name;

                // 2.2 看看 JSON 里是否有对应的数组
                if (arrayMap.TryGetValue(tblName, out JArray jArr))
                {
                    // 2.3 反射调用该类的静态方法 ParseJson(JArray)
                    var parseMethod = tblType.GetMethod(
                        "ParseJson",
                        BindingFlags.Public | BindingFlags.Static);
                    // A class without a public static ParseJson is skipped because GetMethod
                    // returns null; more than one public static ParseJson would make GetMethod
                    // throw AmbiguousMatchException.
                    parseMethod?.Invoke(null, new object[] { jArr });
                }
                // 如果 JSON 里没有，就保留静态字段的默认值（null 或 默认初始化）；
            }
        }

        private static readonly Dictionary<Type, IConfigContext> _dictionary = new();

        public static ConfigContext<T> Table<T>() where T : IConfigTable
        {
            Type type = typeof(T);
            if (_dictionary.TryGetValue(type, out var entry))
            {
                return entry as ConfigContext<T>;
            }

            var context = new ConfigContext<T>();
            _dictionary[type] = context;
            return context;
        }


        public static List<T> ParseLine<T>(JArray arr) where T : IConfigTable, new()
        {
            List<T> list = new List<T>();
            foreach (JToken obj in arr)
            {
                var result = obj.ToObject<T>();
                // Elements that deserialize to null, such as JSON null entries, are dropped.
                if (result == null)
                {
                    continue;
                }

                list.Add(result);
            }

            var context = Table<T>();
            context?.Association(list);
            return list;
        }

        private static List<Type> GetAllConfigTableTypes(params Assembly[] assemblies)
        {
            var list = new List<Type>();
            var interfaceType = typeof(IConfigTable);

            foreach (var asm in assemblies)
            {
                foreach (var type in asm.GetTypes())
                {
                    if (interfaceType.IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                        list.Add(type);
                }
            }

            return list;
        }
    }
}

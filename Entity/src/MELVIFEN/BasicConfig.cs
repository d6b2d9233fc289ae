/*
 * Holds one row of the basic table, an Id with a Name and a list of string values, in protobuf
 * form. Its static members add no logic: every lookup, count and list call goes through the table
 * that ConfigTableHelper returns for BasicConfig.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
[ProtoContract]
	public sealed class BasicConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		[ProtoMember(2)]
		public string Name { get; set; }

		/// <summary>
		/// Val starts as the shared empty array, so a new row can be iterated without a null check.
		/// Name has no initializer and starts null.
		/// </summary>
		[ProtoMember(3)]
		public string[] Val { get; set; } = System.Array.Empty<string>();

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		private static ConfigContext<BasicConfig> Context => ConfigTableHelper.Table<BasicConfig>();
		
		public static BasicConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static BasicConfig Get(System.Predicate<BasicConfig> match)
		{
			return Context.Get(match);
		}
		
		public static BasicConfig First()
		{
			return Context.First();
		}
		public static BasicConfig Last()
		{
			return Context.Last();
		}
		
		public static BasicConfig First(System.Predicate<BasicConfig> match)
		{
			return Context.First(match);
		}
		public static BasicConfig Last(System.Predicate<BasicConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		/// <summary>
		/// Takes Func&lt;BasicConfig, bool&gt; rather than the Predicate used by the other filters.
		/// A lambda fits both, but a Predicate variable must be wrapped to be passed here.
		/// </summary>
		public static int Count(System.Func<BasicConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<BasicConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<BasicConfig> GetList(System.Predicate<BasicConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// Parsing is handed wholesale to ConfigTableHelper.ParseLine; this class holds no parsing
		/// logic.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<BasicConfig>(arr);
		}
	}
}

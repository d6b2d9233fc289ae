/*
 * Represents one hook row, an Id plus a single Zadzior value, in protobuf form. Queries go through
 * Context to the HookConfig table held by ConfigTableHelper and return its results unchanged.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
[ProtoContract]
	public sealed class HookConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 倒刺
		/// </summary>
		[ProtoMember(2)]
		public uint Zadzior { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		/// <summary>
		/// Not cached: each static call asks ConfigTableHelper for the table afresh.
		/// </summary>
		private static ConfigContext<HookConfig> Context => ConfigTableHelper.Table<HookConfig>();
		
		/// <summary>
		/// LureConfig.Hook stores uint ids of the same type as this key.
		/// </summary>
		public static HookConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static HookConfig Get(System.Predicate<HookConfig> match)
		{
			return Context.Get(match);
		}
		
		public static HookConfig First()
		{
			return Context.First();
		}
		public static HookConfig Last()
		{
			return Context.Last();
		}
		
		public static HookConfig First(System.Predicate<HookConfig> match)
		{
			return Context.First(match);
		}
		public static HookConfig Last(System.Predicate<HookConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		public static int Count(System.Func<HookConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<HookConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<HookConfig> GetList(System.Predicate<HookConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// Hands the JSON rows to the helper; nothing in this class validates them.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<HookConfig>(arr);
		}
	}
}

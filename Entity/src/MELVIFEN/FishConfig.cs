/*
 * Stores one fish species row for protobuf transfer: spawn models, a type group, weight bounds in
 * grams and an Accept number, keyed by Id. The static helpers are thin wrappers that each fetch
 * the FishConfig table from ConfigTableHelper and forward to it.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// Nothing here ties MinWeight to MaxWeight; a row with MinWeight 500 and MaxWeight 300 is stored
/// exactly as given.
/// </summary>
[ProtoContract]
	public sealed class FishConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// Spawn model, same as the fish name
		/// </summary>
		[ProtoMember(2)]
		public string[] Model { get; set; } = System.Array.Empty<string>();

		/// <summary>
		/// 编辑地图用的  类型分组 背景，游泳的... 之类的
		/// </summary>
		[ProtoMember(3)]
		public uint Type { get; set; }

		/// <summary>
		/// 模型缓存丢进去的
		/// </summary>
		[ProtoMember(4)]
		public uint SpeciesName { get; set; }

		/// <summary>
		/// 最小体重 g
		/// </summary>
		[ProtoMember(5)]
		public uint MinWeight { get; set; }

		/// <summary>
		/// 最大体重 g
		/// </summary>
		[ProtoMember(6)]
		public uint MaxWeight { get; set; }

		/// <summary>
		/// 鱼口编号
		/// </summary>
		[ProtoMember(7)]
		public uint Accept { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		private static ConfigContext<FishConfig> Context => ConfigTableHelper.Table<FishConfig>();
		
		public static FishConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static FishConfig Get(System.Predicate<FishConfig> match)
		{
			return Context.Get(match);
		}
		
		public static FishConfig First()
		{
			return Context.First();
		}
		public static FishConfig Last()
		{
			return Context.Last();
		}
		
		public static FishConfig First(System.Predicate<FishConfig> match)
		{
			return Context.First(match);
		}
		public static FishConfig Last(System.Predicate<FishConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		/// <summary>
		/// Counts the rows that match the Func, e.g. Count(f =&gt; f.Type == 2). Unlike the other
		/// filters it takes a Func, not a Predicate.
		/// </summary>
		public static int Count(System.Func<FishConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<FishConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<FishConfig> GetList(System.Predicate<FishConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// All conversion of the JSON array is left to ConfigTableHelper.ParseLine.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<FishConfig>(arr);
		}
	}
}

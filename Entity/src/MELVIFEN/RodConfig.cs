/*
 * Describes one rod row: type, ring id, strength, maximum cast range in metres and construction
 * type, keyed by Id. Static queries forward to the RodConfig table supplied by ConfigTableHelper,
 * and ParseJson hands raw rows to the same helper.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// All six fields are uint, so MaxRange holds whole metres only; a range of 12.5 m cannot be
/// stored.
/// </summary>
[ProtoContract]
	public sealed class RodConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 竿类型
		/// </summary>
		[ProtoMember(2)]
		public uint RodType { get; set; }

		/// <summary>
		/// 脚轮ID
		/// </summary>
		[ProtoMember(3)]
		public uint Ring { get; set; }

		/// <summary>
		/// 强度
		/// </summary>
		[ProtoMember(4)]
		public uint Strength { get; set; }

		/// <summary>
		/// 最大甩投距离(米)
		/// </summary>
		[ProtoMember(5)]
		public uint MaxRange { get; set; }

		/// <summary>
		/// 构造类型
		/// </summary>
		[ProtoMember(6)]
		public uint ConstructionType { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		/// <summary>
		/// Each access calls the helper again; nothing is cached in the class.
		/// </summary>
		private static ConfigContext<RodConfig> Context => ConfigTableHelper.Table<RodConfig>();
		
		public static RodConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static RodConfig Get(System.Predicate<RodConfig> match)
		{
			return Context.Get(match);
		}
		
		public static RodConfig First()
		{
			return Context.First();
		}
		public static RodConfig Last()
		{
			return Context.Last();
		}
		
		/// <summary>
		/// e.g. First(r =&gt; r.MaxRange &gt;= 30) returns whichever matching row the context picks
		/// first.
		/// </summary>
		public static RodConfig First(System.Predicate<RodConfig> match)
		{
			return Context.First(match);
		}
		public static RodConfig Last(System.Predicate<RodConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		/// <summary>
		/// Func-based, unlike the Predicate filters, though a lambda suits either.
		/// </summary>
		public static int Count(System.Func<RodConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<RodConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<RodConfig> GetList(System.Predicate<RodConfig> match)
		{
			return Context.GetList(match);
		}

		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<RodConfig>(arr);
		}
	}
}

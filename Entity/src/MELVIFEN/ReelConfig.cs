/*
 * Represents one reel row, type, gear ratios and strength keyed by Id, for protobuf transfer. Each
 * static query obtains the ReelConfig table through ConfigTableHelper and forwards its argument
 * without extra logic.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// GearRatio is the only float field among these tables. A float keeps about seven significant
/// digits, so compare ratios with a tolerance rather than ==.
/// </summary>
[ProtoContract]
	public sealed class ReelConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 轮类型 Size
		/// </summary>
		[ProtoMember(2)]
		public uint ReelType { get; set; }

		/// <summary>
		/// 齿比
		/// </summary>
		[ProtoMember(3)]
		public float[] GearRatio { get; set; } = System.Array.Empty<float>();

		/// <summary>
		/// 强度
		/// </summary>
		[ProtoMember(4)]
		public uint Strength { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		/// <summary>
		/// Fetched again on every call, since the property body runs each time.
		/// </summary>
		private static ConfigContext<ReelConfig> Context => ConfigTableHelper.Table<ReelConfig>();
		
		public static ReelConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static ReelConfig Get(System.Predicate<ReelConfig> match)
		{
			return Context.Get(match);
		}
		
		public static ReelConfig First()
		{
			return Context.First();
		}
		public static ReelConfig Last()
		{
			return Context.Last();
		}
		
		/// <summary>
		/// The match goes straight to the context, e.g. First(r =&gt; r.GearRatio.Length &gt; 0).
		/// </summary>
		public static ReelConfig First(System.Predicate<ReelConfig> match)
		{
			return Context.First(match);
		}
		public static ReelConfig Last(System.Predicate<ReelConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		public static int Count(System.Func<ReelConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<ReelConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<ReelConfig> GetList(System.Predicate<ReelConfig> match)
		{
			return Context.GetList(match);
		}

		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<ReelConfig>(arr);
		}
	}
}

/*
 * Holds one weight-item row, model, icon, type and weight keyed by Id, as a protobuf record. Its
 * static members forward each query to the WeightConfig table from ConfigTableHelper and add no
 * logic of their own.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// Weight is a uint with no unit stated, unlike the gram fields of FeederConfig and ItemConfig.
/// Model and Icon start null on a new instance.
/// </summary>
[ProtoContract]
	public sealed class WeightConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 物品名
		/// </summary>
		[ProtoMember(2)]
		public string Model { get; set; }

		/// <summary>
		/// 图标
		/// </summary>
		[ProtoMember(3)]
		public string Icon { get; set; }

		/// <summary>
		/// 类型
		/// </summary>
		[ProtoMember(4)]
		public uint Type { get; set; }

		/// <summary>
		/// 重量
		/// </summary>
		[ProtoMember(5)]
		public uint Weight { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		/// <summary>
		/// Fetched from the helper anew on every access.
		/// </summary>
		private static ConfigContext<WeightConfig> Context => ConfigTableHelper.Table<WeightConfig>();
		
		public static WeightConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static WeightConfig Get(System.Predicate<WeightConfig> match)
		{
			return Context.Get(match);
		}
		
		public static WeightConfig First()
		{
			return Context.First();
		}
		public static WeightConfig Last()
		{
			return Context.Last();
		}
		
		public static WeightConfig First(System.Predicate<WeightConfig> match)
		{
			return Context.First(match);
		}
		public static WeightConfig Last(System.Predicate<WeightConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		/// <summary>
		/// e.g. Count(w =&gt; w.Type == t); takes a Func rather than a Predicate.
		/// </summary>
		public static int Count(System.Func<WeightConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<WeightConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<WeightConfig> GetList(System.Predicate<WeightConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// Raw JSON rows are parsed by ConfigTableHelper, not here.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<WeightConfig>(arr);
		}
	}
}

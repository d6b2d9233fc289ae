/*
 * Models one feeder row, capacity and weight in grams keyed by Id, as a protobuf record. Static
 * methods forward each query to the table ConfigTableHelper keeps for FeederConfig, and ParseJson
 * hands raw JSON rows to the same helper.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// Both measures are uint, so negative values cannot be stored. A difference such as Capacity minus
/// Weight wraps around in unchecked code when Weight is larger: 100 - 150 gives 4294967246.
/// </summary>
[ProtoContract]
	public sealed class FeederConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 容量 g
		/// </summary>
		[ProtoMember(2)]
		public uint Capacity { get; set; }

		/// <summary>
		/// 重量  g
		/// </summary>
		[ProtoMember(3)]
		public uint Weight { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		private static ConfigContext<FeederConfig> Context => ConfigTableHelper.Table<FeederConfig>();
		
		public static FeederConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static FeederConfig Get(System.Predicate<FeederConfig> match)
		{
			return Context.Get(match);
		}
		
		public static FeederConfig First()
		{
			return Context.First();
		}
		public static FeederConfig Last()
		{
			return Context.Last();
		}
		
		public static FeederConfig First(System.Predicate<FeederConfig> match)
		{
			return Context.First(match);
		}
		public static FeederConfig Last(System.Predicate<FeederConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		public static int Count(System.Func<FeederConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		/// <summary>
		/// Returns whatever list the context returns; whether it is a fresh copy is not decided in
		/// this class.
		/// </summary>
		public static List<FeederConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<FeederConfig> GetList(System.Predicate<FeederConfig> match)
		{
			return Context.GetList(match);
		}

		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<FeederConfig>(arr);
		}
	}
}

/*
 * Represents one rod-ring row, a model name and a strength keyed by Id, in protobuf form. Lookups,
 * counts and lists all pass through Context to the RodRingConfig table held by ConfigTableHelper.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// On a new instance Model starts null and Strength starts 0, since neither has an initializer.
/// </summary>
[ProtoContract]
	public sealed class RodRingConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 脚轮型号
		/// </summary>
		[ProtoMember(2)]
		public string Model { get; set; }

		/// <summary>
		/// 强度
		/// </summary>
		[ProtoMember(3)]
		public uint Strength { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		/// <summary>
		/// Evaluated on each access.
		/// </summary>
		private static ConfigContext<RodRingConfig> Context => ConfigTableHelper.Table<RodRingConfig>();
		
		public static RodRingConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		/// <summary>
		/// Searches by content, e.g. Get(r =&gt; r.Strength &gt; 10); use the uint overload for a
		/// known Id.
		/// </summary>
		public static RodRingConfig Get(System.Predicate<RodRingConfig> match)
		{
			return Context.Get(match);
		}
		
		public static RodRingConfig First()
		{
			return Context.First();
		}
		public static RodRingConfig Last()
		{
			return Context.Last();
		}
		
		public static RodRingConfig First(System.Predicate<RodRingConfig> match)
		{
			return Context.First(match);
		}
		public static RodRingConfig Last(System.Predicate<RodRingConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		public static int Count(System.Func<RodRingConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<RodRingConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<RodRingConfig> GetList(System.Predicate<RodRingConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// The JSON array goes unchanged to ConfigTableHelper.ParseLine&lt;RodRingConfig&gt;.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<RodRingConfig>(arr);
		}
	}
}

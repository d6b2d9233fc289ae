/*
 * Holds one line row, strength and size keyed by Id, in protobuf form. Its static queries forward
 * to the LineConfig table provided by ConfigTableHelper.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// Strength and Size are plain uint values; no unit is given here.
/// </summary>
[ProtoContract]
	public sealed class LineConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 主线强度
		/// </summary>
		[ProtoMember(2)]
		public uint Strength { get; set; }

		/// <summary>
		/// 尺寸
		/// </summary>
		[ProtoMember(3)]
		public uint Size { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		/// <summary>
		/// Evaluated per access, so the table is looked up again on every query.
		/// </summary>
		private static ConfigContext<LineConfig> Context => ConfigTableHelper.Table<LineConfig>();
		
		public static LineConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static LineConfig Get(System.Predicate<LineConfig> match)
		{
			return Context.Get(match);
		}
		
		public static LineConfig First()
		{
			return Context.First();
		}
		public static LineConfig Last()
		{
			return Context.Last();
		}
		
		public static LineConfig First(System.Predicate<LineConfig> match)
		{
			return Context.First(match);
		}
		public static LineConfig Last(System.Predicate<LineConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		/// <summary>
		/// Takes Func&lt;LineConfig, bool&gt;, so a Predicate&lt;LineConfig&gt; variable must be
		/// wrapped, e.g. Count(l =&gt; p(l)).
		/// </summary>
		public static int Count(System.Func<LineConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<LineConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<LineConfig> GetList(System.Predicate<LineConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// All parsing of the JSON array happens in ConfigTableHelper.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<LineConfig>(arr);
		}
	}
}

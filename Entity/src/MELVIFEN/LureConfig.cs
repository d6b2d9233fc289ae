/*
 * Models one lure row, an Id with hook ids and an EfficacyBase value, as a protobuf record. Static
 * lookups, counts and lists all forward to the LureConfig table returned by ConfigTableHelper.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// Hook defaults to the shared empty array, so a new row reports zero hooks instead of null. Each
/// entry has the uint type that HookConfig.Get takes.
/// </summary>
[ProtoContract]
	public sealed class LureConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// Hook's ID
		/// </summary>
		[ProtoMember(2)]
		public uint[] Hook { get; set; } = System.Array.Empty<uint>();

		/// <summary>
		/// 效果基数
		/// </summary>
		[ProtoMember(3)]
		public uint EfficacyBase { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		private static ConfigContext<LureConfig> Context => ConfigTableHelper.Table<LureConfig>();
		
		public static LureConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		/// <summary>
		/// Matches on row contents, e.g. Get(l =&gt; l.Hook.Length &gt; 1) for lures with several
		/// hooks.
		/// </summary>
		public static LureConfig Get(System.Predicate<LureConfig> match)
		{
			return Context.Get(match);
		}
		
		public static LureConfig First()
		{
			return Context.First();
		}
		public static LureConfig Last()
		{
			return Context.Last();
		}
		
		public static LureConfig First(System.Predicate<LureConfig> match)
		{
			return Context.First(match);
		}
		public static LureConfig Last(System.Predicate<LureConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		public static int Count(System.Func<LureConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<LureConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<LureConfig> GetList(System.Predicate<LureConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// Hands parsing of the JSON rows to ConfigTableHelper.ParseLine.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<LureConfig>(arr);
		}
	}
}

/*
 * Describes one row of the bait table as a protobuf record and offers static queries over the
 * loaded rows. Each query fetches the table from ConfigTableHelper.Table<BaitConfig>() and
 * forwards to it unchanged. Results therefore depend entirely on what the helper has loaded, for
 * example through ParseJson.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
[ProtoContract]
	public sealed class BaitConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// In declaration order the tags run 1, 3, 4, 2. Protobuf matches fields by tag, not by
		/// position, so renumbering any of them breaks data written before.
		/// </summary>
		[ProtoMember(3)]
		public uint[] Arr { get; set; } = System.Array.Empty<uint>();

		[ProtoMember(4)]
		public string[] ArrStr { get; set; } = System.Array.Empty<string>();

		[ProtoMember(2)]
		public uint EfficacyBase { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		/// <summary>
		/// This is an expression-bodied property, so the helper is asked for the table again on
		/// every call rather than the result being cached here.
		/// </summary>
		private static ConfigContext<BaitConfig> Context => ConfigTableHelper.Table<BaitConfig>();
		
		public static BaitConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static BaitConfig Get(System.Predicate<BaitConfig> match)
		{
			return Context.Get(match);
		}
		
		public static BaitConfig First()
		{
			return Context.First();
		}
		public static BaitConfig Last()
		{
			return Context.Last();
		}
		
		public static BaitConfig First(System.Predicate<BaitConfig> match)
		{
			return Context.First(match);
		}
		public static BaitConfig Last(System.Predicate<BaitConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		public static int Count(System.Func<BaitConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<BaitConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<BaitConfig> GetList(System.Predicate<BaitConfig> match)
		{
			return Context.GetList(match);
		}

		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<BaitConfig>(arr);
		}
	}
}

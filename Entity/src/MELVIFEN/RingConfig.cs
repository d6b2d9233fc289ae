/*
 * Holds one ring row, a model and an icon name keyed by Id, as a protobuf record. Its static
 * methods forward every query to the RingConfig table that ConfigTableHelper holds.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// Model and Icon have no initializer, so a new row starts with both null, unlike the array fields
/// elsewhere that start empty.
/// </summary>
[ProtoContract]
	public sealed class RingConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 镶嵌物
		/// </summary>
		[ProtoMember(2)]
		public string Model { get; set; }

		/// <summary>
		/// 图标
		/// </summary>
		[ProtoMember(3)]
		public string Icon { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		private static ConfigContext<RingConfig> Context => ConfigTableHelper.Table<RingConfig>();
		
		public static RingConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		/// <summary>
		/// Searches by content, e.g. Get(r =&gt; r.Icon == name); the uint overload looks up by
		/// key.
		/// </summary>
		public static RingConfig Get(System.Predicate<RingConfig> match)
		{
			return Context.Get(match);
		}
		
		public static RingConfig First()
		{
			return Context.First();
		}
		public static RingConfig Last()
		{
			return Context.Last();
		}
		
		public static RingConfig First(System.Predicate<RingConfig> match)
		{
			return Context.First(match);
		}
		public static RingConfig Last(System.Predicate<RingConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		public static int Count(System.Func<RingConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<RingConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<RingConfig> GetList(System.Predicate<RingConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// Parsing belongs to ConfigTableHelper.ParseLine; nothing here checks the strings.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<RingConfig>(arr);
		}
	}
}

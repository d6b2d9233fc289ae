/*
 * Describes one item row for protobuf transfer: name, type, quality, brand, size, stacking and
 * flags, all keyed by Id. Static queries forward to the ItemConfig table that ConfigTableHelper
 * supplies, so the class itself holds no data beyond a single row.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// The ten tagged fields are numbered 1 to 10 in declaration order. AutoUse and Deal are uint
/// rather than bool, so any nonzero value such as 2 is stored as is, and its meaning rests with the
/// code that reads it.
/// </summary>
[ProtoContract]
	public sealed class ItemConfig : Fantasy.Serialize.ASerialize, IConfigTable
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
		/// 物品类型
		/// </summary>
		[ProtoMember(3)]
		public uint Type { get; set; }

		/// <summary>
		/// 品质
		/// </summary>
		[ProtoMember(4)]
		public uint Quality { get; set; }

		/// <summary>
		/// 品牌
		/// </summary>
		[ProtoMember(5)]
		public uint Brand { get; set; }

		/// <summary>
		/// 重量 g
		/// </summary>
		[ProtoMember(6)]
		public uint Weight { get; set; }

		/// <summary>
		/// 长度 cm
		/// </summary>
		[ProtoMember(7)]
		public uint Length { get; set; }

		/// <summary>
		/// 堆叠
		/// </summary>
		[ProtoMember(8)]
		public uint Max { get; set; }

		/// <summary>
		/// 自动使用
		/// </summary>
		[ProtoMember(9)]
		public uint AutoUse { get; set; }

		/// <summary>
		/// 是否可交易
		/// </summary>
		[ProtoMember(10)]
		public uint Deal { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		private static ConfigContext<ItemConfig> Context => ConfigTableHelper.Table<ItemConfig>();
		
		public static ItemConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		public static ItemConfig Get(System.Predicate<ItemConfig> match)
		{
			return Context.Get(match);
		}
		
		public static ItemConfig First()
		{
			return Context.First();
		}
		public static ItemConfig Last()
		{
			return Context.Last();
		}
		
		public static ItemConfig First(System.Predicate<ItemConfig> match)
		{
			return Context.First(match);
		}
		public static ItemConfig Last(System.Predicate<ItemConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		/// <summary>
		/// Func-based, unlike the Predicate overloads, e.g. Count(i =&gt; i.Quality == 3).
		/// </summary>
		public static int Count(System.Func<ItemConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<ItemConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<ItemConfig> GetList(System.Predicate<ItemConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// Raw rows go straight to ConfigTableHelper.ParseLine&lt;ItemConfig&gt;.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<ItemConfig>(arr);
		}
	}
}

/*
 * Represents one bobber table row, damping and glow-duration values keyed by Id, serialized with
 * protobuf. All static queries reach the same table through Context and pass their arguments
 * straight through.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
[ProtoContract]
	public sealed class BobberConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 浮漂阻尼系数(值越小弹动幅度越大)
		/// </summary>
		[ProtoMember(2)]
		public uint Displacement { get; set; }

		/// <summary>
		/// 浮漂夜光常亮时间
		/// </summary>
		[ProtoMember(3)]
		public uint NightLight { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		/// <summary>
		/// Recomputed on each access, so if the helper swaps the table, the next query sees the new
		/// one.
		/// </summary>
		private static ConfigContext<BobberConfig> Context => ConfigTableHelper.Table<BobberConfig>();
		
		public static BobberConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		/// <summary>
		/// Get, First and Last with a predicate all forward the match unchanged. Which row they
		/// pick when several match is left to ConfigContext.
		/// </summary>
		public static BobberConfig Get(System.Predicate<BobberConfig> match)
		{
			return Context.Get(match);
		}
		
		public static BobberConfig First()
		{
			return Context.First();
		}
		public static BobberConfig Last()
		{
			return Context.Last();
		}
		
		public static BobberConfig First(System.Predicate<BobberConfig> match)
		{
			return Context.First(match);
		}
		public static BobberConfig Last(System.Predicate<BobberConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		/// <summary>
		/// Takes a Func instead of a Predicate; a lambda fits both, but a Predicate variable needs
		/// wrapping.
		/// </summary>
		public static int Count(System.Func<BobberConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<BobberConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<BobberConfig> GetList(System.Predicate<BobberConfig> match)
		{
			return Context.GetList(match);
		}

		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<BobberConfig>(arr);
		}
	}
}

/*
 * Holds one row of initial amounts, keyed by Id, for protobuf transfer. Its static lookups forward
 * to the InitConfig table from ConfigTableHelper.
 */
using ProtoBuf;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using MELVIFEN.ConfigTable;
namespace MELVIFEN
{
/// <summary>
/// Amount is a signed int, unlike the uint fields in the other tables, so a row may carry a
/// negative value such as -5.
/// </summary>
[ProtoContract]
	public sealed class InitConfig : Fantasy.Serialize.ASerialize, IConfigTable
	{
		/// <summary>
		/// ID
		/// </summary>
		[ProtoMember(1)]
		public uint Id { get; set; }

		/// <summary>
		/// 数量
		/// </summary>
		[ProtoMember(2)]
		public int Amount { get; set; }

		
		// 表的主键
		[ProtoIgnore]
		public uint Key => Id;
		
		private static ConfigContext<InitConfig> Context => ConfigTableHelper.Table<InitConfig>();
		
		public static InitConfig Get(uint key)
		{
			return Context.Get(key);
		}
		
		
		/// <summary>
		/// Predicate lookups examine row contents, e.g. Get(r =&gt; r.Amount &gt; 0); the key
		/// overload takes a uint matching Id.
		/// </summary>
		public static InitConfig Get(System.Predicate<InitConfig> match)
		{
			return Context.Get(match);
		}
		
		public static InitConfig First()
		{
			return Context.First();
		}
		public static InitConfig Last()
		{
			return Context.Last();
		}
		
		public static InitConfig First(System.Predicate<InitConfig> match)
		{
			return Context.First(match);
		}
		public static InitConfig Last(System.Predicate<InitConfig> match)
		{
			return Context.Last(match);
		}

		public static int Count()
		{
			return Context.Count();
		}
		
		public static int Count(System.Func<InitConfig, bool> predicate)
		{
			return Context.Count(predicate);
		}
		
		public static List<InitConfig> GetList()
		{
			return Context.GetList();
		}

		public static List<InitConfig> GetList(System.Predicate<InitConfig> match)
		{
			return Context.GetList(match);
		}

		/// <summary>
		/// This type only names the target; ConfigTableHelper.ParseLine&lt;InitConfig&gt; does the
		/// parsing.
		/// </summary>
		public static void ParseJson(JArray arr)
		{
			ConfigTableHelper.ParseLine<InitConfig>(arr);
		}
	}
}

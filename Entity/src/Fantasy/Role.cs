/*
 * Declares the pooled protobuf records that describe a role: a base profile with optional VIP
 * data, a full RoleInfo that gathers items, bindings, fish, activities, currencies, slots and
 * skills, a compact RoleSimpleInfo, and small pieces such as KeyValueInt64, AwardInfo,
 * ActivityInfo and SkillInfo. Each Create rents from the scene's MessagePoolComponent and each
 * Dispose resets members before returning the object. Nested messages are only set to null or
 * cleared out of lists, never disposed here, so returning them to the pool is up to whoever rented
 * them.
 */
using Fantasy.Network.Interface;
using ProtoBuf;
using System.Collections.Generic;
#pragma warning disable CS8618
#pragma warning disable CS0162

namespace Fantasy
{
    /// <summary>
    /// The strings and VipInfo are reset to null, so any of them may be null on a reused instance;
    /// protobuf-net skips null members when serializing.
    /// </summary>
    [ProtoContract]
    public class RoleBaseInfo : AMessage
    {
        public static RoleBaseInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<RoleBaseInfo>();
        }

        public override void Dispose()
        {
            NickName = null;
            Head = null;
            Country = null;
            Level=0;
            Exp = 0;
            VipInfo = null;
            GetScene().MessagePoolComponent.Return<RoleBaseInfo>(this);
        }
        [ProtoMember(1)]
        public string NickName { get; set; }
        [ProtoMember(2)]
        public string Head { get; set; }
        [ProtoMember(3)]
        public string Country { get; set; }
        [ProtoMember(4)]
        public int Level { get; set; }
        [ProtoMember(5)]
        public int Exp { get; set; }

        [ProtoMember(6)]
        public VipInfo VipInfo { get; set; }
    }
    /// <summary>
    /// Generic pair with an int Key and a long Value; RoleInfo uses it for both Currency and Slots,
    /// and ActivityInfo for its Data.
    /// </summary>
    [ProtoContract]
    public class KeyValueInt64 : AMessage
    {
        public static KeyValueInt64 Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<KeyValueInt64>();
        }
        public override void Dispose()
        {
            Key = 0;
            Value = 0;
            GetScene().MessagePoolComponent.Return<KeyValueInt64>(this);
        }
        [ProtoMember(1)]
        public int Key { get; set; }
        [ProtoMember(2)]
        public long Value { get; set; }
    }

    /// <summary>
    /// Gathers the whole role state; tags 1 to 10 each map one member on the wire and must stay
    /// stable.
    /// </summary>
    [ProtoContract]
    public class RoleInfo : AMessage
    {
        public static RoleInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<RoleInfo>();
        }
        public override void Dispose()
        {
            // Seven lists are cleared in place while BaseInfo, RoleId and MapId are reset, so a
            // disposed-then-rented RoleInfo shows empty lists, not null ones.
            BaseInfo = null;
            RoleId = 0;
            Items.Clear();
            ItemBinds.Clear();
            Fishs.Clear();
            Activities.Clear();
            Currency.Clear();
            Slots.Clear();
            Skills.Clear();
            MapId = 0;
            GetScene().MessagePoolComponent.Return<RoleInfo>(this);
        }
        [ProtoMember(1)]
        public RoleBaseInfo BaseInfo { get; set; }
        [ProtoMember(2)]
        public long RoleId { get; set; }
        [ProtoMember(3)]
        public  List<ItemInfo> Items = new List<ItemInfo>();
        [ProtoMember(4)]
        public  List<ItemBindInfo> ItemBinds = new List<ItemBindInfo>();
        [ProtoMember(5)]
        public  List<FishInfo> Fishs = new List<FishInfo>();
        [ProtoMember(6)]
        public  List<ActivityInfo> Activities = new List<ActivityInfo>();
        [ProtoMember(7)]
        public  List<KeyValueInt64> Currency = new List<KeyValueInt64>();
        /// <summary>
        /// Slots shares the KeyValueInt64 shape with Currency, so on the wire the two are told
        /// apart only by tags 7 and 8.
        /// </summary>
        [ProtoMember(8)] 
        public  List<KeyValueInt64> Slots = new List<KeyValueInt64>();
        [ProtoMember(9)]
        public List<SkillInfo> Skills = new List<SkillInfo>();
        [ProtoMember(10)]
        public int MapId { get; set; }
    }
    /// <summary>
    /// Flattens parts of RoleBaseInfo: Vip is a plain int instead of a VipInfo object, and RoleId
    /// and MapId sit beside the profile fields.
    /// </summary>
    [ProtoContract]
    public class RoleSimpleInfo : AMessage
    {
        public static RoleSimpleInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<RoleSimpleInfo>();
        }
        public override void Dispose()
        {
            RoleId = 0;
            NickName = null;
            Head=null;
            Country = null;
            Level=0;
            Vip = 0;
            MapId = 0;
            GetScene().MessagePoolComponent.Return<RoleSimpleInfo>(this);
        }
        [ProtoMember(1)]
        public long RoleId { get; set; }
        [ProtoMember(2)]
        public string NickName { get; set; }

        [ProtoMember(3)]
        public string Head { get; set; }
        [ProtoMember(4)]
        public string Country { get; set; }
        [ProtoMember(5)]
        public int Level { get; set; }
        [ProtoMember(6)]
        public int Vip {  get; set; }
        [ProtoMember(7)]
        public int MapId { get; set; }
    }
    /// <summary>
    /// All three members are reset to 0 on Dispose; OpenTime and ExpirationTime are longs like the
    /// time fields on ItemInfo and FishInfo.
    /// </summary>
    [ProtoContract]
    public class VipInfo : AMessage
    {
        public static VipInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<VipInfo>();
        }
        public override void Dispose()
        {
            Level = 0;
            OpenTime = 0;
            ExpirationTime= 0;
            GetScene().MessagePoolComponent.Return<VipInfo>(this);
        }
        [ProtoMember(1)]
        public int Level { get; set; }
        [ProtoMember(2)]
        public long OpenTime { get; set; }
        [ProtoMember(3)]
        public long ExpirationTime { get; set; }
    }
    /// <summary>
    /// ConfigId is a long here, whereas ItemInfo and SkillInfo use uint for theirs, so moving a
    /// value between them needs a cast.
    /// </summary>
    [ProtoContract]
    public class AwardInfo : AMessage
    {
        public static AwardInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<AwardInfo>();
        }
        public override void Dispose()
        {
            ConfigId = 0;
            Count = 0;
            GetScene().MessagePoolComponent.Return<AwardInfo>(this);
        }
        [ProtoMember(1)]
        public long ConfigId { get; set; }
        [ProtoMember(2)]
        public int Count { get; set; }
    }
    [ProtoContract]
    public class ActivityInfo : AMessage
    {
        public static ActivityInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<ActivityInfo>();
        }
        public override void Dispose()
        {
            Id = 0;
            StartTime = 0;
            EndTime = 0;
            // Data is cleared in place; its KeyValueInt64 entries are not disposed.
            Data.Clear();
            GetScene().MessagePoolComponent.Return<ActivityInfo>(this);
        }
        [ProtoMember(1)]
        public long Id { get; set; }
        [ProtoMember(2)]
        public long StartTime { get; set; }
        [ProtoMember(3)]
        public long EndTime { get; set; }
        [ProtoMember(4)]
        public List<KeyValueInt64> Data = new List<KeyValueInt64>();
    }
    /// <summary>
    /// Dispose resets all three members to 0, one per ProtoMember tag.
    /// </summary>
    [ProtoContract]
    public class SkillInfo : AMessage
    {
        public static SkillInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<SkillInfo>();
        }
        public override void Dispose()
        {
            ConfigId = 0;
            Level = 0;
            Exp = 0;
            GetScene().MessagePoolComponent.Return<SkillInfo>(this);
        }
        [ProtoMember(1)]
        public uint ConfigId { get; set; }
        [ProtoMember(2)]
        public int Level { get; set; }
        [ProtoMember(3)]
        public int Exp { get; set; }
    }
}

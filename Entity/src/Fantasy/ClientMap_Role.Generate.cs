/*
 * Declares the protobuf-net messages exchanged about a role inside a map. They cover a role
 * entering or leaving a room, state, gear and property changes, and client movement and turning
 * with their broadcast counterparts. Two mail notifications are also defined here. None is a
 * request or response: each implements ICustomRouteMessage and exposes a fixed OpCode and
 * RouteType. The room, property and movement messages share one RouteType value, while
 * S2C_HaveMail and S2C_MailState use the value of the mail requests. Create rents from the scene's
 * MessagePoolComponent, and Dispose resets every serialized member before Return, so a rented
 * object never carries data from its last use.
 */
using ProtoBuf;
using System.Collections.Generic;
using Fantasy.Network.Interface;

namespace Fantasy
{
    #region ClientMap_Map2C_RoleEnterRoomNotify
    
    /// <summary>
    /// 角色进入当前所在房间
    /// </summary>
    [ProtoContract]
    public class Map2C_RoleEnterRoomNotify : AMessage, ICustomRouteMessage
    {
        public static Map2C_RoleEnterRoomNotify Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_RoleEnterRoomNotify>();
        }
    
        public override void Dispose()
        {
            // Info is a MapUnitInfo reference set to default; whatever object it pointed to is not
            // disposed by this call.
            Info = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        /// <summary>
        /// The OpCodes in this file are consecutive constants, one per class, and none equals an
        /// OpCode of the mail request or response classes.
        /// </summary>
        public uint OpCode() => 2147493652;
    
        /// <summary>
        /// Never serialized because of ProtoIgnore. Every room, property and movement message in
        /// this file returns this same value.
        /// </summary>
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 角色信息
        /// </summary>
        [ProtoMember(1)]
        public MapUnitInfo Info { get; set; }
    }
    #endregion

    #region ClientMap_Map2C_RoleExitRoomNotify
    
    /// <summary>
    /// 角色不在当前房间
    /// </summary>
    [ProtoContract]
    public class Map2C_RoleExitRoomNotify : AMessage, ICustomRouteMessage
    {
        public static Map2C_RoleExitRoomNotify Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_RoleExitRoomNotify>();
        }
    
        public override void Dispose()
        {
            // Only the departing role's id travels, unlike the enter notification, which carries a
            // full MapUnitInfo.
            Id = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493653;
    
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }
    }
    #endregion

    #region ClientMap_C2Map_RolePropertyChange
    
    /// <summary>
    /// 角色属性变化
    /// </summary>
    [ProtoContract]
    public class C2Map_RolePropertyChange : AMessage, ICustomRouteMessage
    {
        public static C2Map_RolePropertyChange Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Map_RolePropertyChange>();
        }
    
        public override void Dispose()
        {
            // The only member is a list, so Dispose clears it in place instead of replacing it,
            // and the KeyValueInt64 entries are simply dropped.
            Propertys.Clear();
            GetScene().MessagePoolComponent.Return(this);
        }

        /// <summary>
        /// As a plain ICustomRouteMessage it declares no ResponseType, so no reply type is paired
        /// with this client message.
        /// </summary>
        public uint OpCode() => 2147493654;
    
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 属性变化
        /// </summary>
        [ProtoMember(1)]
        public List<KeyValueInt64> Propertys = new List<KeyValueInt64>();
    }
    #endregion

    #region ClientMap_Map2C_RoleStateNotify
    
    /// <summary>
    /// 角色切换状态
    /// </summary>
    [ProtoContract]
    public class Map2C_RoleStateNotify : AMessage, ICustomRouteMessage
    {
        public static Map2C_RoleStateNotify Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_RoleStateNotify>();
        }
    
        public override void Dispose()
        {
            Id = default;
            // State is a UnitStateInfo reference reset along with Id; the object itself is not
            // disposed here.
            State = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493655;
    
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 内容Id
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [ProtoMember(2)]
        public UnitStateInfo State { get; set; }
    }
    #endregion

    #region ClientMap_Map2C_RoleGearChangeNotify
    
    /// <summary>
    /// 部件变化通知
    /// </summary>
    [ProtoContract]
    public class Map2C_RoleGearChangeNotify : AMessage, ICustomRouteMessage
    {
        public static Map2C_RoleGearChangeNotify Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_RoleGearChangeNotify>();
        }
    
        public override void Dispose()
        {
            Id = default;
            // Gears is emptied in place, keeping the same list instance for the next renter.
            Gears.Clear();
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493656;
    
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 内容Id
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }

        /// <summary>
        /// Tag 2 holds the changed GearInfo entries for the role in Id. It is a public field
        /// initialized to an empty list, and Dispose clears it instead of nulling it, so it is
        /// never null on a fresh or recycled instance.
        /// </summary>
        [ProtoMember(2)]
        public List<GearInfo> Gears = new List<GearInfo>();
    }
    #endregion

    #region ClientMap_Map2C_RolePropertyChangeNotify
    
    /// <summary>
    /// 属性变化
    /// </summary>
    [ProtoContract]
    public class Map2C_RolePropertyChangeNotify : AMessage, ICustomRouteMessage
    {
        public static Map2C_RolePropertyChangeNotify Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_RolePropertyChangeNotify>();
        }
    
        public override void Dispose()
        {
            Id = default;
            Propertys.Clear();
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493657;
    
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 内容Id
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }

        /// <summary>
        /// Same pattern as Gears: KeyValueInt64 pairs at tag 2 for the role in Id. It differs from
        /// C2Map_RolePropertyChange only by also carrying that Id at tag 1.
        /// </summary>
        [ProtoMember(2)]
        public List<KeyValueInt64> Propertys = new List<KeyValueInt64>();
    }
    #endregion

    #region ClientMap_C2Map_Move
    
    /// <summary>
    /// 角色移动
    /// </summary>
    [ProtoContract]
    public class C2Map_Move : AMessage, ICustomRouteMessage
    {
        public static C2Map_Move Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Map_Move>();
        }
    
        public override void Dispose()
        {
            // All six serialized members are reset, and the booleans go back to false, so a reused
            // move message does not report a stale stop or run flag.
            Position = default;
            Rotation = default;
            Direction = default;
            IsStop = default;
            IsRun = default;
            Timestamp = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493658;
    
        /// <summary>
        /// Movement uses the same RouteType value as the room and property messages above; as a
        /// message rather than a request, it gets no reply type.
        /// </summary>
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 位置
        /// </summary>
        [ProtoMember(1)]
        public Vector3Info Position { get; set; }

        /// <summary>
        /// 朝向
        /// </summary>
        [ProtoMember(2)]
        public Vector3Info Rotation { get; set; }

        /// <summary>
        /// 移动方向
        /// </summary>
        [ProtoMember(3)]
        public Vector3Info Direction { get; set; }

        /// <summary>
        /// 是否停止移动
        /// </summary>
        [ProtoMember(4)]
        public bool IsStop { get; set; }

        /// <summary>
        /// 是否跑动
        /// </summary>
        [ProtoMember(5)]
        public bool IsRun { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        [ProtoMember(6)]
        public long Timestamp { get; set; }
    }
    #endregion

    #region ClientMap_C2Map_Look
    
    /// <summary>
    /// 角色转向
    /// </summary>
    [ProtoContract]
    public class C2Map_Look : AMessage, ICustomRouteMessage
    {
        public static C2Map_Look Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Map_Look>();
        }
    
        public override void Dispose()
        {
            // Rotation and Timestamp are the only serialized members, so both are cleared before
            // the object is pooled again.
            Rotation = default;
            Timestamp = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493659;
    
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 朝向
        /// </summary>
        [ProtoMember(1)]
        public Vector3Info Rotation { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        [ProtoMember(2)]
        public long Timestamp { get; set; }
    }
    #endregion

    #region ClientMap_Map2C_MoveNotify
    
    /// <summary>
    /// 通知角色移动
    /// </summary>
    [ProtoContract]
    public class Map2C_MoveNotify : AMessage, ICustomRouteMessage
    {
        public static Map2C_MoveNotify Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_MoveNotify>();
        }
    
        public override void Dispose()
        {
            // Mirrors C2Map_Move with a role Id added at tag 1. Every other member's tag is one
            // higher than in the client message, so the two do not share a tag-for-tag layout.
            Id = default;
            Position = default;
            Rotation = default;
            Direction = default;
            IsStop = default;
            IsRun = default;
            Timestamp = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493660;
    
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        [ProtoMember(2)]
        public Vector3Info Position { get; set; }

        /// <summary>
        /// 朝向
        /// </summary>
        [ProtoMember(3)]
        public Vector3Info Rotation { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        [ProtoMember(4)]
        public Vector3Info Direction { get; set; }

        /// <summary>
        /// 是否停止移动
        /// </summary>
        [ProtoMember(5)]
        public bool IsStop { get; set; }

        /// <summary>
        /// 是否跑动
        /// </summary>
        [ProtoMember(6)]
        public bool IsRun { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        [ProtoMember(7)]
        public long Timestamp { get; set; }
    }
    #endregion

    #region ClientMap_Map2C_LookeNotify
    
    /// <summary>
    /// 通知角色转向
    /// </summary>
    [ProtoContract]
    public class Map2C_LookeNotify : AMessage, ICustomRouteMessage
    {
        public static Map2C_LookeNotify Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_LookeNotify>();
        }
    
        public override void Dispose()
        {
            // Same relation to C2Map_Look: Id sits at tag 1, and Rotation and Timestamp move to
            // tags 2 and 3.
            Id = default;
            Rotation = default;
            Timestamp = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493661;
    
        [ProtoIgnore]
        public int RouteType => 1004;

        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }

        /// <summary>
        /// 朝向
        /// </summary>
        [ProtoMember(2)]
        public Vector3Info Rotation { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        [ProtoMember(3)]
        public long Timestamp { get; set; }
    }
    #endregion

    #region ClientMap_S2C_HaveMail
    
    /// <summary>
    /// 有新邮件
    /// </summary>
    [ProtoContract]
    public class S2C_HaveMail : AMessage, ICustomRouteMessage
    {
        public static S2C_HaveMail Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_HaveMail>();
        }
    
        public override void Dispose()
        {
            // Mail is itself a pooled MailInfo. Setting it to default drops the reference without
            // calling its Dispose, so returning that nested message to the pool is a separate
            // step; Key is reset to null.
            Mail = default;
            Key = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493662;
    
        /// <summary>
        /// Returns the same RouteType value as the mail requests, not the value shared by the map
        /// messages above.
        /// </summary>
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 邮件信息
        /// </summary>
        [ProtoMember(1)]
        public MailInfo Mail { get; set; }

        /// <summary>
        /// 玩家唯一Key
        /// </summary>
        [ProtoMember(2)]
        public string Key { get; set; }
    }
    #endregion

    #region ClientMap_S2C_MailState
    
    /// <summary>
    /// 邮件状态改变
    /// </summary>
    [ProtoContract]
    public class S2C_MailState : AMessage, ICustomRouteMessage
    {
        public static S2C_MailState Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_MailState>();
        }
    
        public override void Dispose()
        {
            // MailState is an int, as in MailInfo.MailState. Both it and MailId are reset before
            // the object returns to the pool.
            MailState = default;
            MailId = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 2147493663;
    
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 状态
        /// </summary>
        [ProtoMember(1)]
        public int MailState { get; set; }

        /// <summary>
        /// 邮件Id
        /// </summary>
        [ProtoMember(2)]
        public long MailId { get; set; }
    }
    #endregion
}

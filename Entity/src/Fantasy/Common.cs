/*
 * Defines the protobuf message types that scenes and clients exchange. The request/response pairs
 * cover exiting, player info lookup, entering maps, exiting rooms and creating rooms, and one-way
 * messages deliver chat, create a channel and change map. They are built from the value types at
 * the end of the file: vectors, a quaternion, gear, unit state and map unit. Every class follows
 * one pooled life cycle: the static Create rents an instance from the given scene's
 * MessagePoolComponent, the sender fills its fields, and Dispose resets them and hands the object
 * back through this.GetScene(). Each request names its reply through the type of an unserialized
 * ResponseType property. Lists are created once per instance and cleared, not replaced, so a
 * pooled object keeps reusing the same list.
 */
using System.Collections.Generic;
using Fantasy.Network.Interface;
using ProtoBuf;
#pragma warning disable CS8618
#pragma warning disable CS0169

namespace Fantasy
{
    /// <summary>
    /// Route response carrying only an error code; Dispose zeroes ErrorCode so a reused instance
    /// does not report a stale failure.
    /// </summary>
    [ProtoContract]public class Common2G_ExitResponse : AMessage, IRouteResponse
    {
        /// <summary>
        /// Rents from the scene's pool instead of constructing with new, so the caller may get a
        /// reused instance whose fields were reset by its last Dispose.
        /// </summary>
        public static Common2G_ExitResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Common2G_ExitResponse>();
        }
        /// <summary>
        /// The fields are reset before the object is returned to the pool, so it is already clean
        /// by the time the pool can hand it out again.
        /// </summary>
        public override void Dispose()
        {
            ErrorCode = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        /// <summary>
        /// Fixed per-class identifier; every message class in this file returns a different value,
        /// so changing one can make it collide with another type.
        /// </summary>
        public uint OpCode() => 1207969554;
        /// <summary>
        /// [1] 错误码
        /// </summary>
        [ProtoMember(1)] public uint ErrorCode { set; get; }
    }
    /// <summary>
    /// Asks for basic info on several players in one request; IdList holds the ids to look up.
    /// </summary>
    [ProtoContract]public class S2G_GetPlayerBasicInfoRequest : AMessage, IRouteRequest
    {
        public static S2G_GetPlayerBasicInfoRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2G_GetPlayerBasicInfoRequest>();
        }
        public override void Dispose()
        {
            // Clears the list in place rather than reassigning it, so the pooled object keeps the
            // same List instance; anyone still holding a reference to it sees it emptied.
            IdList.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        /// <summary>
        /// Marked ProtoIgnore, so it is never serialized and is never assigned here; only its
        /// declared type matters, tying this request to G2S_GetPlayerBasicInfoResponse.
        /// </summary>
        [ProtoIgnore] public G2S_GetPlayerBasicInfoResponse ResponseType { get; set; }
        public uint OpCode() => 1073751827;
        /// <summary>
        /// [1] 等待查询的列表
        /// </summary>
        [ProtoMember(1)] public List<long> IdList = new List<long>();
    }
    /// <summary>
    /// Reply to S2G_GetPlayerBasicInfoRequest, carrying one RoleSimpleInfo per returned role plus
    /// an error code.
    /// </summary>
    [ProtoContract]public class G2S_GetPlayerBasicInfoResponse : AMessage, IRouteResponse
    {
        public static G2S_GetPlayerBasicInfoResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2S_GetPlayerBasicInfoResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            // The RoleSimpleInfo entries are removed from the list but not disposed by this call.
            RoleList.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 1207969555;
        /// <summary>
        /// [1] 角色列表
        /// </summary>
        [ProtoMember(1)] public List<RoleSimpleInfo> RoleList = new List<RoleSimpleInfo>();
        /// <summary>
        /// [2] 错误码
        /// </summary>
        [ProtoMember(2)] public uint ErrorCode { set; get; }
    }
    /// <summary>
    /// One-way route message with no ResponseType; it carries one chat message and the ids in
    /// IdList that should receive it.
    /// </summary>
    [ProtoContract]public class S2G_ChatMessage : AMessage, IRouteMessage
    {
        public static S2G_ChatMessage Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2G_ChatMessage>();
        }
        public override void Dispose()
        {
            // Only drops the reference to the nested ChatMessageInfo; that object is not returned
            // to a pool here.
            Message = null;
            IdList.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 939534097;
        /// <summary>
        /// [1] 消息内容
        /// </summary>
        [ProtoMember(1)] public ChatMessageInfo? Message { get; set; } = null!;
        /// <summary>
        /// [2] 接收消息列表
        /// </summary>
        [ProtoMember(2)] public List<long> IdList = new List<long>();
    }
    /// <summary>
    /// One-way message whose only payload is a channel id; Dispose resets it to zero, so a zero
    /// ChannelId cannot be told apart from an unset one.
    /// </summary>
    [ProtoContract]public class Club2Chat_CreateChannel : AMessage, IRouteMessage
    {
        public static Club2Chat_CreateChannel Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Club2Chat_CreateChannel>();
        }
        public override void Dispose()
        {
            ChannelId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 939534098;
        /// <summary>
        /// [1] 频道ID
        /// </summary>
        [ProtoMember(1)] public long ChannelId { set; get; }
    }
    /// <summary>
    /// Route request to enter a map room; RoomCode, AccountId and MapId are all reset on Dispose.
    /// </summary>
    [ProtoContract]public class G2Map_EnterMapRequest : AMessage, IRouteRequest
    {
        public static G2Map_EnterMapRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2Map_EnterMapRequest>();
        }
        public override void Dispose()
        {
            RoomCode = null;
            AccountId = 0;
            MapId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        /// <summary>
        /// Pairs this request with Map2G_EnterMapResponse; ProtoIgnore keeps it out of the
        /// serialized form.
        /// </summary>
        [ProtoIgnore] public Map2G_EnterMapResponse ResponseType { get; set; }
        public uint OpCode() => 1073751828;
        /// <summary>
        /// [1] 房间Code
        /// </summary>
        [ProtoMember(1)] public string? RoomCode { set; get; } = null!;
        /// <summary>
        /// [2] 账号Id
        /// </summary>
        [ProtoMember(2)] public long AccountId { set; get; }
        /// <summary>
        /// [3] 地图Id
        /// </summary>
        [ProtoMember(3)] public int MapId { set; get; }
    }
    /// <summary>
    /// Carries the same four fields as G2C_EnterMapResponse, but with different tags: RoomCode is 1
    /// and MapId is 2 here, while the reverse holds there. The two types are therefore not
    /// interchangeable on the wire.
    /// </summary>
    [ProtoContract]public class Map2G_EnterMapResponse : AMessage, IRouteResponse
    {
        public static Map2G_EnterMapResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2G_EnterMapResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            RoomCode = null;
            MapId = 0;
            // Units holds nullable MapUnitInfo entries, which are removed without being disposed.
            Units.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 1207969556;
        /// <summary>
        /// [1] 房间Code
        /// </summary>
        [ProtoMember(1)] public string? RoomCode { set; get; } = null!;
        /// <summary>
        /// [2] 地图Id
        /// </summary>
        [ProtoMember(2)] public int MapId { set; get; }
        /// <summary>
        /// [3] 地图玩家列表
        /// </summary>
        [ProtoMember(3)] public List<MapUnitInfo?> Units = new List<MapUnitInfo?>();
        /// <summary>
        /// [4] 错误码
        /// </summary>
        [ProtoMember(4)] public uint ErrorCode { set; get; }
    }
    /// <summary>
    /// Route request to remove an account from a room; the reply type is Map2G_ExiRoomResponse,
    /// spelled as it stands.
    /// </summary>
    [ProtoContract]public class G2Map_ExitRoomRequest : AMessage, IRouteRequest
    {
        public static G2Map_ExitRoomRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2Map_ExitRoomRequest>();
        }
        public override void Dispose()
        {
            RoomCode = null;
            AccountId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        [ProtoIgnore] public Map2G_ExiRoomResponse ResponseType { get; set; }
        public uint OpCode() => 1073751829;
        /// <summary>
        /// [1] 房间Code
        /// </summary>
        [ProtoMember(1)] public string? RoomCode { set; get; } = null!;
        /// <summary>
        /// [2] 账号Id
        /// </summary>
        [ProtoMember(2)] public long AccountId { set; get; }
    }
    /// <summary>
    /// Error-code-only reply to G2Map_ExitRoomRequest.
    /// </summary>
    [ProtoContract]public class Map2G_ExiRoomResponse : AMessage, IRouteResponse
    {
        public static Map2G_ExiRoomResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2G_ExiRoomResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 1207969557;
        /// <summary>
        /// [1] 错误码
        /// </summary>
        [ProtoMember(1)] public uint ErrorCode { set; get; }
    }
    /// <summary>
    /// Custom-route request; unlike the route requests above, it also exposes a RouteType alongside
    /// its OpCode.
    /// </summary>
    [ProtoContract]public class C2Map_CreateRoomRequest : AMessage, ICustomRouteRequest
    {
        public static C2Map_CreateRoomRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Map_CreateRoomRequest>();
        }
        public override void Dispose()
        {
            MapId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        [ProtoIgnore] public Map2C_CreateRoomResponse ResponseType { get; set; }
        public uint OpCode() => 2281711383;
        /// <summary>
        /// Constant that Map2C_ChangeMap also returns; ProtoIgnore keeps it off the wire, so it is
        /// a per-class value rather than message data.
        /// </summary>
        [ProtoIgnore] public int RouteType => 1004;
        /// <summary>
        /// [1] 地图Id
        /// </summary>
        [ProtoMember(1)] public int MapId { set; get; }
    }
    /// <summary>
    /// Reply to C2Map_CreateRoomRequest with the room's code, the units already in it and an error
    /// code; unlike the map responses, it has no MapId.
    /// </summary>
    [ProtoContract]public class Map2C_CreateRoomResponse : AMessage, ICustomRouteResponse
    {
        public static Map2C_CreateRoomResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_CreateRoomResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            RoomCode = null;
            Units.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 2415929111;
        /// <summary>
        /// [1] 房间Code
        /// </summary>
        [ProtoMember(1)] public string? RoomCode { set; get; } = null!;
        /// <summary>
        /// [2] 地图玩家列表
        /// </summary>
        [ProtoMember(2)] public List<MapUnitInfo?> Units = new List<MapUnitInfo?>();
        /// <summary>
        /// [3] 错误码
        /// </summary>
        [ProtoMember(3)] public uint ErrorCode { set; get; }
    }
    /// <summary>
    /// Plain request (IRequest rather than a route request) to leave the room identified by
    /// RoomCode.
    /// </summary>
    [ProtoContract]public class C2G_ExitRoomRequest : AMessage, IRequest
    {
        public static C2G_ExitRoomRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2G_ExitRoomRequest>();
        }
        public override void Dispose()
        {
            RoomCode = null;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore] public G2C_ExitRoomResponse ResponseType { get; set; }
        public uint OpCode() => 268445457;
        /// <summary>
        /// [1] 房间Code
        /// </summary>
        [ProtoMember(1)] public string? RoomCode { set; get; } = null!;
    }
    /// <summary>
    /// Reply to C2G_ExitRoomRequest, echoing a room code alongside the error code.
    /// </summary>
    [ProtoContract]public class G2C_ExitRoomResponse : AMessage, IResponse
    {
        public static G2C_ExitRoomResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2C_ExitRoomResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            RoomCode = null;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 402663185;
        /// <summary>
        /// [1] 房间Code
        /// </summary>
        [ProtoMember(1)] public string? RoomCode { set; get; } = null!;
        /// <summary>
        /// [2] 错误码
        /// </summary>
        [ProtoMember(2)] public uint ErrorCode { set; get; }
    }
    /// <summary>
    /// Plain request to enter a map, naming the room and map ids.
    /// </summary>
    [ProtoContract]public class C2G_EnterMapRequest : AMessage, IRequest
    {
        public static C2G_EnterMapRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2G_EnterMapRequest>();
        }
        public override void Dispose()
        {
            RoomCode = null;
            MapId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore] public G2C_EnterMapResponse ResponseType { get; set; }
        public uint OpCode() => 268445458;
        /// <summary>
        /// [1] 房间Code
        /// </summary>
        [ProtoMember(1)] public string? RoomCode { set; get; } = null!;
        /// <summary>
        /// [2] 地图Id
        /// </summary>
        [ProtoMember(2)] public int MapId { set; get; }
    }
    /// <summary>
    /// Reply to C2G_EnterMapResponse's request; MapId is tag 1 and RoomCode tag 2 here, the
    /// opposite of Map2G_EnterMapResponse, so copying between the two must go field by field.
    /// </summary>
    [ProtoContract]public class G2C_EnterMapResponse : AMessage, IResponse
    {
        public static G2C_EnterMapResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2C_EnterMapResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            MapId = 0;
            RoomCode = null;
            Units.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 402663186;
        /// <summary>
        /// [1] 地图Id
        /// </summary>
        [ProtoMember(1)] public int MapId { set; get; }
        /// <summary>
        /// [2] 房间Code
        /// </summary>
        [ProtoMember(2)] public string? RoomCode { set; get; } = null!;
        /// <summary>
        /// [3] 地图玩家列表
        /// </summary>
        [ProtoMember(3)] public List<MapUnitInfo?> Units = new List<MapUnitInfo?>();
        /// <summary>
        /// [4] 错误码
        /// </summary>
        [ProtoMember(4)] public uint ErrorCode { set; get; }
    }
    /// <summary>
    /// One-way custom-route message carrying a map id and the current node; Dispose resets both to
    /// zero.
    /// </summary>
    [ProtoContract]public class Map2C_ChangeMap : AMessage, ICustomRouteMessage
    {
        public static Map2C_ChangeMap Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Map2C_ChangeMap>();
        }
        public override void Dispose()
        {
            MapId = 0;
            Node = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 2147493651;
        [ProtoIgnore] public int RouteType => 1004;
        /// <summary>
        /// [1] 地图Id
        /// </summary>
        [ProtoMember(1)] public int MapId { set; get; }
        /// <summary>
        /// [2] 当前节点
        /// </summary>
        [ProtoMember(2)] public int Node { set; get; }
    }
    /// <summary>
    /// Three-float vector used for positions and rotations; Dispose zeroes x, y and z, so a reused
    /// instance starts at the origin.
    /// </summary>
    [ProtoContract]public class Vector3Info : AMessage
    {
        public static Vector3Info Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Vector3Info>();
        }
        public override void Dispose()
        {
            x = 0;
            y = 0;
            z = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        /// <summary>
        /// Tags 1 to 3 fix the order of x, y and z on the wire.
        /// </summary>
        [ProtoMember(1)] public float x { set; get; }
        [ProtoMember(2)] public float y { set; get; }
        [ProtoMember(3)] public float z { set; get; }
    }
    /// <summary>
    /// Two-float vector; Dispose resets both components to zero.
    /// </summary>
    [ProtoContract]public class Vector2Info : AMessage
    {
        public static Vector2Info Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Vector2Info>();
        }
        public override void Dispose()
        {
            x = 0;
            y = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        [ProtoMember(1)] public float x { set; get; }
        [ProtoMember(2)] public float y { set; get; }
    }
    /// <summary>
    /// Four-component rotation; Dispose sets w to zero as well, so a reset instance is all zeros
    /// rather than the identity rotation, which needs w = 1.
    /// </summary>
    [ProtoContract]public class QuaternionInfo : AMessage
    {
        public static QuaternionInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<QuaternionInfo>();
        }
        public override void Dispose()
        {
            x = 0;
            y = 0;
            z = 0;
            w = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        [ProtoMember(1)] public float x { set; get; }
        [ProtoMember(2)] public float y { set; get; }
        [ProtoMember(3)] public float z { set; get; }
        [ProtoMember(4)] public float w { set; get; }
    }
    /// <summary>
    /// Equipment description: a Rod id, a list of Rigs ids, an optional position and rotation, and
    /// extra key/value properties.
    /// </summary>
    [ProtoContract]public class GearInfo : AMessage
    {
        public static GearInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<GearInfo>();
        }
        public override void Dispose()
        {
            Rod = 0;
            Rigs.Clear();
            // The nested Vector3Info objects are only detached here; they are not returned to the
            // pool by this call.
            Position = null;
            Rotation = null;
            Propertys.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        [ProtoMember(1)] public long Rod { set; get; }
        /// <summary>
        /// On the wire, Rod is tag 1, Rigs tag 2, Position 3, Rotation 4 and Propertys 5, even
        /// though Rigs is declared after Position and Rotation. protobuf-net goes by tag, not
        /// declaration order, so reordering lines is harmless but renumbering breaks compatibility.
        /// </summary>
        [ProtoMember(3)] public Vector3Info? Position { get; set; } = null!;
        [ProtoMember(4)] public Vector3Info? Rotation { get; set; } = null!;
        [ProtoMember(2)] public List<long> Rigs = new List<long>();

        [ProtoMember(5)] public List<KeyValueInt64> Propertys = new List<KeyValueInt64>();
    }
    /// <summary>
    /// Integer state code plus open-ended key/value properties; both are reset on Dispose.
    /// </summary>
    [ProtoContract]public class UnitStateInfo : AMessage
    {
        public static UnitStateInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<UnitStateInfo>();
        }
        public override void Dispose()
        {
            State = 0;
            Propertys.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        [ProtoMember(1)] public int State { set; get; }
        [ProtoMember(2)] public List<KeyValueInt64> Propertys = new List<KeyValueInt64>();
    }
    /// <summary>
    /// Full snapshot of one unit in a map, built from the other value types in this file: role,
    /// position, rotation, state, gear and properties.
    /// </summary>
    [ProtoContract]public class MapUnitInfo : AMessage
    {
        public static MapUnitInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<MapUnitInfo>();
        }
        /// <summary>
        /// Every serialized member is reset: Id goes to zero, nested messages to null and lists are
        /// cleared in place. None of the nested objects are disposed here.
        /// </summary>
        public override void Dispose()
        {
            Id = 0;
            RoleInfo = null;
            Position = null;
            Rotation = null;
            State = null;
            Gears.Clear();
            Propertys.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }
        [ProtoMember(1)] public long Id { set; get; }
        [ProtoMember(2)] public RoleSimpleInfo? RoleInfo { set; get; } = null!;
        [ProtoMember(3)] public Vector3Info? Position { set; get; } = null!;
        [ProtoMember(4)] public Vector3Info? Rotation { set; get; } = null!;
        [ProtoMember(5)] public UnitStateInfo? State { set; get; } = null!;
        /// <summary>
        /// Elements are declared nullable, so a receiver iterating Gears must allow for null
        /// entries.
        /// </summary>
        [ProtoMember(6)] public List<GearInfo?> Gears = new List<GearInfo?>();
        /// <summary>
        /// Tag 7 follows Gears at 6; new members need unused tag numbers to stay compatible with
        /// existing data.
        /// </summary>
        [ProtoMember(7)] public List<KeyValueInt64> Propertys = new List<KeyValueInt64>();
    }
}

/*
 * Defines the protobuf request/response pairs a client and game scene exchange for listing items,
 * using an item and changing a rig, plus a change message that carries item records and removed
 * ids. Every class is rented from the scene's MessagePoolComponent by Create and handed back by
 * Dispose, which first resets the serialized members so a reused instance keeps nothing from its
 * last use. Each request names its reply class through a ResponseType property that is never
 * serialized. Every class here that declares RouteType returns the same constant, 1003.
 */
using Fantasy.Network.Interface;
using ProtoBuf;
using System.Collections.Generic;
#pragma warning disable CS8618
#pragma warning disable CS0162

namespace Fantasy
{
    /// <summary>
    /// Has no serialized members, so Dispose only returns it to the pool.
    /// </summary>
    [ProtoContract]
    public class C2Game_GetItemsRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2Game_GetItemsRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Game_GetItemsRequest>();
        }
        public override void Dispose()
        {
            GetScene().MessagePoolComponent.Return<C2Game_GetItemsRequest>(this);
        }
        /// <summary>
        /// ProtoIgnore keeps ResponseType off the wire, and Dispose does not reset it.
        /// </summary>
        [ProtoIgnore]
        public Game2C_GetItemsResponse ResponseType { get; set; }
        public uint OpCode() { return 2281711377; }
        [ProtoIgnore]
        public int RouteType => 1003;

    }
    [ProtoContract]
    public class Game2C_GetItemsResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static Game2C_GetItemsResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_GetItemsResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            // Clear empties both lists but keeps the same list objects for the next rent; it does
            // not call Dispose on the ItemInfo or ItemBindInfo entries it drops.
            Items.Clear();
            Rigs.Clear();
            GetScene().MessagePoolComponent.Return<Game2C_GetItemsResponse>(this);
        }
        public uint OpCode() { return 2415929105; }

        /// <summary>
        /// ProtoMember numbers are the wire tags; renumbering a member makes peers built with the
        /// old numbers read it into the wrong field or skip it.
        /// </summary>
        [ProtoMember(1)]
        public List<ItemInfo> Items = new List<ItemInfo>();

        [ProtoMember(2)]
        public List<ItemBindInfo> Rigs = new List<ItemBindInfo>();

        [ProtoMember(3)]
        public uint ErrorCode { get; set; }
    }
    /// <summary>
    /// Like the get-items request it carries no payload, so Dispose has nothing to reset.
    /// </summary>
    [ProtoContract]
    public class C2Game_UseItemRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2Game_UseItemRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Game_UseItemRequest>();
        }
        public override void Dispose()
        {
            GetScene().MessagePoolComponent.Return<C2Game_UseItemRequest>(this);
        }
        [ProtoIgnore]
        public Game2C_UseItemResponse ResponseType { get; set; }
        public uint OpCode() { return 2281711378; }
        [ProtoIgnore]
        public int RouteType => 1003;

    }
    [ProtoContract]
    public class Game2C_UseItemResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static Game2C_UseItemResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_UseItemResponse>();
        }
        public override void Dispose()
        {
            ErrorCode=0;
            GetScene().MessagePoolComponent.Return<Game2C_UseItemResponse>(this);
        }
        public uint OpCode() { return 2415929106; }
        [ProtoMember(1)]
        public uint ErrorCode { get; set; }
    }

    [ProtoContract]
    public class Game2C_ItemChange : AMessage, ICustomRouteMessage, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static Game2C_ItemChange Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_ItemChange>();
        }
        public override void Dispose()
        {
            // Type and both lists are reset together, so a reused instance starts with Type 0 and
            // no entries.
            Type = 0;
            Items.Clear();
            Removes.Clear();
            GetScene().MessagePoolComponent.Return<Game2C_ItemChange>(this);
        }
        public uint OpCode() { return 2147493649; }
        [ProtoIgnore]
        public int RouteType => 1003;

        [ProtoMember(1)]
        public int Type { get; set; }
        [ProtoMember(2)]
        public List<ItemInfo> Items = new List<ItemInfo>();

        /// <summary>
        /// Removes holds bare long ids rather than full ItemInfo records.
        /// </summary>
        [ProtoMember(3)]
        public  List<long> Removes = new List<long>();
    }
    [ProtoContract]
    public class C2Game_RigChangeRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2Game_RigChangeRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Game_RigChangeRequest>();
        }
        /// <summary>
        /// All three payload members go back to their defaults (0, 0, false) before the object
        /// returns to the pool.
        /// </summary>
        public override void Dispose()
        {
            RodId = 0;
            RigId = 0;
            IsAdd = false;
            GetScene().MessagePoolComponent.Return<C2Game_RigChangeRequest>(this);
        }
        [ProtoIgnore]
        public Game2C_RigChangeResponse ResponseType { get; set; }
        public uint OpCode() { return 2281711379; }
        [ProtoIgnore]
        public int RouteType => 1003;
        [ProtoMember(1)]
        public long RodId { get; set; }
        [ProtoMember(2)]
        public long RigId { get; set; }
        [ProtoMember(3)]
        public bool IsAdd { get; set; }

    }
    [ProtoContract]
    public class Game2C_RigChangeResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static Game2C_RigChangeResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_RigChangeResponse>();
        }
        public override void Dispose()
        {
            ErrorCode=0;
            // Rigs is a single nested ItemBindInfo rather than a list, so it is reset by setting
            // null instead of clearing; the dropped object is not disposed here.
            Rigs = null;
            GetScene().MessagePoolComponent.Return<Game2C_RigChangeResponse>(this);
        }
        public uint OpCode() { return 2415929107; }
        /// <summary>
        /// Rigs can be null after a reset, and protobuf-net omits a null member when serializing,
        /// so the reply then carries only ErrorCode.
        /// </summary>
        [ProtoMember(1)]
        public ItemBindInfo Rigs { get; set; }
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
}

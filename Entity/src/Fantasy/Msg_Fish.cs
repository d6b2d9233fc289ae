/*
 * Declares the fish messages: a FishInfo record, a request/response pair that returns a list of
 * them, and a change message carrying fish records plus the ids of removed ones. All are pooled:
 * Create rents from the scene's MessagePoolComponent, and Dispose zeroes scalars and clears lists
 * before returning the object, so an instance must not be used after it has been disposed.
 */
using Fantasy.Network.Interface;
using ProtoBuf;
using System.Collections.Generic;
#pragma warning disable CS8618
#pragma warning disable CS0162

namespace Fantasy
{
    /// <summary>
    /// Id is a long instance key while ConfigId is a uint; Weight is an int, so it holds whole
    /// numbers only.
    /// </summary>
    [ProtoContract]
    public class FishInfo : AMessage
    {
        public static FishInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<FishInfo>();
        }
        public override void Dispose()
        {
            // All five members are reset, one for each ProtoMember tag.
            ConfigId = 0;
            Id = 0;
            Weight = 0;
            GetTime = 0;
            ExpirationTime = 0;
            GetScene().MessagePoolComponent.Return<FishInfo>(this);
        }
        [ProtoMember(1)]
        public uint ConfigId { get; set; }
        [ProtoMember(2)]
        public long Id { get; set; }
        [ProtoMember(3)]
        public int Weight { get; set; }
        [ProtoMember(4)]
        public long GetTime { get; set; }
        [ProtoMember(5)]
        public long ExpirationTime { get; set; }
    }

    /// <summary>
    /// Request without payload; it is tied to its reply only through the ignored ResponseType
    /// property.
    /// </summary>
    [ProtoContract]
    public class C2Game_GetFishsRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2Game_GetFishsRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Game_GetFishsRequest>();
        }
        public override void Dispose()
        {
            GetScene().MessagePoolComponent.Return<C2Game_GetFishsRequest>(this);
        }
        [ProtoIgnore]
        public Game2C_GetFishsResponse ResponseType { get; set; }
        public uint OpCode() { return 2281711380; }
        [ProtoIgnore]
        public int RouteType => 1003;

    }
    [ProtoContract]
    public class Game2C_GetFishsResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static Game2C_GetFishsResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_GetFishsResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            // Clearing keeps the list instance; the FishInfo entries are dropped without their own
            // Dispose being called.
            Fishs.Clear();
            GetScene().MessagePoolComponent.Return<Game2C_GetFishsResponse>(this);
        }
        public uint OpCode() { return 2415929108; }

        [ProtoMember(1)]
        public List<FishInfo> Fishs = new List<FishInfo>();
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }

    /// <summary>
    /// Same shape as Game2C_ItemChange: a Type, a list of full records and a list of removed ids,
    /// route type 1003 and no ResponseType.
    /// </summary>
    [ProtoContract]
    public class Game2C_FishChange : AMessage, ICustomRouteMessage, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static Game2C_FishChange Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_FishChange>();
        }
        public override void Dispose()
        {
            Type = 0;
            Fishs.Clear();
            Removes.Clear();
            GetScene().MessagePoolComponent.Return<Game2C_FishChange>(this);
        }
        public uint OpCode() { return 2147493650; }
        [ProtoIgnore]
        public int RouteType => 1003;

        [ProtoMember(1)]
        public int Type { get; set; }
        [ProtoMember(2)]
        public List<FishInfo> Fishs = new List<FishInfo>();

        /// <summary>
        /// Removes holds bare long ids rather than FishInfo records.
        /// </summary>
        [ProtoMember(3)]
        public List<long> Removes = new List<long>();
    }
 }

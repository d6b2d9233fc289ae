/*
 * Holds the two shop exchanges as pooled protobuf request/response pairs, one for selling fish by
 * id and one for buying, each answered with a list of AwardInfo entries and an error code. Create
 * rents each object from the scene's message pool, Dispose clears its list and resets its error
 * code before returning it, and both requests use route type 1003.
 */
using Fantasy.Network.Interface;
using ProtoBuf;
using System.Collections.Generic;
#pragma warning disable CS8618
#pragma warning disable CS0162

namespace Fantasy
{
    /// <summary>
    /// Ids is the only payload; Dispose clears it so a reused request starts with an empty list.
    /// </summary>
    [ProtoContract]
    public class C2Game_SellFishRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2Game_SellFishRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Game_SellFishRequest>();
        }
        public override void Dispose()
        {
            Ids.Clear();
            GetScene().MessagePoolComponent.Return<C2Game_SellFishRequest>(this);
        }
        [ProtoIgnore]
        public Game2C_SellFishResponse ResponseType { get; set; }
        public uint OpCode() { return 2281711381; }
        [ProtoIgnore]
        public int RouteType => 1003;
        [ProtoMember(1)]
        public List<long> Ids = new List<long>();
    }
    [ProtoContract]
    public class Game2C_SellFishResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static Game2C_SellFishResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_SellFishResponse>();
        }

        public override void Dispose()
        {
            ErrorCode = 0;
            // The AwardInfo entries are removed from the list without their Dispose being called.
            Awards.Clear();
            GetScene().MessagePoolComponent.Return<Game2C_SellFishResponse>(this);
        }
        public uint OpCode() { return 2415929109; }
        /// <summary>
        /// ErrorCode sits at tag 2 after the list here, while other responses use other tags for
        /// it; the tag, not the declaration order, decides the wire layout.
        /// </summary>
        [ProtoMember(1)]
        public List<AwardInfo> Awards = new List<AwardInfo>();
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    /// <summary>
    /// Has no serialized members, so nothing in the request body itself describes the purchase;
    /// Dispose only returns it to the pool.
    /// </summary>
    [ProtoContract]
    public class C2Game_BuyRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2Game_BuyRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Game_BuyRequest>();
        }
        public override void Dispose()
        {
            GetScene().MessagePoolComponent.Return<C2Game_BuyRequest>(this);
        }
        [ProtoIgnore]
        public Game2C_BuyResponse ResponseType { get; set; }
        public uint OpCode() { return 2281711382; }
        [ProtoIgnore]
        public int RouteType => 1003;

    }
    [ProtoContract]
    public class Game2C_BuyResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static Game2C_BuyResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_BuyResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            // Reset matches the sell response, since both carry the same two members.
            Awards.Clear();
            GetScene().MessagePoolComponent.Return<Game2C_BuyResponse>(this);
        }
        public uint OpCode() { return 2415929110; }
        [ProtoMember(1)]
        public List<AwardInfo> Awards = new List<AwardInfo>();
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }

    }
}

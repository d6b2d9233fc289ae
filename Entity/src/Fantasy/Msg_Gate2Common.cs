/*
 * Defines pooled protobuf messages between a gate and a common scene for entering and exiting.
 * These implement plain IRouteRequest/IRouteResponse rather than the custom-route interfaces used
 * by the client messages, and RouteType, where present, is a serialized settable int rather than a
 * fixed constant. Create rents from the scene's pool; Dispose zeroes every serialized member
 * before returning the object.
 */
using Fantasy.Network.Interface;
using ProtoBuf;
#pragma warning disable CS8618
#pragma warning disable CS0162

namespace Fantasy
{
    [ProtoContract]
    public class G2Common_EnterRequest : AMessage, IRouteRequest, IRouteMessage, IRequest, IMessage
    {
        public static G2Common_EnterRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2Common_EnterRequest>();
        }
        public override void Dispose()
        {
            AccountId = 0;
            GateRouteId = 0;
            // RouteType here is a settable property with tag 3, so it travels on the wire and has
            // to be cleared like the other fields.
            RouteType = 0;
            GetScene().MessagePoolComponent.Return<G2Common_EnterRequest>(this);
        }
        [ProtoIgnore]
        public G2Common_EnterResponse ResponseType { get; set; }
        public uint OpCode() { return 1073751825; }
        [ProtoMember(1)]
        public long AccountId { get; set; }
        [ProtoMember(2)]
        public long GateRouteId { get; set; }
        [ProtoMember(3)]
        public int RouteType { get; set; }
    }
    /// <summary>
    /// The reply carries a UnitRouteId and a RouteType beside ErrorCode, which takes tag 3 after
    /// the two route fields.
    /// </summary>
    [ProtoContract]
    public class G2Common_EnterResponse : AMessage, IRouteResponse, IResponse, IMessage
    {
        public static G2Common_EnterResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2Common_EnterResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            UnitRouteId = 0;
            RouteType = 0;
            GetScene().MessagePoolComponent.Return<G2Common_EnterResponse>(this);
        }
        public uint OpCode() { return 1207969553; }

        [ProtoMember(1)]
        public long UnitRouteId { get; set; }
        [ProtoMember(2)]
        public int RouteType { get; set; }
        [ProtoMember(3)]
        public uint ErrorCode { get; set; }
    }

    /// <summary>
    /// Exit carries only the account and gate route ids and has no RouteType, unlike the enter
    /// request.
    /// </summary>
    [ProtoContract]
    public class G2Common_ExitRequest : AMessage, IRouteRequest, IRouteMessage, IRequest, IMessage
    {
        public static G2Common_ExitRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2Common_ExitRequest>();
        }
        public override void Dispose()
        {
            AccountId = 0;
            GateRouteId = 0;
            GetScene().MessagePoolComponent.Return<G2Common_ExitRequest>(this);
        }
        [ProtoIgnore]
        public Common2G_ExitResponse ResponseType { get; set; }
        public uint OpCode() { return 1073751826; }
        [ProtoMember(1)]
        public long AccountId { get; set; }
        [ProtoMember(2)]
        public long GateRouteId { get; set; }
    }
}

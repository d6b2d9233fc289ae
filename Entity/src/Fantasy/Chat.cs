/*
 * Defines two chat protobuf messages: a response that carries only an ErrorCode, and a server push
 * that carries a ChatMessageInfo. Each is rented from its scene's MessagePoolComponent by Create
 * and handed back by Dispose after its serialized field is reset.
 */
using Fantasy.Network.Interface;
using ProtoBuf;

namespace Fantasy
{
    [ProtoContract]
    public class S2C_SendMessageResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_SendMessageResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_SendMessageResponse>();
        }

        public override void Dispose()
        {
            this.ErrorCode = 0;
            // ErrorCode is reset first so that the next Create call receives 0, the same value a
            // new instance has.
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929118;
        }

        [ProtoMember(1)]
        public uint ErrorCode { get; set; }
    }
    
    [ProtoContract]
    public class S2C_Message : AMessage, ICustomRouteMessage, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static S2C_Message Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_Message>();
        }

        public override void Dispose()
        {
            this.Message = null;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2147493664;
        }

        /// <summary>
        /// This value is not serialized, and every routed message in these files reports the same
        /// 1002.
        /// </summary>
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 消息
        /// </summary>
        [ProtoMember(1)]
        public ChatMessageInfo Message { get; set; }
    }
}

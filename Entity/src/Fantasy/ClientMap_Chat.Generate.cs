/*
 * Declares the chat protobuf messages: two data records, a user and a chat message, plus three
 * request/response pairs for creating a channel, joining one and sending a message. Every type is
 * rented from the scene's MessagePoolComponent through Create. Each one goes back to that same
 * pool in Dispose, after its fields are reset so the next renter starts from default values. Each
 * request names its response type through an unserialized ResponseType property, carries its own
 * OpCode and reports route type 1002. Each response carries only its OpCode and payload.
 */
using ProtoBuf;
using Fantasy.Network.Interface;
namespace Fantasy
{
    #region ClientMap_ChatUserInfo
    
    /// <summary>
    /// 聊天用户
    /// </summary>
    [ProtoContract]
    public class ChatUserInfo : AMessage
    {
        /// <summary>
        /// Takes an instance from the given scene's pool instead of allocating one, so the object
        /// returned may be a reused instance whose fields an earlier Dispose cleared.
        /// </summary>
        public static ChatUserInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<ChatUserInfo>();
        }
    
        /// <summary>
        /// Resets both fields before returning the object, so a later Create on this pool never
        /// sees the previous user's Id or Name. The pool is found through GetScene(), so the
        /// message must belong to a scene when it is disposed.
        /// </summary>
        public override void Dispose()
        {
            Id = default;
            Name = default;
            GetScene().MessagePoolComponent.Return(this);
        }
        /// <summary>
        /// Id
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }
        /// <summary>
        /// 名字
        /// </summary>
        [ProtoMember(2)]
        public string Name { get; set; }
    }
    #endregion

    #region ClientMap_ChatMessageInfo
    
    /// <summary>
    /// 消息信息
    /// </summary>
    [ProtoContract]
    public class ChatMessageInfo : AMessage
    {
        public static ChatMessageInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<ChatMessageInfo>();
        }
    
        public override void Dispose()
        {
            Type = default;
            Source = default;
            // Only drops the reference to the nested sender. The ChatUserInfo itself is not
            // disposed here, so this call does not return it to its pool.
            Trigger = default;
            Content = default;
            SendTime = default;
            GetScene().MessagePoolComponent.Return(this);
        }
        /// <summary>
        /// 类型
        /// </summary>
        [ProtoMember(1)]
        public int Type { get; set; }
        /// <summary>
        /// 频道Id
        /// </summary>

        [ProtoMember(2)]
        public long Source { get; set; }
        /// <summary>
        /// 发送者
        /// </summary>
        [ProtoMember(3)]
        public ChatUserInfo Trigger { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [ProtoMember(4)]
        public string Content { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        [ProtoMember(5)]
        public long SendTime { get; set; }
    }
    #endregion

    #region ClientMap_C2S_CreateChannelRequest
    
    /// <summary>
    /// 创建聊天频道
    /// </summary>
    [ProtoContract]
    public class C2S_CreateChannelRequest : AMessage, ICustomRouteRequest
    {
        public static C2S_CreateChannelRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_CreateChannelRequest>();
        }
    
        public override void Dispose()
        {
            Name = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        /// <summary>
        /// Not serialized. Its type ties this request to S2C_CreateChannelResponse, whose OpCode
        /// pairs with the one below.
        /// </summary>
        [ProtoIgnore]
        public S2C_CreateChannelResponse ResponseType { get; set; }
        
        /// <summary>
        /// Must equal the case in the hotfix registrar's RouteMessageHandler that awaits the
        /// create-channel handler, which switches on this same value.
        /// </summary>
        public uint OpCode() => 2281711388;
    
        /// <summary>
        /// All three chat requests in this file report the same route type, 1002.
        /// </summary>
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 频道名字
        /// </summary>
        [ProtoMember(1)]
        public string Name { get; set; }
    }
    #endregion
    
    #region ClientMap_S2C_CreateChannelResponse
    
    /// <summary>
    /// 创建聊天频道
    /// </summary>
    [ProtoContract]
    public class S2C_CreateChannelResponse : AMessage, ICustomRouteResponse
    {
        public static S2C_CreateChannelResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_CreateChannelResponse>();
        }
    
        public override void Dispose()
        {
            // Resetting ErrorCode to 0 leaves it equal to ErrorCode.Success.
            ErrorCode = default;
            ChannelId = default;
            GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 2415929116;
        /// <summary>
        /// 频道Id
        /// </summary>

        [ProtoMember(1)]
        public long ChannelId { get; set; }
        /// <summary>
        /// 返回值
        /// </summary>
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    #endregion

    #region ClientMap_C2S_JoinChannelRequest
    
    /// <summary>
    /// 加入聊天频道
    /// </summary>
    [ProtoContract]
    public class C2S_JoinChannelRequest : AMessage, ICustomRouteRequest
    {
        public static C2S_JoinChannelRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_JoinChannelRequest>();
        }
    
        public override void Dispose()
        {
            Target = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_JoinChannelResponse ResponseType { get; set; }
        
        /// <summary>
        /// This code sits between the create-channel and send-message request codes (…388, …389,
        /// …390), and each of the three has its own case in the hotfix registrar.
        /// </summary>
        public uint OpCode() => 2281711389;
    
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 频道Id
        /// </summary>
        [ProtoMember(1)]
        public long Target { get; set; }
    }
    #endregion
    
    #region ClientMap_S2C_JoinChannelResponse
    
    /// <summary>
    /// 加入聊天频道
    /// </summary>
    [ProtoContract]
    public class S2C_JoinChannelResponse : AMessage, ICustomRouteResponse
    {
        public static S2C_JoinChannelResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_JoinChannelResponse>();
        }
    
        public override void Dispose()
        {
            ErrorCode = default;
            GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 2415929117;
        /// <summary>
        /// 返回值
        /// </summary>
        [ProtoMember(1)]
        public uint ErrorCode { get; set; }
    }
    #endregion

    #region ClientMap_C2S_SendMessageRequest
    
    /// <summary>
    /// 发送聊天消息
    /// </summary>
    [ProtoContract]
    public class C2S_SendMessageRequest : AMessage, ICustomRouteRequest
    {
        public static C2S_SendMessageRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_SendMessageRequest>();
        }
    
        /// <summary>
        /// Clears both the text and the target, so a reused instance carries neither the earlier
        /// message nor its receiver.
        /// </summary>
        public override void Dispose()
        {
            Message = default;
            Target = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_SendMessageResponse ResponseType { get; set; }
        
        public uint OpCode() => 2281711390;
    
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 消息内容
        /// </summary>
        [ProtoMember(1)]
        public string Message { get; set; }
        /// <summary>
        /// 接收者Id || 频道Id
        /// </summary>
        [ProtoMember(2)]
        public long Target { get; set; }
    }
    #endregion
}

/*
 * Defines the protobuf-net contracts for mail: two payload types and three request/response pairs.
 * MailInfo holds one mail, and ConversationInfo groups a role summary with a list of mails. The
 * pairs list conversations, send a mail and delete a mail. Every class is obtained through Create,
 * which rents an instance from the scene's message pool, and is handed back through Dispose, which
 * resets each serialized member before returning it. ProtoMember numbers are the wire tags, so
 * renumbering a member breaks decoding for any peer built against the old numbers.
 */
using ProtoBuf;
using System.Collections.Generic;
using Fantasy.Network.Interface;
namespace Fantasy
{
    #region ClientMap_ConversationInfo
    
    /// <summary>
    /// 会话信息
    /// </summary>
    [ProtoContract]
    public class ConversationInfo : AMessage
    {
        /// <summary>
        /// Rents instead of constructing, so the instance may be a recycled one whose state depends
        /// on the previous Dispose having reset it.
        /// </summary>
        public static ConversationInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<ConversationInfo>();
        }
    
        public override void Dispose()
        {
            RoleInfo = default;
            // Clear keeps the list instance from the field initializer, so List is never null
            // across reuse; the MailInfo entries are dropped, not disposed, and reach the pool
            // only through their own Dispose.
            List.Clear();
            // Return comes last because once the object is back in the pool another caller may
            // rent it, and any reset done after that point would wipe the new renter's data.
            GetScene().MessagePoolComponent.Return(this);
        }
        /// <summary>
        /// 角色信息
        /// </summary>
        [ProtoMember(1)]
        public RoleSimpleInfo RoleInfo { get; set; }
        /// <summary>
        ///  邮件列表
        /// </summary>
        [ProtoMember(2)]
        public List<MailInfo> List = new List<MailInfo>();
    }
    #endregion

    #region ClientMap_MailInfo
    
    /// <summary>
    /// 邮箱信息
    /// </summary>
    [ProtoContract]
    public class MailInfo : AMessage
    {
        public static MailInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<MailInfo>();
        }
    
        public override void Dispose()
        {
            // Every scalar goes back to its default: 0 for the longs and ints, null for Content. A
            // recycled MailInfo therefore carries nothing from its last use.
            Id = default;
            Sender = default;
            Content = default;
            CreateTime = default;
            MailType = default;
            MailState = default;
            // Items is cleared in place for the same reason as ConversationInfo.List; the
            // AwardInfo entries themselves are not disposed here.
            Items.Clear();
            GetScene().MessagePoolComponent.Return(this);
        }
        /// <summary>
        /// Id
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }
        /// <summary>
        ///  发送者
        /// </summary>

        [ProtoMember(2)]
        public long Sender { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [ProtoMember(3)]
        public string Content { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [ProtoMember(4)]
        public long CreateTime { get; set; }
        /// <summary>
        /// 邮件类型
        /// </summary>
        [ProtoMember(5)]
        public int MailType { get; set; }
        /// <summary>
        /// 邮件状态
        /// </summary>
        [ProtoMember(6)]
        public int MailState { get; set; }
        /// <summary>
        ///  道具列表
        /// </summary>
        [ProtoMember(7)]
        public List<AwardInfo> Items = new List<AwardInfo>();
    }
    #endregion

    #region ClientMap_C2S_GetConversationsRequest
    
    /// <summary>
    /// 获取会话列表
    /// </summary>
    [ProtoContract]
    public class C2S_GetConversationsRequest : AMessage, ICustomRouteRequest
    {
        public static C2S_GetConversationsRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_GetConversationsRequest>();
        }
    
        public override void Dispose()
        {
            // The request has no serialized members, so Dispose only returns it to the pool;
            // ResponseType is not reset.
            GetScene().MessagePoolComponent.Return(this);
        }

        /// <summary>
        /// ProtoIgnore keeps this out of the wire format; the property's type names
        /// S2C_GetConversationsResponse as the reply paired with this request.
        /// </summary>
        [ProtoIgnore]
        public S2C_GetConversationsResponse ResponseType { get; set; }
        
        /// <summary>
        /// Each request and response class in this file returns a different constant from OpCode.
        /// </summary>
        public uint OpCode() => 2281711385;
    
        /// <summary>
        /// All three requests here return the same RouteType value; being ProtoIgnore and
        /// expression-bodied, it is never sent and cannot be set.
        /// </summary>
        [ProtoIgnore]
        public int RouteType => 1002;
    }
    #endregion
    
    #region ClientMap_S2C_GetConversationsResponse
    
    /// <summary>
    /// 获取会话列表
    /// </summary>
    [ProtoContract]
    public class S2C_GetConversationsResponse : AMessage, ICustomRouteResponse
    {
        public static S2C_GetConversationsResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_GetConversationsResponse>();
        }
    
        public override void Dispose()
        {
            ErrorCode = default;
            // Only the list is emptied; the ConversationInfo objects it held are released without
            // their Dispose being called.
            List.Clear();
            GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 2415929113;
        /// <summary>
        ///  会话列表
        /// </summary>

        [ProtoMember(1)]
        public List<ConversationInfo> List = new List<ConversationInfo>();
        /// <summary>
        /// 返回值
        /// </summary>
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    #endregion

    #region ClientMap_C2S_SendMailRequest
    
    /// <summary>
    /// 发送邮件
    /// </summary>
    [ProtoContract]
    public class C2S_SendMailRequest : AMessage, ICustomRouteRequest
    {
        public static C2S_SendMailRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_SendMailRequest>();
        }
    
        public override void Dispose()
        {
            // Target, Content and Items are the three serialized members. Resetting all of them
            // keeps a reused request from resending the previous recipient, text or items.
            Target = default;
            Content = default;
            Items.Clear();
            GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_SendMailResponse ResponseType { get; set; }
        
        public uint OpCode() => 2281711386;
    
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 邮箱角色Id
        /// </summary>
        [ProtoMember(1)]
        public long Target { get; set; }
        /// <summary>
        /// 邮件内容，私聊直接发送Content，邮件类型需要前端自己组装然后发
        /// </summary>
        [ProtoMember(2)]
        public string Content { get; set; }
        /// <summary>
        /// 道具列表
        /// </summary>

        [ProtoMember(3)]
        public List<AwardInfo> Items = new List<AwardInfo>();
    }
    #endregion
    
    #region ClientMap_S2C_SendMailResponse
    
    /// <summary>
    /// 发送邮件
    /// </summary>
    [ProtoContract]
    public class S2C_SendMailResponse : AMessage, ICustomRouteResponse
    {
        public static S2C_SendMailResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_SendMailResponse>();
        }
    
        public override void Dispose()
        {
            // ErrorCode is the only serialized member, so it is the only value reset.
            ErrorCode = default;
            GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 2415929114;
        /// <summary>
        /// 返回值
        /// </summary>
        [ProtoMember(1)]
        public uint ErrorCode { get; set; }
    }
    #endregion

    #region ClientMap_C2S_DeleteMailRequest
    
    /// <summary>
    /// 删除邮件
    /// </summary>
    [ProtoContract]
    public class C2S_DeleteMailRequest : AMessage, ICustomRouteRequest
    {
        public static C2S_DeleteMailRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_DeleteMailRequest>();
        }
    
        public override void Dispose()
        {
            // Id is the only serialized member; ResponseType, like in the other requests, is left
            // as is.
            Id = default;
            GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_DeleteMailResponse ResponseType { get; set; }
        
        public uint OpCode() => 2281711387;
    
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 邮件Id
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }
    }
    #endregion
    
    #region ClientMap_S2C_DeleteMailResponse
    
    /// <summary>
    /// 删除邮件
    /// </summary>
    [ProtoContract]
    public class S2C_DeleteMailResponse : AMessage, ICustomRouteResponse
    {
        public static S2C_DeleteMailResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_DeleteMailResponse>();
        }
    
        public override void Dispose()
        {
            ErrorCode = default;
            // The response carries an Id of its own besides ErrorCode, and both are reset before
            // the object goes back to the pool.
            Id = default;
            GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 2415929115;
        /// <summary>
        /// 邮件Id
        /// </summary>

        [ProtoMember(1)]
        public long Id { get; set; }
        /// <summary>
        /// 返回值
        /// </summary>
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    #endregion
}

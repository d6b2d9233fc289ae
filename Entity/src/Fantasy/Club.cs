/*
 * Defines the protobuf contracts for club traffic. These are client requests paired with server
 * responses for creating, looking up, listing, joining, leaving and dissolving clubs and for
 * answering join applications, plus a server push of club changes and the ClubInfo record that
 * several of them carry. Every type is rented from its scene's MessagePoolComponent through Create
 * and handed back by Dispose, which first resets each serialized field so the next renter starts
 * from defaults. Each message returns a fixed OpCode, the requests and the change push report
 * RouteType 1002, and each request names its response class through an unserialized ResponseType
 * property.
 */
using System.Collections.Generic;
using Fantasy.Network.Interface;
using ProtoBuf;

namespace Fantasy
{
    /// <summary>
    /// The client asks for a new club with the given Name, and the declared ResponseType pairs this
    /// request with S2C_CreateClubResponse.
    /// </summary>
    [ProtoContract]
    public class C2S_CreateClubRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        /// <summary>
        /// Create does not construct a new object; it takes a pooled instance, so fields hold
        /// whatever the last Dispose left, which is the defaults.
        /// </summary>
        public static C2S_CreateClubRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_CreateClubRequest>();
        }

        /// <summary>
        /// Name is cleared before the instance is returned, because the pool gives this same object
        /// to a later Create call and would otherwise send a stale name.
        /// </summary>
        public override void Dispose()
        {
            this.Name = null;
            // After this call the instance belongs to the pool again, so callers must not read or
            // send it after Dispose.
            this.GetScene().MessagePoolComponent.Return(this);
        }

        /// <summary>
        /// ProtoIgnore keeps this property off the wire. Its type links the request to its response
        /// class, and no shown code assigns it.
        /// </summary>
        [ProtoIgnore]
        public S2C_CreateClubResponse ResponseType { get; set; }

        /// <summary>
        /// Returns a constant that differs from every other message in these files. A new message
        /// needs its own unused value.
        /// </summary>
        public uint OpCode()
        {
            return 2281711391;
        }

        /// <summary>
        /// This is an expression-bodied constant, so it is recomputed on every read, never stored,
        /// and never serialized.
        /// </summary>
        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// Tag 1 is the wire identity of this field. Protobuf tags must stay stable, because
        /// renumbering makes old and new encodings read each other's fields wrongly.
        /// </summary>
        [ProtoMember(1)]
        public string Name { get; set; }
    }
    /// <summary>
    /// Carries a ClubInfo and an ErrorCode. Here ErrorCode is tag 2, whereas
    /// S2C_SendMessageResponse puts ErrorCode at tag 1.
    /// </summary>
    [ProtoContract]
    public class S2C_CreateClubResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_CreateClubResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_CreateClubResponse>();
        }

        public override void Dispose()
        {
            this.ErrorCode = 0;
            // Only the reference is cleared; this Dispose does not call Dispose on the ClubInfo it
            // pointed to.
            this.Club = null;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929119;
        }

        [ProtoMember(1)]
        public ClubInfo Club { get; set; }
        
        /// <summary>
        /// ErrorCode takes tag 2 in each club response that carries one payload field, and tag 4 in
        /// S2C_DisposeJoinResponse, which carries three.
        /// </summary>
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    
    /// <summary>
    /// Looks up one club by ClubId. The paired response returns only its Name and an ErrorCode, not
    /// a full ClubInfo.
    /// </summary>
    [ProtoContract]
    public class C2S_GetClubInfoRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2S_GetClubInfoRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_GetClubInfoRequest>();
        }

        public override void Dispose()
        {
            // ClubId goes back to 0, the default for a new instance, so a reused request cannot
            // silently target the previous club.
            this.ClubId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_GetClubInfoResponse ResponseType { get; set; }

        public uint OpCode()
        {
            return 2281711392;
        }

        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// <see cref="NB.Club.Club.Id"/>
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
    }
    
    [ProtoContract]
    public class S2C_GetClubInfoResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_GetClubInfoResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_GetClubInfoResponse>();
        }

        public override void Dispose()
        {
            // Both fields are reset, so a reused response never reports a previous club's name
            // alongside a new error code.
            this.ErrorCode = 0;
            this.Name = null;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929120;
        }

        /// <summary>
        /// 俱乐部名称
        /// </summary>
        [ProtoMember(1)]
        public string Name { get; set; }
        
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    
    /// <summary>
    /// Asks for the members of the club given by ClubId, and is answered by
    /// S2C_GetMemberListResponse.
    /// </summary>
    [ProtoContract]
    public class C2S_GetMemberListRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2S_GetMemberListRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_GetMemberListRequest>();
        }

        public override void Dispose()
        {
            this.ClubId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_GetMemberListResponse ResponseType { get; set; }

        public uint OpCode()
        {
            return 2281711393;
        }

        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// <see cref="NB.Club.Club.Id"/>
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
    }
    
    /// <summary>
    /// Returns members as RoleSimpleInfo entries. The list is created once with the object and then
    /// kept across pool reuse.
    /// </summary>
    [ProtoContract]
    public class S2C_GetMemberListResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_GetMemberListResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_GetMemberListResponse>();
        }

        public override void Dispose()
        {
            this.ErrorCode = 0;
            // Clear is used instead of assigning a new list, so the same instance stays with the
            // pooled object and Members is never null after a reset. For example, a response that
            // held 12 members holds 0 once Dispose has run.
            this.Members.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929121;
        }

        /// <summary>
        /// 成员列表
        /// </summary>
        [ProtoMember(1)]
        public List<RoleSimpleInfo> Members = new List<RoleSimpleInfo>();
        
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    
    /// <summary>
    /// Has no payload field at all. The request is identified only by its OpCode and route.
    /// </summary>
    [ProtoContract]
    public class C2S_GetClubListRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2S_GetClubListRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_GetClubListRequest>();
        }

        /// <summary>
        /// No fields need resetting, so Dispose only returns the instance to the pool.
        /// </summary>
        public override void Dispose()
        {
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_GetClubListResponse ResponseType { get; set; }

        public uint OpCode()
        {
            return 2281711394;
        }

        [ProtoIgnore]
        public int RouteType => 1002;
    }
    
    /// <summary>
    /// Returns the club list as ClubInfo entries in a list that, like Members above, belongs to the
    /// pooled object.
    /// </summary>
    [ProtoContract]
    public class S2C_GetClubListResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_GetClubListResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_GetClubListResponse>();
        }

        public override void Dispose()
        {
            this.ErrorCode = 0;
            // Emptying the list rather than replacing it keeps Clubs non-null for the next renter
            // of this instance.
            this.Clubs.Clear();
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929122;
        }

        /// <summary>
        /// 俱乐部信息
        /// </summary>
        [ProtoMember(1)]
        public List<ClubInfo> Clubs = new List<ClubInfo>();
        
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    
    /// <summary>
    /// Asks to join the club with the given ClubId, and is answered by S2C_JoinClubResponse.
    /// </summary>
    [ProtoContract]
    public class C2S_JoinClubRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2S_JoinClubRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_JoinClubRequest>();
        }

        public override void Dispose()
        {
            this.ClubId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_JoinClubResponse ResponseType { get; set; }

        public uint OpCode()
        {
            return 2281711395;
        }

        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 俱乐部Id
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
    }
    /// <summary>
    /// Answers a join request with a ClubInfo and an ErrorCode.
    /// </summary>
    [ProtoContract]
    public class S2C_JoinClubResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_JoinClubResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_JoinClubResponse>();
        }

        public override void Dispose()
        {
            this.ErrorCode = 0;
            // As in the create response, only the reference to the ClubInfo is dropped here.
            this.Club = null;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929123;
        }

        /// <summary>
        /// 俱乐部信息
        /// </summary>
        [ProtoMember(1)]
        public ClubInfo Club { get; set; }
        
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    
    /// <summary>
    /// Asks to leave the club with the given ClubId.
    /// </summary>
    [ProtoContract]
    public class C2S_LeaveClubRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2S_LeaveClubRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_LeaveClubRequest>();
        }

        public override void Dispose()
        {
            this.ClubId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_LeaveClubResponse ResponseType { get; set; }

        public uint OpCode()
        {
            return 2281711396;
        }

        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 俱乐部Id
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
    }
    
    /// <summary>
    /// The reply carries a bare ClubId rather than a ClubInfo.
    /// </summary>
    [ProtoContract]
    public class S2C_LeaveClubResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_LeaveClubResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_LeaveClubResponse>();
        }

        public override void Dispose()
        {
            this.ErrorCode = 0;
            // ClubId and ErrorCode both return to 0, so a reused response cannot name the club
            // from an earlier reply.
            this.ClubId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929124;
        }

        /// <summary>
        /// 俱乐部Id
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
        
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    
    /// <summary>
    /// Asks to dissolve the club with the given ClubId, and is answered by
    /// S2C_DissolveClubResponse.
    /// </summary>
    [ProtoContract]
    public class C2S_DissolveClubRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2S_DissolveClubRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_DissolveClubRequest>();
        }

        public override void Dispose()
        {
            this.ClubId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_DissolveClubResponse ResponseType { get; set; }

        public uint OpCode()
        {
            return 2281711397;
        }

        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 俱乐部Id
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
    }
    
    /// <summary>
    /// Has the same shape as the leave response, a ClubId at tag 1 and an ErrorCode at tag 2, but
    /// uses its own OpCode.
    /// </summary>
    [ProtoContract]
    public class S2C_DissolveClubResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_DissolveClubResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_DissolveClubResponse>();
        }

        public override void Dispose()
        {
            this.ErrorCode = 0;
            this.ClubId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929125;
        }

        /// <summary>
        /// 俱乐部Id
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
        
        [ProtoMember(2)]
        public uint ErrorCode { get; set; }
    }
    
    /// <summary>
    /// Answers a pending join application. ClubId and ApplicantId select the application, and Agree
    /// carries the decision.
    /// </summary>
    [ProtoContract]
    public class C2S_DisposeJoinRequest : AMessage, ICustomRouteRequest, IRouteRequest, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static C2S_DisposeJoinRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2S_DisposeJoinRequest>();
        }

        public override void Dispose()
        {
            this.ClubId = 0;
            this.ApplicantId = 0;
            // Resetting Agree to 0 leaves a reused request holding the reject value until a caller
            // sets it again, so a caller that forgets to set it sends a rejection.
            this.Agree = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore]
        public S2C_DisposeJoinResponse ResponseType { get; set; }

        public uint OpCode()
        {
            return 2281711398;
        }

        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 俱乐部Id
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
        
        /// <summary>
        /// 申请人Id
        /// </summary>
        [ProtoMember(2)]
        public long ApplicantId { get; set; }
        
        /// <summary>
        /// 是否同意，0为拒绝，1为同意
        /// </summary>
        [ProtoMember(3)]
        public int Agree { get; set; }
    }
    
    /// <summary>
    /// Mirrors all three fields of the request, with ErrorCode placed after them at tag 4.
    /// </summary>
    [ProtoContract]
    public class S2C_DisposeJoinResponse : AMessage, ICustomRouteResponse, IRouteResponse, IResponse, IMessage
    {
        public static S2C_DisposeJoinResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_DisposeJoinResponse>();
        }

        public override void Dispose()
        {
            this.ErrorCode = 0;
            this.ClubId = 0;
            this.ApplicantId = 0;
            // All four serialized fields are reset. A stale ApplicantId or Agree value would
            // otherwise reach the next receiver of this instance.
            this.Agree = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2415929126;
        }

        /// <summary>
        /// 俱乐部Id
        /// </summary>
        [ProtoMember(1)]
        public long ClubId { get; set; }
        
        /// <summary>
        /// 申请人Id
        /// </summary>
        [ProtoMember(2)]
        public long ApplicantId { get; set; }
        
        /// <summary>
        /// 是否同意，0为拒绝，1为同意
        /// </summary>
        [ProtoMember(3)]
        public int Agree { get; set; }
        
        [ProtoMember(4)]
        public uint ErrorCode { get; set; }
    }
    
    /// <summary>
    /// A route message pushed with a ClubInfo and a ChangeType. It declares no ResponseType, so no
    /// reply class is paired with it.
    /// </summary>
    [ProtoContract]
    public class S2C_ClubChange : AMessage, ICustomRouteMessage, IRouteMessage, IRequest, IMessage, ICustomRoute
    {
        public static S2C_ClubChange Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<S2C_ClubChange>();
        }

        public override void Dispose()
        {
            this.Club = null;
            // ChangeType is a plain int, and resetting it gives 0.
            this.ChangeType = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode()
        {
            return 2147493665;
        }

        [ProtoIgnore]
        public int RouteType => 1002;

        /// <summary>
        /// 俱乐部信息
        /// </summary>
        [ProtoMember(1)]
        public ClubInfo Club { get; set; }

        /// <summary>
        /// 改变类型
        /// </summary>
        [ProtoMember(2)]
        public int ChangeType { get; set; }
    }
    
    /// <summary>
    /// A data record that defines no OpCode or RouteType. It appears as the Club and Clubs payload
    /// of the messages above and is pooled the same way they are.
    /// </summary>
    [ProtoContract]
    public class ClubInfo : AMessage
    {
        public static ClubInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<ClubInfo>();
        }

        public override void Dispose()
        {
            this.Id = 0;
            this.Name = null;
            this.CreateTime = 0;
            this.OwnerId = 0;
            this.MemberCount = 0;
            // All five serialized fields are reset, so a reused record cannot carry a previous
            // club's Id, owner or member count.
            this.GetScene().MessagePoolComponent.Return(this);
        }

        /// <summary>
        /// 俱乐部Id
        /// </summary>
        [ProtoMember(1)]
        public long Id { get; set; }
        
        /// <summary>
        /// 俱乐部名称
        /// </summary>
        [ProtoMember(2)]	
        public string Name { get; set; }
        
        /// <summary>
        /// 创建时间
        /// </summary>
        [ProtoMember(3)]
        public long CreateTime { get; set; }
        
        /// <summary>
        /// 作者 Id
        /// </summary>
        [ProtoMember(4)]    
        public long OwnerId { get; set; }
        
        /// <summary>
        /// 成员数量
        /// </summary>
        [ProtoMember(5)]
        public int MemberCount { get; set; }
    }
}

/*
 * Declares the login-flow protobuf messages. They are a request and response for the
 * authentication side, a token request and response for the gate, a field-less notice for repeat
 * login, and a routed request and response for role information. Every type comes from the scene's
 * MessagePoolComponent through Create and goes back in Dispose after its fields are reset. The two
 * login requests implement IRequest and are dispatched directly by OpCode. The role-info request
 * implements ICustomRouteRequest with route type 1003.
 */
using Fantasy.DataStructure.Collection;
using Fantasy.Entitas.Interface;
using Fantasy.Network.Interface;
using ProtoBuf;
#pragma warning disable CS8618
#pragma warning disable CS0169

namespace Fantasy
{
    [ProtoContract]public class C2A_LoginRequest : AMessage   , IRequest
    {
        public static C2A_LoginRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2A_LoginRequest>();
        }
        /// <summary>
        /// Clears the credentials before the object goes back to the pool, so a later renter never
        /// starts with the previous username or password.
        /// </summary>
        public override void Dispose()
        {
           Username = null!;
           Password = null!;
           LoginType = 0;
           Region = 0;
           this.GetScene().MessagePoolComponent.Return(this);
        }

        /// <summary>
        /// Not serialized; it only ties this request to A2C_LoginResponse.
        /// </summary>
        [ProtoIgnore] public A2C_LoginResponse ResponseType { get; set; }
        /// <summary>
        /// Matches the case in the hotfix registrar's MessageHandler that starts
        /// C2A_LoginRequestHandler.
        /// </summary>
        public uint OpCode() => 268445459;
        /// <summary>
        /// [1] 用户名
        /// </summary>
        [ProtoMember (1)] public string Username { get; set; } = null!;
        /// <summary>
        /// [2] 密码
        /// </summary>
        [ProtoMember (2)] public string Password { get; set; } = null!;
        /// <summary>
        /// [3] 登录类型
        /// </summary>
        [ProtoMember (3)] public int LoginType { get; set; }
        /// <summary>
        /// [4] 服务器ID
        /// </summary>
        [ProtoMember (4)] public int Region { get; set; }
    }
    [ProtoContract]public class A2C_LoginResponse   : AMessage, IResponse
    {
        public static A2C_LoginResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<A2C_LoginResponse>();
        }
        public override void Dispose()
        {
           ErrorCode = 0;
           ToKen = null!;
           this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 402663187;
        /// <summary>
        /// [1] 分配Token
        /// </summary>
        [ProtoMember (1)] public string ToKen { get; set; } = null!;
        /// <summary>
        /// [2] 错误码
        /// </summary>
        [ProtoMember (2)] public uint ErrorCode { get; set; }
    }
    [ProtoContract]public class C2G_LoginRequest : AMessage   , IRequest
    {
        public static C2G_LoginRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2G_LoginRequest>();
        }
        public override void Dispose()
        {
           // ToKen is declared nullable here, unlike the non-nullable token in A2C_LoginResponse.
           ToKen = null;
           this.GetScene().MessagePoolComponent.Return(this);
        }

        [ProtoIgnore] public G2C_LoginResponse ResponseType { get; set; }
        /// <summary>
        /// Matches the MessageHandler case in the hotfix registrar that starts
        /// C2G_LoginRequestHandler.
        /// </summary>
        public uint OpCode() => 268445460;
        /// <summary>
        /// [1] 分配Token
        /// </summary>
        [ProtoMember (1)] public string? ToKen { get; set; } = null!;
    }
    [ProtoContract]public class G2C_LoginResponse   : AMessage, IResponse
    {
        public static G2C_LoginResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2C_LoginResponse>();
        }
        public override void Dispose()
        {
            ErrorCode = 0;
            RoleId = 0;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 402663188;
        /// <summary>
        /// [1] 角色Id
        /// </summary>
        [ProtoMember (1)] public long RoleId { get; set; }
        /// <summary>
        /// [2] 错误码
        /// </summary>
        [ProtoMember (2)] public uint ErrorCode { get; set; }
    }
    /// <summary>
    /// Has no fields and implements IMessage rather than IRequest, so it expects no response; only
    /// its OpCode carries meaning.
    /// </summary>
    [ProtoContract]public class G2C_RepeatLogin : AMessage, IMessage
    {
        public static G2C_RepeatLogin Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<G2C_RepeatLogin>();
        }
        /// <summary>
        /// With nothing to reset, Dispose only returns the instance to the pool.
        /// </summary>
        public override void Dispose()
        {
            this.GetScene().MessagePoolComponent.Return(this);
        }

        public uint OpCode() => 134227729;
    }
    /// <summary>
    /// Carries no fields; only its OpCode and route type 1003 distinguish it.
    /// </summary>
    [ProtoContract]public class C2Game_GetRoleInfoRequest : AMessage, ICustomRouteRequest
    {
        public static C2Game_GetRoleInfoRequest Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<C2Game_GetRoleInfoRequest>();
        }
        public override void Dispose()
        {
            this.GetScene().MessagePoolComponent.Return(this);
        }
        [ProtoIgnore] public Game2C_GetRoleInfoResponse ResponseType { get; set; }
        /// <summary>
        /// Matches the case in RouteMessageHandler that awaits C2Game_GetRoleInfoRequestHandler.
        /// </summary>
        public uint OpCode() => 2281711384;
        [ProtoIgnore] public int RouteType => 1003;
    }
    [ProtoContract]public class Game2C_GetRoleInfoResponse : AMessage, ICustomRouteResponse
    {
        public static Game2C_GetRoleInfoResponse Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<Game2C_GetRoleInfoResponse>();
        }
        public override void Dispose()
        {
            // Resets all three fields, with RoomCode back to null, before the object returns to
            // the pool.
            ErrorCode = 0;
            RoleInfo = null!;
            RoomCode = null!;
            this.GetScene().MessagePoolComponent.Return(this);
        }
        public uint OpCode() => 2415929112;
        /// <summary>
        /// [1] 角色信息
        /// </summary>
        [ProtoMember(1)] public RoleInfo RoleInfo { get; set; }
        /// <summary>
        /// [2] 所在房间Code
        /// </summary>
        [ProtoMember(2)] public string?  RoomCode { get; set; } = null!;
        /// <summary>
        /// [3] 错误码
        /// </summary>
        [ProtoMember(3)] public uint ErrorCode { get; set; }
    }
}

/*
 * Logs a client into the Gate scene. It checks the JWT, gets a GateUnit for the account bound to
 * this session from GateUnitManageComponent, then connects that unit to the Game and Social
 * scenes.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Network;
using Fantasy.Network.Interface;

namespace RALRITIA.Gate;

public sealed class C2G_LoginRequestHandler : MessageRPC<C2G_LoginRequest, G2C_LoginResponse>
{
    protected override async FTask Run(Session session, C2G_LoginRequest request, G2C_LoginResponse response, Action reply)
    {
        // A missing or invalid token closes the session instead of sending an error code back.
        if (string.IsNullOrEmpty(request.ToKen))
        {
            session.Dispose();
            return;
        }

        Scene scene = session.Scene;
       
        if (!GateJWTHelper.ValidateToken(scene, request.ToKen, out var accountId))
        {
            session.Dispose();
            return;
        }

        var gateUnitManageComponent = scene.GetComponent<GateUnitManageComponent>();
        var gateUnit = gateUnitManageComponent.Online(session, accountId);
        if (gateUnit == null)
        {
            Log.Error("创建GateUnit失败");
            session.Dispose();
            return;
        }

        response.RoleId = gateUnit.AccountID;

        // 上线
        response.ErrorCode = await GateLoginHelper.Online(gateUnit);
        
        Log.Debug($"当前的Gate服务器:{scene.SceneConfigId} accountId:{accountId}");
    }
}

using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using System;

namespace RALRITIA.Gate
{
    public sealed class GateUnitDestroySystem : DestroySystem<GateUnit>
    {
        protected override void Destroy(GateUnit self)
        {
            Fantasy.Log.Info("网关单位销毁完成");

            // The account id is sent under the UnitId field.
            long accountId = self.Account.Id;
            // Tells the authentication side this account disconnected. Not awaited, so Destroy
            // returns before the session lookup finishes.
            Send(self.Scene, new G2A_GateAccountConnectChangeRequest()
            {
                IsConnect = false,
                UnitId = accountId
            });
        }

        private async FTask Send(Fantasy.Scene scene, IG2A_GateRequest messageObject)
        {
            var authenticationSession = await scene.AddressableRouterComponent.GetSceneSession(new AddressableAuthenticationPrompt
            {
                IsAllServerScene = true,
            });
            authenticationSession.Send(messageObject);
        }
    }
}

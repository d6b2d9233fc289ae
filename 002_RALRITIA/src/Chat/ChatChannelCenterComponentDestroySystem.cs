using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Chat
{
    public sealed class ChatChannelCenterComponentDestroySystem : DestroySystem<ChatChannelCenterComponent>
    {
        protected override void Destroy(ChatChannelCenterComponent self)
        {
            // Mirrors the awake clear, so no session or channel entry outlives the component.
            self.SessionRuntimeId_AccountId.Clear();
            self.SessionRuntimeId_CharacterId.Clear();
            self.ChannelId_Accounts.Clear();
            self.List_PrivateChannelToReplace.Clear();
            Fantasy.Log.Info("频道中心组件销毁");  
        }
    }
}

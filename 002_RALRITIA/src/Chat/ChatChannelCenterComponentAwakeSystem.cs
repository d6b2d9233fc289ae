using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using static RALRITIA.Chat.ChatChannelCenterComponent;

namespace RALRITIA.Chat
{
    public sealed class ChatChannelCenterComponentAwakeSystem : AwakeSystem<ChatChannelCenterComponent>
    {
        protected override void Awake(ChatChannelCenterComponent self)
        {
            // Session, channel and private-channel collections start empty. The destroy system
            // clears the same four.
            self.SessionRuntimeId_AccountId.Clear();
            self.SessionRuntimeId_CharacterId.Clear();
            self.ChannelId_Accounts.Clear();
            self.List_PrivateChannelToReplace.Clear();
        }
    }
}

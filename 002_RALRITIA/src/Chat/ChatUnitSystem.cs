using Fantasy.Async;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Chat
{
    public sealed class ChatUnitSystem : AwakeSystem<ChatUnit, long>
    {
        protected override void Awake(ChatUnit self, long ownerId)
        {
            // ownerId is supplied when the ChatUnit is created and is stored unchanged.
            self.OwnerId = ownerId;
        }
    }
}

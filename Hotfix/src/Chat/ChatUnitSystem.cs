/*
 * Registers an awake hook for SocialUnit whose body does nothing.
 */
using Fantasy.Async;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Chat
{
    public sealed class ChatUnitSystem : AwakeSystem<SocialUnit>
    {
        protected override void Awake(SocialUnit self)
        {
        }
    }
}

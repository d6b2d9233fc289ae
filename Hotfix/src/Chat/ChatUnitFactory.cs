/*
 * Creates a pooled SocialUnit whose entity id is the given account id, so managers can look units
 * up by account.
 */
using Fantasy;
using Fantasy.Entitas;
#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625

namespace RALRITIA.Chat;

public static class ChatUnitFactory
{
    public static SocialUnit Create(Scene scene, long aId)
    {
        return Entity.Create<SocialUnit>(scene, aId, isFromPool: true);
    }
}

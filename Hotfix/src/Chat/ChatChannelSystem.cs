/*
 * Joins and leaves a channel by updating both sides: the channel's Units set and the unit's
 * CurrentChannel, where 0 means no channel.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Platform.Net;

#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625
namespace RALRITIA.Chat;

public static class ChatChannelSystem
{
    public static void Enter(this ChatChannel channel, SocialUnit unit)
    {
        channel.Units.Add(unit.Id);
        unit.CurrentChannel = channel.Id;
    }

    public static void Exit(this ChatChannel channel, SocialUnit unit)
    {
        channel.Units.Remove(unit.Id);
        // Exit clears CurrentChannel even if the unit was not a member of this channel.
        unit.CurrentChannel = 0;
    }
}

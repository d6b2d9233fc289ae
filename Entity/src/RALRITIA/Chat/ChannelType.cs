namespace RALRITIA.Chat;

/// <summary>
/// The kinds of chat channel, compared with ChatChannel.ChannelType as uint.
/// </summary>
public enum ChannelType
{
    World,
    Custom,
}

using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Chat;

public class ChatChannelCenterComponent : Entity
{
    /// <summary>
    /// Keyed by long; each ChatChannel also carries its own ChannelId.
    /// </summary>
    public readonly Dictionary<long, ChatChannel> Channels = new Dictionary<long, ChatChannel>();
}

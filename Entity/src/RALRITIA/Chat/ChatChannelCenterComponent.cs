/*
 * Stores chat-center state as readonly collections keyed by long ids, mapping sessions to accounts
 * and characters and channels to account lists; it defines no behaviour.
 */
using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Chat;

public class ChatChannelCenterComponent : Entity
{
    /// <summary>
    /// Keyed by long; each ChatChannel also carries its own ChannelId.
    /// </summary>
    public readonly Dictionary<long, ChatChannel> Channels = new Dictionary<long, ChatChannel>();
    public readonly Dictionary<long, long> SessionRuntimeId_AccountId = new Dictionary<long, long>();
    public readonly Dictionary<long, long> SessionRuntimeId_CharacterId = new Dictionary<long, long>();
    /// <summary>
    /// Readonly fixes only the references; entries and inner lists stay mutable.
    /// </summary>
    public readonly Dictionary<long, List<long>> ChannelId_Accounts = new Dictionary<long, List<long>>();
    public readonly List<long> List_PrivateChannelToReplace = new List<long>();
}

using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Chat;

/// <summary>
/// 邮件管理, 对应CenterChat 进程
/// </summary>
public class MailManageComponent : Entity
{
    /// <summary>
    /// 玩家之间会话
    /// </summary>
    public Dictionary<string, MailConversation> Conversations = new Dictionary<string, MailConversation>();
    /// <summary>
    /// 缓存下玩家信息, 人多的时候满足GC条件了, 对象池
    /// </summary>
    public HashSet<long> CacheRoleIds = new HashSet<long>();
    /// <summary>
    /// 定时保存会话的计时器
    /// </summary>
    public long TimerId;
}

using System.Collections.Generic;
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;

namespace RALRITIA.Chat;

/// <summary>
/// FirstReadTime pairs with FirstId and SecondReadTime with SecondId, so swapping the ids swaps
/// whose unread state is reported.
/// </summary>
public class MailConversation : Entity
{
    /// <summary>
    /// 对话双方 ID1 所有的邮件信息
    /// </summary>
    [BsonElement("id1")]
    public long FirstId;

    /// <summary>
    /// 对话双方 ID2 所有的邮件信息
    /// </summary>
    [BsonElement("id2")]
    public long SecondId;

    [BsonElement("ft")]
    public long FirstReadTime;

    [BsonElement("st")]
    public long SecondReadTime;

    /// <summary>
    /// 更新时间, 这个时间大于 FirstReadTime 或者 SecondReadTime, 说明那边有未读邮件
    /// </summary>
    [BsonElement("ut")]
    public long UpdateTime;

    /// <summary>
    /// NeedSave, Key and NeedSaveTime are not stored, so they reset to false, empty and 0 on load.
    /// </summary>
    [BsonIgnore] public bool NeedSave;
    
    /// <summary>
    /// 消息数量太大, 所以做物品, 需要 FirstId 通过 SecondId 主动拉去
    /// </summary>
    [BsonElement("list")]
    public List<Mail> Mails = new List<Mail>();

    /// <summary>
    /// 删除的 InstanceId, 只有 自动保存的时候, 清除
    /// </summary>
     [BsonElement("rid")]
    public HashSet<long> RemoveId = new HashSet<long>();
    
     /// <summary>
     /// 缓存key
     /// </summary>
     [BsonIgnore]
     public string Key = string.Empty;
     
     [BsonIgnore]
    public long NeedSaveTime = 0;

    [BsonIgnore]
    public bool serializeOver;
}

using System.Collections.Generic;
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;
using RALRITIA.Game;

namespace RALRITIA.Chat;

/// <summary>
/// Unknown stored fields are ignored on load. Fields use short BSON names, so renaming one leaves
/// data saved under the old name unread.
/// </summary>
[BsonIgnoreExtraElements(true)]
public sealed class Mail : Entity
{
    /// <summary>
    /// 发件人
    /// </summary>
    [BsonElement("send")]
    public long Sender;
    
    /// <summary>
    /// 拥有者
    /// </summary>
    [BsonElement("owner")]
    public long OwnerId;
    
    /// <summary>
    /// 邮件内容
    /// </summary>
    [BsonElement("con")]
    public string Content;

    /// <summary>
    /// 创建时间
    /// </summary>
    [BsonElement("ct")]
    public long CreateTime;

    /// <summary>
    /// 过期时间
    /// </summary>
    [BsonElement("et")]
    public long ExpireTime;

    /// <summary>
    /// 状态
    /// </summary>
    [BsonElement("state")]
    public MailState State = MailState.None;

    /// <summary>
    /// 邮件类型
    /// </summary>
    [BsonElement("type")]
    public MailType MailType = MailType.None;

    /// <summary>
    /// 邮件附带物品 AwardInfo.CfgId / AwardInfo.Count
    /// </summary>
    [BsonElement("item")]
    public List<AwardItem> Items = new List<AwardItem>();
}

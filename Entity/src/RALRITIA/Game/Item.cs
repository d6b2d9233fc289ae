using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;

namespace RALRITIA.Game;

/// <summary>
/// 需要保存到数据库的物品，无论是服务端还是客户端创建出来的
/// </summary>
public class Item : Entity
{
    /// <summary>
    /// 数量
    /// </summary>
    [BsonElement("c")] public int Count;

    /// <summary>
    /// 物品配置表 Item.Id
    /// </summary>
    [BsonElement("cid")] public uint ConfigId;

    /// <summary>
    /// 是否绑定
    /// </summary>
    [BsonElement("ib")] public bool IsBind;

    /// <summary>
    /// 过期时间
    /// </summary>
    [BsonElement("et")] public long ExpirationTime;
    
    /// <summary>
    /// 获取时间
    /// </summary>
    [BsonElement("gt")] public long GetTime;
    
    /// <summary>
    /// 磨损度
    /// </summary>
    [BsonElement("abr")] public int Abrasion = 0;
    
    /// <summary>
    /// 使用背包
    /// </summary>
    [BsonIgnore] private PlayerItemContainerComponent Container;
}

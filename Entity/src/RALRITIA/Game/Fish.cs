using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;

namespace RALRITIA.Game;

/// <summary>
/// ConfigId is an int here but a uint on Item, so convert when turning awards into items.
/// </summary>
public class AwardItem : Entity
{
    [BsonElement("c")] public int Count;
    [BsonElement("cid")] public int ConfigId;
}

/// <summary>
/// 需要保存到数据库的物品，无论是服务端还是客户端创建出来的
/// </summary>
public class Fish : Entity
{
    /// <summary>
    /// 物品配置表 Fish.Id
    /// </summary>
    [BsonElement("cid")] public int ConfigId;

    /// <summary>
    /// 体重
    /// </summary>
    [BsonElement("w")] public int Weight;
    
    /// <summary>
    /// 获得时间，转鱼容器时间不重置
    /// </summary>
    [BsonElement("gt")] public long GetTime;
    
    /// <summary>
    /// 过期时间，转鱼容器时间不重置
    /// </summary>
    [BsonElement("et")] public long ExpirationTime;
    
    /// <summary>
    /// 钓鱼地图
    /// </summary>
    [BsonElement("map")] public int Map;

    /// <summary>
    /// 使用战利品矩阵
    /// </summary>
    [BsonIgnore] private FishContainer Container;
}

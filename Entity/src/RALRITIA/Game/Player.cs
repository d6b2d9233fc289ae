/*
 * A player's saved profile: level, experience, star, highlight, VIP tier with its two times, and
 * name, head and country, stored under short BSON element names. SessionRunTimeId is marked
 * BsonIgnore, so it is 0 after every load, and stored fields the class lacks are ignored instead
 * of failing the load.
 */
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;

namespace RALRITIA.Game;

[BsonIgnoreExtraElements(true)]
public sealed class Player : Entity
{
    [BsonElement("lv")] public int Level;
    
    [BsonElement("exp")] public int Exp;

    [BsonElement("star")] public int Star;
    
    [BsonElement("high")] public int Highlight;                

    [BsonElement("vip")] public int      Vip;

    [BsonElement("vTime")] public long   VipGetTime;    

    [BsonElement("vExTime")] public long VipExpirationTime;

    /// <summary>
    /// 玩家基本信息
    /// </summary>
    [BsonElement("name")] public string NickName = "";

    /// <summary>
    /// 玩家头像
    /// </summary>
    [BsonElement("head")] public string Head = "";

    /// <summary>
    /// 玩家国家
    /// </summary>
    [BsonElement("ccy")] public string Country = "";

    /// <summary>
    /// Gate会话
    /// </summary>
    [BsonIgnore] public long SessionRunTimeId;
}

/*
 * A chat channel saved to BSON under short element names such as cid, type and cr. Units is marked
 * BsonIgnore, so its member ids are never saved and the set starts empty after each load.
 */
using System.Collections.Generic;
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;

namespace RALRITIA.Chat;

public class ChatChannel : Entity
{
    [BsonElement("cid")] public long ChannelId;

    [BsonElement("type")] public uint ChannelType;

    [BsonElement("name")] public string Name = "";
    [BsonElement("pass")] public string Password = "";

    [BsonElement("cr")] public long Creator;

    [BsonElement("ct")] public long CreateTime;
    [BsonElement("region")] public int Region;

    [BsonIgnore] public readonly HashSet<long> Units = new HashSet<long>();
}

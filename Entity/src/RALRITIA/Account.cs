/*
 * A login account holding username, password, region and creation and login times; stored fields
 * the class lacks are ignored when loading.
 */
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;

namespace RALRITIA;

[BsonIgnoreExtraElements(true)]
public sealed class Account : Entity
{
    public string Username { get; set; }
    public string Password { get; set; }
    public int Region { get; set; }
    public long CreateTime { get; set; }
    public long LoginTime { get; set; }
    
}

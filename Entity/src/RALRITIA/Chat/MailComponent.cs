/*
 * Holds mails keyed by long id, saved to BSON as an array of key/value pairs because BSON field
 * names are strings and these keys are longs. Timer is marked BsonIgnore, so it starts empty after
 * each load.
 */
using System.Collections.Generic;
using Fantasy.DataStructure.Collection;
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;

namespace RALRITIA.Chat;

public class MailComponent : Entity
{
    public const int  MaxMailCount = 50;
    public const long MaxExpireTime = 31536000000L;

    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfArrays)]
    public Dictionary<long, Mail> Mails = new Dictionary<long, Mail>();
    
    [BsonIgnore]
    public readonly SortedOneToManyListPool<long, long> Timer = new SortedOneToManyListPool<long, long>();
}

using System.Collections.Generic;
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;

namespace RALRITIA.Game;

/// <summary>
/// Maps uint currency ids to int amounts, saved as key/value arrays because BSON field names are
/// strings.
/// </summary>
public class PlayerWalletComponent : Entity
{
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfArrays)]
    public Dictionary<uint, int> Currency = new Dictionary<uint, int>();
}

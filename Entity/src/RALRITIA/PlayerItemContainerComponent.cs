/*
 * Holds Item entities by long id under a cell count limit, plus the FishingRig map. Both
 * dictionaries are written to BSON as arrays of key/value pairs, since BSON field names are
 * strings and these keys are longs; a FishingRig list may be empty.
 */
using System.Collections.Generic;
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;

namespace RALRITIA;

public sealed class PlayerItemContainerComponent : Entity
{
    public int CellCountMax;
    
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfArrays)]
    public Dictionary<long, RALRITIA.Game.Item> Items = new Dictionary<long, RALRITIA.Game.Item>();
    
    /// <summary>
    ///     key = Item.InstanceId
    ///     value = Bait.InstanceIds
    /// </summary>
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfArrays)]
    public Dictionary<long, List<long>> FishingRig = new Dictionary<long, List<long>>();
}

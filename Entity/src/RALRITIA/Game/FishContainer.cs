/*
 * Holds Fish entities keyed by long id and a cell count limit; the dictionary is saved as
 * key/value arrays because BSON field names are strings.
 */
using System.Collections.Generic;
using Fantasy.Entitas;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;

namespace RALRITIA.Game;

/// <summary>
/// 战利品矩阵
/// </summary>
public class FishContainer : Entity
{
    public int CellCountMax;
    
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfArrays)]
    public Dictionary<long, Fish> Fishes = new Dictionary<long, Fish>();
}

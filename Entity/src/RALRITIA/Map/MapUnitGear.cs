using System.Collections.Generic;
using Fantasy.Entitas;
using Unity.Mathematics;

namespace RALRITIA.Map;

/// <summary>
/// One gear set: a rod id, ring ids, a state starting at None, and its position and rotation.
/// </summary>
public class MapUnitGear : Entity
{
    public long               Rod;
    public List<long>         Rings = new List<long>();
    public MapGearState State = MapGearState.None;
    public float3             Position;
    public float3             Rotation;
}

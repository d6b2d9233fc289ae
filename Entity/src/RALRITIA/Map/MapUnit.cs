/*
 * A unit placed on a map: simple role info, position and rotation as float3, map and room ids, a
 * gate route id, and its gear list.
 */
using System.Collections.Generic;
using Fantasy;
using Fantasy.Entitas;
using RALRITIA.Map;
using Unity.Mathematics;

namespace RALRITIA.Map;

public class MapUnit : Entity
{
    public RoleSimpleInfo          Info;
    public float3                  Position;
    public float3                  Rotation;
    public int                     MapId;
    public int                     RoomId;
    public long                    GateRouteId;
    public List<MapUnitGear> Gears = new List<MapUnitGear>(); 
}

/*
 * Holds one room's state as public fields with no logic: identity, access strings, owner, creation
 * time, units and a long-to-long monitor table.
 */
using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Map;

public class MapRoom : Entity
{
    public int RoomId;
    /// <summary>
    /// Code and Password start empty rather than null.
    /// </summary>
    public string                       Code      = string.Empty;
    public string Password = string.Empty;
    public long                         Owner;
    public long                         CreateTime;
    public Dictionary<long, MapUnit> Units     = new Dictionary<long, MapUnit>();
    /// <summary>
    /// This field is an int, not the Map entity type.
    /// </summary>
    public int Map;
    public Dictionary<long, long> MapMonitorDict = new Dictionary<long, long>();
}

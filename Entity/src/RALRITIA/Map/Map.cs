/*
 * Holds one map's data as mutable public fields with no logic: its id, names, units and three
 * long-to-long lookup tables.
 */
using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Map;

public class Map : Entity
{
    public int MapId;
    /// <summary>
    /// This per-map set is separate from MapUnitManageComponent.Units.
    /// </summary>
    public Dictionary<long, MapUnit> Units = new Dictionary<long, MapUnit>();
    public Dictionary<long, long> RoomInfoDict = new Dictionary<long, long>();
    public Dictionary<long, long> PictureInfoDict = new Dictionary<long, long>();
    public Dictionary<long, long> MonitorTypeDict = new Dictionary<long, long>();
    /// <summary>
    /// Both strings start empty rather than null.
    /// </summary>
    public string JsonFileName = string.Empty;
    public string Name = string.Empty;
}

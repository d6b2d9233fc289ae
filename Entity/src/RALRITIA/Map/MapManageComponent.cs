using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Map;

/// <summary>
/// Maps long ids to Map entities, plus a separate long-to-long id map.
/// </summary>
public class MapManageComponent : Entity
{
    public readonly Dictionary<long, Map> Maps = new Dictionary<long, Map>();
    public readonly Dictionary<long, long> MapIdMap = new Dictionary<long, long>();
}

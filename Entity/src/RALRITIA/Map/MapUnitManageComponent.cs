using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Map;

/// <summary>
/// Indexes MapUnit entities by long id in one readonly dictionary.
/// </summary>
public class MapUnitManageComponent : Entity
{
    public readonly  Dictionary<long, MapUnit> Units = new Dictionary<long, MapUnit>();
}

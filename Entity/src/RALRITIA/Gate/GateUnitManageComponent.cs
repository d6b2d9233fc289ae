using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Gate;

/// <summary>
/// Indexes GateUnit entities by a long key in one readonly dictionary.
/// </summary>
public class GateUnitManageComponent : Entity
{
    public readonly Dictionary<long, GateUnit> Units = new Dictionary<long, GateUnit>();
}

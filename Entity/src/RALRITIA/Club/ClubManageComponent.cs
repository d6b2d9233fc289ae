using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Club;

/// <summary>
/// Maps long ids to Club entities in one readonly dictionary.
/// </summary>
public class ClubManageComponent : Entity
{
    public readonly Dictionary<long, Club> Clubs = new Dictionary<long, Club>();
}

/*
 * Indexes SocialUnit entities by long id in one readonly dictionary.
 */
using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Chat;

public class SocialUnitManageComponent : Entity
{
    public readonly Dictionary<long, SocialUnit> Units = new Dictionary<long, SocialUnit>();
}

using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Game;

/// <summary>
/// Indexes PlayerBasicCache by long id, keeps a second long-to-long map, and holds one timer id.
/// </summary>
public class PlayerBasicCacheManageComponent : Entity
{
    public readonly Dictionary<long, PlayerBasicCache> Players = new Dictionary<long, PlayerBasicCache>();
    public readonly Dictionary<long, long> PlayerRuntimeIdAccount = new Dictionary<long, long>();

    public long checkTimerId;
}

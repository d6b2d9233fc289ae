/*
 * Keeps the logged-in players and four more lookup maps between ids: two lead to a Player and
 * three to a scene runtime id, so an entry left in one map after removal from another points at a
 * stale player.
 */
using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Game;

public sealed class PlayerManageComponent : Entity
{
    /// <summary>
    /// 已登录的玩家
    /// </summary>
    public readonly Dictionary<long, Player> Players = new Dictionary<long, Player>();
    public readonly Dictionary<long, Player> SceneRunTimeIdToPlayer = new Dictionary<long, Player>();
    public readonly Dictionary<long, long> PlayerIdToSceneRunTimeId = new Dictionary<long, long>();
    public readonly Dictionary<long, long> PlayerAccountIdToSceneRunTimeId = new Dictionary<long, long>();
    public readonly Dictionary<long, long> SessionRuntimeIdSceneRunTimeId = new Dictionary<long, long>();
}

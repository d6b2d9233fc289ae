/*
 * A gate-side account entry with account id, region, a reference to its current Session, a room
 * code that starts empty, and SceneRoutes mapping int keys to long values.
 */
using System.Collections.Generic;
using Fantasy.Entitas;
using Fantasy.Network;

namespace RALRITIA.Gate;

public class GateUnit : Entity
{
    public long                                 AccountID;
    
    public int Region;

    /// <summary>
    /// 账号当前临时连接的Seesion
    /// </summary>
    public EntityReference<Session> Session;
    public string                                                                        RoomCode  = string.Empty;
    public Dictionary<int, long>                SceneRoutes  = new Dictionary<int, long>();
}

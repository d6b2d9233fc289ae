using Fantasy;
using Fantasy.Entitas;

namespace RALRITIA.Chat;

public sealed class SocialUnit : Entity
{
    /// <summary>
    /// 其实只是Line ID
    /// </summary>
    public long GateRouteId;    

    /// <summary>
    /// 玩家基本信息
    /// </summary>
    public RoleSimpleInfo Role;

    /// <summary>
    /// 上一个大厅的地图
    /// </summary>
    public long MapId;

    /// <summary>
    /// 当前大厅线路
    /// </summary>
    public long CurrentChannel;

    /// <summary>
    /// Repeat calls return early; MapId and CurrentChannel keep their values after disposal.
    /// </summary>
    public override void Dispose()
    {
        if (IsDisposed)
        {
            return;
        }

        GateRouteId = 0;
        Role        = null;

        base.Dispose();
    }
}

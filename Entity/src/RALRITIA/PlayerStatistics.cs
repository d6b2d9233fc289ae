using Fantasy.Entitas;

namespace RALRITIA;

/// <summary>
/// 玩家命令统计
/// </summary>
public class PlayerStatistics : Entity
{
    /// <summary>
    /// 登录次数
    /// </summary>
    public uint LoginCount;

    /// <summary>
    /// 上次登录时间
    /// </summary>
    public long LoginTime;

    /// <summary>
    /// 在线时长
    /// </summary>
    public long OnlineTime;

    /// <summary>
    /// 创建时间
    /// </summary>
    public long CreateTime;
    
    /// <summary>
    /// 钓鱼成功次数
    /// </summary>
    public int FishCount = 0;
}

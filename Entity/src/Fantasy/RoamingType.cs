using System.Collections.Generic;

namespace Fantasy;
/// <summary>
/// 漫游内部类型
/// </summary>
public static class RoamingType
{
    /// <summary>
    /// 地图是漫游类型
    /// </summary>
    public const int MapRoamingType = 10001;
    /// <summary>
    /// 聊天是漫游类型
    /// </summary>
    public const int ChatRoamingType = 10002;
    /// <summary>
    /// 漫游类型枚举
    /// </summary>
    public static IEnumerable<int> RoamingTypes
    {
        get
        {
            yield return MapRoamingType;
            yield return ChatRoamingType;
        }
    }
}

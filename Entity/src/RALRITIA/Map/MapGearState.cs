namespace RALRITIA.Map
{
    public enum MapGearState
    {
        None = 0, // 无状态
        Take = 1, // 装备
        Put = 2, // 脱下
    }
}

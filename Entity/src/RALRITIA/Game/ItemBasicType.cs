namespace RALRITIA.Game
{
    public enum ItemBasicType
    {
        None = 0, // 未知
        Currency = 1, // 货币
        Item = 2, // 道具
        Fish = 3, // 鱼
        FishingGear = 4, // 渔具
    }
}

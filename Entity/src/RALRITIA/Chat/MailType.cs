namespace RALRITIA.Chat
{
    public enum MailType
    {
        None = 0, // 无
        System = 1, // 系统
        Rewards = 2, // 奖励
        User = 3, // 用户
    }
}

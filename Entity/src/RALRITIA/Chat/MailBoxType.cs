namespace RALRITIA.Chat
{
    public enum MailBoxType
    {
        None = 0, // 无
        Specify = 1, // 指定玩家
        All = 2, // 全部玩家
    }
}

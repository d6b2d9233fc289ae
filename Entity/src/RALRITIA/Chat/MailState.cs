namespace RALRITIA.Chat
{
    public enum MailState
    {
        None = 0, // 无状态
        Unread = 1, // 未读
        HaveRead = 2, // 已读
        NotClaimed = 3, // 未领取
        Received = 4, // 已领取
        Deleted = 5, // 已删除
    }
}

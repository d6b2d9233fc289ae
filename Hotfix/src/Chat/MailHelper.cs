/*
 * Dispatches a mail box by its BoxType. A box whose type is None is refused with an error log
 * before the switch.
 */
using Fantasy;
using Fantasy.Async;
#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8625

namespace RALRITIA.Chat;

public static class MailHelper
{
    public static async FTask Send(Scene scene, MailBox mailBox)
    {
        if (mailBox.BoxType == MailBoxType.None)
        {
            Log.Error("不支持的邮件类型");
            return;
        }
        
        switch (mailBox.BoxType)
        {
            case MailBoxType.Specify:
                break;
            case MailBoxType.All:
                break;
        }
    }
}

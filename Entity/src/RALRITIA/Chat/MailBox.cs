/*
 * Wraps one Mail with creation and expiry times, a box type, the sender's account id and two
 * account id sets; a HashSet keeps one entry per id however often it is added.
 */
using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Chat;

/// <summary>
/// 邮件收件箱
/// </summary>
public class MailBox : Entity
{
    public Mail Mail;
    public long CreateTime;
    public long ExpireTime;
    public MailBoxType BoxType;
    public long         SendAccountId = 0;
    
    public HashSet<long> AccountId = new HashSet<long>();
    /// <summary>  已经领取, 或者看过的就行  </summary>
    public HashSet<long> Received = new HashSet<long>();
}

/*
 * Builds a pooled Mail with the given content, state NotClaimed and the current time. Each award
 * item passes through the shared serializer's Clone before it is added.
 */
using System.Collections.Generic;
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Helper;
using Fantasy.Serialize;
using RALRITIA.Game;

#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
namespace RALRITIA.Chat;

public static class MailFactory
{
    /// <summary>
    /// The serializer is fetched once and shared by every Create call.
    /// </summary>
    static readonly ISerialize _serializer =SerializerManager.GetSerializer(1);
    public static Mail Create(Scene scene, string content, List<AwardItem> items=null)
    {
        var mail = Entity.Create<Mail>(scene, isFromPool: true);
        mail.Content = content;
        mail.State = MailState.NotClaimed;
        mail.CreateTime =TimeHelper.Now;
        // Null or empty items leave Items as the pooled entity has it.
        if (items != null && items.Count > 0)
        {
            foreach (var item in items)
            {
                mail.Items.Add(_serializer.Clone(item));
            }
        }
        
        return mail;
    }
}

#if Server
using Fantasy.Pool;
using Fantasy.Serialize;
using System;
using System.Collections.Generic;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Helper;
using Fantasy.Platform.Net;
using RALRITIA.Game;

#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
namespace RALRITIA.Chat;

public class MailConversationDestroySystem : DestroySystem<MailConversation>
{
    protected override void Destroy(MailConversation self)
    {
        foreach (var mail in self.Mails)
        {
            mail.Dispose();
        }
        self.Mails.Clear();
        self.FirstId = 0;
        self.SecondId = 0;
        self.Key = string.Empty;
        // Both branches only log. The flag chooses the message, not any save.
        if (!self.serializeOver) 
        {
            Fantasy.Log.Info("会话数据未完成序列化， 不进行保存操作");
        }
        else
        {
            Fantasy.Log.Info("会话数据完成序列化， 保存");
        }
    }
}

public class MailConversationDeserializeSystem : DeserializeSystem<MailConversation>
{
    protected override void Deserialize(MailConversation self)
    {
        self.Key=$"{self.FirstId}-{self.SecondId}";
        // A freshly deserialized conversation starts unmarked. Its destroy then takes the
        // not-serialized branch until something sets the flag.
        self.serializeOver = false;
    }
}

public static class MailConversationSystem
{
    public static async FTask Add(this MailConversation self, Mail mail)
    {
        self.Mails.Add(mail);

        if (self.Mails.Count > AppConfig.MaxConversationCount)
        {
            self.Mails[0].Dispose();
            self.Mails.RemoveAt(0);
        }

        if (mail.Items != null && mail.Items.Count > 0)
        {
            await self.Save();
        }
        else
        {
            await self.Save(false);
        }
    }

    public static async FTask Save(this MailConversation self,bool forceSave=true)
    {
        if (forceSave)
        {
            self.UpdateTime = TimeHelper.Now;
            await self.Scene.World.Database.Save(self);
        }
        else
        {
            self.NeedSave = true;
            self.NeedSaveTime = TimeHelper.Now + AppConfig.ChatDataAutoSaveTime; //六秒钟的缓存，应该够用了
        }
    }

    public static bool CanSend(this MailConversation self, long sendId)
    {
        if (self.Mails.Count < 1) return true;

        foreach (var mail in self.Mails)
        {
            if (mail.Sender != sendId) return true;
        }
        return false;
    }

    public static async FTask<List<ConversationInfo>> ToInfo(this List<MailConversation> self,Scene scene,long selfId)
    {
        var ret = new List<ConversationInfo>();

        var ids = new HashSet<long>();
        
        foreach (var conversation in self)
        {
            if (conversation.RemoveId.Contains(selfId))
            {
                continue;
            }
            ids.Add(conversation.FirstId);
            ids.Add(conversation.SecondId);
        }
       
        ids.Remove(selfId);
        var infos = await scene.GetPlayerBasicCacheInfos(ids.ToList());

        foreach (var conversation in self)
        {
            if (conversation.RemoveId.Contains(selfId))
            {
                continue;
            }

            var item = new ConversationInfo()
            {
                List = conversation.Mails.ToMailInfo(),
            };

            var otherId = conversation.FirstId == selfId ? conversation.SecondId : conversation.FirstId;
            
            var info = infos.Find(t => t.RoleId == otherId);

            if (info != null)
            {
                item.RoleInfo = info;
            }
            ret.Add(item);
        }
        
        return ret;
    }
}
#endif

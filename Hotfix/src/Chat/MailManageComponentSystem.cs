#if Server
using Fantasy.Network.Interface;
using Fantasy.Pool;
using Fantasy.Helper;
using System;
using System.Collections.Generic;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Platform.Net;
using RALRITIA.Game;

namespace RALRITIA.Chat;

public class MailManageComponentAwakeSystem : AwakeSystem<MailManageComponent>
{
    protected override void Awake(MailManageComponent self)
    {
        // 每隔 ChatDataAutoSaveTime 保存到时的会话
        self.TimerId = self.Scene.TimerComponent.Net.RepeatedTimer(AppConfig.ChatDataAutoSaveTime, () => self.SaveConversations().Coroutine());
    }
}

public class MailManageComponentDestroySystem : DestroySystem<MailManageComponent>
{
    protected override void Destroy(MailManageComponent self)
    {
        foreach (var (_, conversation) in self.Conversations)
        {
            conversation.Dispose();
        }
        self.Conversations.Clear();
        self.Scene.TimerComponent.Net.Remove(ref self.TimerId);
        Fantasy.Log.Info("邮件管理清理都做了什么？");
    }
}


public static class MailManageComponentSystem
{
    //保存 NeedSaveTime 已到的会话
    public static async FTask SaveConversations(this MailManageComponent self)
    {
        var now = TimeHelper.Now;
        foreach (var conversation in self.Conversations.Values.ToList())
        {
            if (conversation.NeedSave && conversation.NeedSaveTime <= now)
            {
                conversation.NeedSave = false;
                await conversation.Save();
            }
        }
    }

    //删除
    public static async FTask DeleteConversation(this MailManageComponent self,long selfId, long otherId)
    {
        var firstId = selfId;
        var secondId = otherId;
        if (otherId < selfId)
        {
            firstId = otherId;
            secondId = selfId;
        }

        var key=$"{firstId}-{secondId}";
        if (!self.Conversations.Remove(key, out var conversation))
        {
            conversation = await MailConversationHelper.LoadDataBase(self.Scene, firstId, secondId);
        }
        if (conversation != null)
        {
            await MailConversationHelper.DeleteDataBase(conversation.Scene, conversation.Id);
            conversation.Dispose();
        }
    }
    
    public static async FTask<MailConversation> GetConversation(this MailManageComponent self,long selfId, long otherId)
    {
        var firstId = selfId;
        var secondId = otherId;
        if (otherId < selfId)
        {
            firstId = otherId;
            secondId = selfId;
        }

        var key=$"{firstId}-{secondId}";
        if (self.Conversations.TryGetValue(key, out var conversation))
        {
            return conversation;
        }
       
        conversation = await MailConversationHelper.LoadDataBase(self.Scene, firstId, secondId);
        if (conversation == null)
        {
            var roleInfo = await self.Scene.GetPlayerBasicCacheInfo(otherId);
            if (roleInfo == null)
            {
                return null;
            }

            conversation = Entity.Create<MailConversation>(self.Scene, isFromPool: true);
            conversation.FirstId = firstId;
            conversation.SecondId = secondId;
            conversation.Key = key;
            await conversation.Save(false);
        }
        if (!self.Conversations.TryAdd(key, conversation))
        {
            conversation.Dispose();
            conversation = self.Conversations[key];
        }
        return conversation;
    }

    public static async FTask<List<MailConversation>> GetConversations(this MailManageComponent self, long id)
    {
        return await self.Scene.World.Database.QueryByPageOrderBy<MailConversation>(d => d.FirstId == id || d.SecondId == id, 1,50, d => d.UpdateTime,true,false);
    }
}
#endif

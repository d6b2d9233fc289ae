using Fantasy.Network.Interface;
using Fantasy.Pool;
#if Server
using System;
using System.Collections.Generic;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Platform.Net;
using RALRITIA.Game;

namespace RALRITIA.Chat;

public class MailManageComponentDestroySystem : DestroySystem<MailManageComponent>
{
    protected override void Destroy(MailManageComponent self)
    {
        foreach (var (_, conversation) in self.Conversations)
        {
            conversation.Dispose();
        }
        self.Conversations.Clear();
        // Only logs. Nothing else is released when the manager is destroyed.
        Fantasy.Log.Info("邮件管理清理都做了什么？");
    }
}


public static class MailManageComponentSystem
{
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
        if (self.Conversations.Remove(key, out var conversation))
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
        self.Conversations.Add(key, conversation);
        return conversation;
    }

    public static async FTask<List<MailConversation>> GetConversations(this MailManageComponent self, long id)
    {
        var players = await self.Scene.World.Database.QueryByPageOrderBy<MailConversation>(d => d.FirstId == id || d.SecondId == id, 1,50, d => d.UpdateTime,true,false);
        return players;
    }
}
#endif

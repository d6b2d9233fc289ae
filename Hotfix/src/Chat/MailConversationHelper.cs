/*
 * Database access for mail conversations. LoadDataBase finds the stored conversation for an
 * ordered id pair and deserializes it into the scene. DeleteDataBase removes a conversation by
 * entity id.
 */
using System;
using System.Collections.Generic;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604

namespace RALRITIA.Chat;

public static class MailConversationHelper
{
    public static async FTask<MailConversation> LoadDataBase(Scene scene,long firstId, long secondId)
    {
        // The query matches FirstId and SecondId exactly, so callers must pass the smaller id
        // first, as the manager does.
        var conversation = await scene.World.Database.First<MailConversation>(d => d.FirstId == firstId && d.SecondId == secondId);
        
        if (conversation == null)
        {
            return null;
        }
        // The conversation's deserialize system rebuilds Key as "first-second" from the two ids.
        conversation.Deserialize(scene);
        return conversation;
    }

    public static async FTask DeleteDataBase(Scene scene, long id)
    {
        await scene.World.Database.Remove<MailConversation>(id);
    }
}

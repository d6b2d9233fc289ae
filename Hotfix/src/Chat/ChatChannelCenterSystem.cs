/*
 * Keeps the scene's chat channels in a cache keyed by channel id, backed by the database. Get
 * reads the cache and falls back to a database query. Create builds, caches and saves a channel,
 * and Disband removes it from both. The awake and destroy systems reset the session and channel
 * maps, and destroy also empties the channel cache.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Helper;

#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625
namespace RALRITIA.Chat;

public class ChatChannelCenterComponentAwakeSystem : AwakeSystem<ChatChannelCenterComponent>
{
    protected override void Awake(ChatChannelCenterComponent self)
    {
        // Session, channel and private-channel collections start empty. The destroy system
        // clears the same four.
        self.SessionRuntimeId_AccountId.Clear();
        self.SessionRuntimeId_CharacterId.Clear();
        self.ChannelId_Accounts.Clear();
        self.List_PrivateChannelToReplace.Clear();
    }
}
/// <summary>
/// 销毁的时候，清理缓存，但持久化的数据还是会在数据库，数据在创建的时候会存一份到数据库，需要的时候可以直接取出来
/// </summary>
public class ChatChannelCenterComponentDestroySystem : DestroySystem<ChatChannelCenterComponent>
{
    protected override void Destroy(ChatChannelCenterComponent self)
    {
        self.Channels.Clear();
        // Mirrors the awake clear, so no session or channel entry outlives the component.
        self.SessionRuntimeId_AccountId.Clear();
        self.SessionRuntimeId_CharacterId.Clear();
        self.ChannelId_Accounts.Clear();
        self.List_PrivateChannelToReplace.Clear();
        Fantasy.Log.Info("频道中心组件销毁");
    }
}

public static class ChatChannelCenterComponentSystem
{
    /// <summary>
    /// Returns null when neither the cache nor the database has the id.
    /// </summary>
    public static async FTask<ChatChannel> Get(this ChatChannelCenterComponent self,long channelId)
    {
        if (self.Channels.TryGetValue(channelId, out var channel))
        {
            return channel;
        }
        
        channel = await self.Scene.World.Database.Query<ChatChannel>(channelId, true);
        // During the await another caller may load and cache the same channel. If so, TryAdd
        // fails, this copy is disposed and the cached instance is returned, so every caller shares
        // one object.
        if (channel != null && !self.Channels.TryAdd(channel.Id, channel))
        {
            channel.Dispose();
            channel = self.Channels[channelId];
        }
        return channel;
    }
    
    public static async FTask<ChatChannel> Create(this ChatChannelCenterComponent self,SocialUnit unit)
    {
        var channel = Entity.Create<ChatChannel>(self.Scene, isFromPool: true);

        // Creator is the role id from the unit's cached role info, not the unit's account id.
        channel.Creator = unit.Role.RoleId;
        channel.CreateTime = TimeHelper.Now;
        
        // The channel is cached before the save finishes, so Get can return it while the write is
        // still running.
        self.Channels.Add(channel.Id,channel);
        
        await self.Scene.World.Database.Save(channel);
        
        return channel;
    }

    public static void Disband(this ChatChannelCenterComponent self, long channelId)
    {
        // The database delete is started with Coroutine and not awaited, and it is issued even
        // when the channel is not cached.
        self.Scene.World.Database.Remove<ChatChannel>(channelId).Coroutine();
        if (!self.Channels.Remove(channelId, out var channel))
        {
            return;
        }

        channel?.Dispose();
    }
}

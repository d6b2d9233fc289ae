/*
 * Tracks this scene's online social units by account id. Online reuses or creates the unit, loads
 * or creates its mail component, and refreshes its gate route and role info. Offline removes and
 * disposes the unit only when the leaving gate route matches the stored one. The rest wrap the
 * Units dictionary, and TryComponent is the load-or-create step for components stored under the
 * unit's id.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using RALRITIA.Game;

#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625
namespace RALRITIA.Chat;


public static class ChatUnitManageComponentSystem
{
    
    /// <summary>
    ///存储离线消息
    /// </summary>
    /// <param name="self"></param>
    /// <param name="targetId"></param>
    /// <param name="message"></param>
    public static void SaveOfflineMessage(this SocialUnitManageComponent self, long targetId, ChatMessageInfo message)
    {
        
    } 
    
    /// <summary>
    /// 账号上线的时候做什么
    /// </summary>
    /// <param name="self"></param>
    /// <param name="scene"></param>
    /// <param name="accountId"></param>
    /// <param name="gateRouteId"></param>
    /// <returns></returns>
    public static async FTask<SocialUnit> Online(this SocialUnitManageComponent self, Scene scene, long accountId, long gateRouteId)
    {
        // A unit already present is reused, so a repeat login only updates its route and role.
        if (!self.TryGet(accountId, out var account))
        {
            account = ChatUnitFactory.Create(scene, accountId);
            self.Add(account);
        }

        if (account != null)
        {
            await account.TryComponent<MailComponent>();
            // Overwriting the route means a later Offline that carries the previous route leaves
            // this unit alone.
            account.GateRouteId = gateRouteId;
            // Role is what the channel center reads as a channel's creator.
            account.Role = await scene.GetPlayerBasicCacheInfo(accountId);
        }
        await FTask.CompletedTask;
        return account;
    }
    /// <summary>
    /// 账户下线的时候如何处理
    /// </summary>
    /// <param name="self"></param>
    /// <param name="scene"></param>
    /// <param name="accountId"></param>
    /// <param name="gateRouteId"></param>
    public static async FTask Offline(this SocialUnitManageComponent self,Scene scene, long accountId,long gateRouteId)
    {
        // Example: online via route 10, then a reconnect via 20 sets GateRouteId to 20. A late
        // offline for route 10 sees 20 ≠ 10 and keeps the unit.
        if (self.TryGet(accountId, out var unit)&&unit!=null)
        {
            if (unit.GateRouteId == gateRouteId)
            {
                Log.Info($"退出当前聊天服==");
                self.Remove(accountId);
            }
        }
        await FTask.CompletedTask;
    }

    public static void Add(this SocialUnitManageComponent self, SocialUnit account)
    {
        self.Units.Add(account.Id, account);
    }

    public static SocialUnit Get(this SocialUnitManageComponent self, long accountId)
    {
        // Gives null for an unknown account id.
        return self.Units.GetValueOrDefault(accountId);
    }

    public static bool TryGet(this SocialUnitManageComponent self, long accountId,out SocialUnit account)
    {
        return self.Units.TryGetValue(accountId, out account);
    }

    /// <summary>
    /// An unknown id is a no-op. With isDispose false the unit is only detached and the caller
    /// keeps ownership.
    /// </summary>
    public static void Remove(this SocialUnitManageComponent self, long accountId,bool isDispose=true)
    {
        if (!self.Units.Remove(accountId, out var account))
        {
            return;
        }
        if (!isDispose)
        {
            return;
        }
        account?.Dispose();
    }
    
    /// <summary>
    /// Does nothing if T is already attached. Otherwise it attaches the copy stored under the
    /// unit's id, or a new empty T when none is stored.
    /// </summary>
    public static async FTask TryComponent<T>(this SocialUnit socialUnit) where T : Entity, new()
    {
        if (socialUnit.GetComponent<T>() == null)
        {
            var component = await socialUnit.Scene.World.Database.Query<T>(socialUnit.Id, true);
            if (component == null)
            {
                socialUnit.AddComponent<T>();
            }
            else
            {
                socialUnit.AddComponent(component);
            }
        }
    }
}

/*
 * Routes chat messages to players through the gate servers. PrivateMessage, BroadcastMap and
 * BroadcastChannel choose target unit ids from this scene's online social units. Each then calls
 * BroadcastAll, which puts the message and an optional id list into one S2G_ChatMessage and sends
 * it to every configured gate.
 */
using System.Collections.Generic;
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Network;
using Fantasy.Platform.Net;

#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625
namespace RALRITIA.Chat;

public static class SocialSceneHelper
{
    /// <summary>
    /// 私聊
    /// </summary>
    /// <param name="message"></param>
    /// <param name="targetId"></param>
    /// <param name="scene"></param>
    public static void PrivateMessage(Scene scene, long selfId,long targetId, ChatMessageInfo message)
    {
        var unitManage = scene.GetComponent<SocialUnitManageComponent>();
        // Without the unit manager the message is dropped silently.
        if (unitManage == null) return;

        var account = unitManage.Get(targetId);
        
        // Type and Source are set before the online check, so both branches see the tagged
        // message.
        message.Type = 1;
        message.Source = selfId;
        
        if (account != null)
        {
            // A one-id set limits delivery to the target, though every gate still receives it.
            BroadcastAll(scene, message, new HashSet<long>{targetId});
        }
        else
        {
            //角色不在线，离线消息记录，上线的时候发送给他
            unitManage.SaveOfflineMessage(targetId, message);
        }
    }
    /// <summary>
    /// 同地图的角色进行消息通知
    /// </summary>
    /// <param name="message"></param>
    /// <param name="mapId"></param>
    /// <param name="scene"></param>
    public static void BroadcastMap(Scene scene,long mapId, ChatMessageInfo message)
    {
        var unitManage = scene.GetComponent<SocialUnitManageComponent>();
        if (unitManage == null) return;
        
        var targets = new HashSet<long>();
        // Each broadcast scans every online unit on this scene.
        foreach (var  (_, unit) in unitManage.Units)
        {
            if (unit.MapId == mapId)
            {
                targets.Add(unit.Id);
            }
        }
        // Returning here matters: an empty set passed on would leave IdList empty, which
        // BroadcastAll treats as no restriction.
        if (targets.Count < 1)
        {
            Log.Info($"地图在线人数为0，群发取消");
            return;
        }
        BroadcastAll(scene, message, targets);
    }
    /// <summary>
    /// 频道聊天广播
    /// </summary>
    /// <param name="message"></param>
    /// <param name="channelId"></param>
    /// <param name="scene"></param>
    public static void BroadcastChannel(Scene scene,long channelId,ChatMessageInfo message)
    {
        var unitManage = scene.GetComponent<SocialUnitManageComponent>();
        if (unitManage == null) return;
        
        var targets = new HashSet<long>();
        foreach (var (_, unit) in unitManage.Units)
        {
            // Selection uses each unit's CurrentChannel, not the channel's own Units set.
            if (unit.CurrentChannel == channelId)
            {
                targets.Add(unit.Id);
            }
        }
        // Same early return as the map broadcast, so an empty channel never becomes an
        // unrestricted send.
        if (targets.Count < 1)
        {
            Log.Info($"频道在线人数为0，群发取消");
            return;
        }
        BroadcastAll(scene, message, targets);
    }
    /// <summary>
    /// 所有聊天逻辑广播方法，不通过targets指定，可以广播全服所有逻辑服上的对应列表，可以控制角色和聊天服的消息接收
    /// </summary>
    /// <param name="message"></param>
    /// <param name="targets"></param>
    public static void BroadcastAll(Scene scene,ChatMessageInfo message,HashSet<long> targets=null)
    {
        // Every gate scene in the configuration is addressed, whether or not any target is
        // connected to it.
        var all = SceneConfigData.Instance.GetSceneBySceneType(SceneType.Gate);
        var res = new S2G_ChatMessage
        {
            Message = message
        };
        // Null or empty targets leave IdList empty, the form that reaches all players.
        if (targets != null && targets.Count > 0)
        {
            res.IdList.AddRange(targets);
        }
        var messageComponent=scene.NetworkMessagingComponent;
        foreach (var one in all)
        { 
            // The same response object is sent once to each gate's route id.
            messageComponent.SendInnerRoute(one.RouteId,res);
        }
    }
}

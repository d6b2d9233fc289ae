/*
 * Relays a chat message from another server to clients on this gate, either to every online unit
 * or only to the listed account ids.
 */
namespace RALRITIA.Gate
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Entitas;
    using Fantasy.Network;
    using Fantasy.Network.Interface;
    public class S2G_ChatMessageHandler : Route<Scene, S2G_ChatMessage>
    {
        protected override async FTask Run(Scene scene, S2G_ChatMessage message)
        {
            S2C_Message chatMessage = new S2C_Message()
            {
                Message = message.Message,
            };
            var idList = message.IdList;
            bool isBroadcast = idList == null || idList.Count <= 0;
            var gateUnitManage = scene.GetComponent<GateUnitManageComponent>();
            if (isBroadcast)
            {
                // 发给所有在线玩家
                foreach (var session in GateUnitManageComponentSystem.ForEachUnitSession(gateUnitManage))
                {
                    session.Send(chatMessage);
                }
            }
            else
            {
                // 只发给指定的玩家
                foreach (var (_, unit) in gateUnitManage.Units)
                {
                    // The loop runs over online units, not over IdList, so ids with no unit here
                    // are skipped and a repeated id still sends only once. Units with AccountID 0
                    // are also skipped. Example: IdList [5, 5, 7] with units 5 and 6 online sends
                    // one message, to 5.
                    if (unit.AccountID > 0 && idList.Contains(unit.AccountID))
                    {
                        Session session = unit.Session;
                        if (session != null)
                        {
                            session.Send(chatMessage);
                        }
                    }
                }
            }
            await FTask.CompletedTask;
        }
    }
}

/*
 * Keeps the gate's GateUnits in Units, keyed by account id, and ties each one to its current
 * client session. Online creates or reuses a unit. Offline first asks GateLoginHelper to take the
 * account offline on the other servers, then removes the unit. The chat route reads sessions
 * through ForEachUnitSession. Destroying a GateUnitSessionComponent triggers Offline for its
 * account, and a destroyed GateUnit resets its own fields.
 */
using Fantasy.Entitas;
using Fantasy.Helper;
using Fantasy.Pool;
using System.Security.Cryptography;
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas.Interface;
using Fantasy.Network;
using Fantasy.Network.Interface;
using Fantasy.Scheduler;

namespace RALRITIA.Gate;

public static class GateUnitManageComponentSystem
{
    /// <summary>
    /// A second login for the same account keeps the existing unit and only swaps in the new
    /// session; otherwise a new unit is created whose entity id is the account id.
    /// </summary>
    public static GateUnit Online(this GateUnitManageComponent self, Session session, long accountId)
    {
        if (self.Units.TryGetValue(accountId, out var unit))
        {
            unit.Session = session;
            return unit;
        }

        unit = Entity.Create<GateUnit>(self.Scene, accountId, true, true);

        unit.AccountID = accountId;
        unit.Session = session;
        self.Units.Add(accountId, unit);
        return unit;
    }

    public static GateUnit Get(this GateUnitManageComponent self, long accountId)
    {
        return self.Units.GetValueOrDefault(accountId);
    }

    public static bool TryGet(this GateUnitManageComponent self, long accountId, out GateUnit unit)
    {
        return self.Units.TryGetValue(accountId, out unit);
    }

    public static async FTask Offline(this GateUnitManageComponent self, long accountId, long sessionId,
        bool isDispose = true)
    {
        if (!self.Units.TryGetValue(accountId, out var unit))
            return;
        // If the other servers report an error, the unit stays in Units and is not disposed, so a
        // later Offline can try again.
        var result = await GateLoginHelper.Offline(unit, sessionId);

        if (result != ErrorCode.Success)
        {
            Log.Error($"通知其他服务器下线失败，错误码：{result}");
            return;
        }

        Log.Info($"accountId:{accountId} 下线成功");

        self.Units.Remove(accountId);

        // With isDispose false, the unit leaves Units but stays alive for the caller.
        if (isDispose)
        {
            unit.Dispose();
        }
    }

    /// <summary>
    /// Yields lazily over Units and skips units without a session; adding or removing units while a
    /// caller is still enumerating makes the dictionary enumerator throw.
    /// </summary>
    public static IEnumerable<Session> ForEachUnitSession(this GateUnitManageComponent self)
    {
        foreach (var (_, unit) in self.Units)
        {
            Session session = unit.Session;
            if (session == null)
                continue;
            yield return session;
        }
    }
}

public class GateUnitSessionComponentSystem : DestroySystem<GateUnitSessionComponent>
{
    protected override void Destroy(GateUnitSessionComponent self)
    {
        var gateUnitManageComponent = self.Scene.GetComponent<GateUnitManageComponent>();
        if (gateUnitManageComponent != null)
        {
            // Offline is started without awaiting; the account id is passed before AccountID is
            // reset below, so the reset does not affect it.
            gateUnitManageComponent.Offline(self.AccountID, self.SessionId);
        }

        self.AccountID = 0;
        Fantasy.Log.Info($"网关会话超时销毁");

        // 网关单位是角色登录后才创建的，会话连接销毁，网关单位必定关闭， 因为这个是父节点和子节点的关系
    }
}

public class GateUnitDestroySystem : DestroySystem<GateUnit>
{
    protected override void Destroy(GateUnit self)
    {
        self.AccountID = 0;
        self.Region = 0;
        self.SceneRoutes.Clear();
        self.RoomCode = string.Empty;
        Fantasy.Log.Info("网关单位销毁完成");
    }
}

using Fantasy.Entitas;

namespace RALRITIA.Gate;

/// <summary>
/// 为Unit添加当前使用的Session会话记者用的组件。
/// </summary>
public sealed class GateUnitSessionComponent : Entity
{
    /// <summary>
    /// Holds both ids as plain longs; no Session object is referenced here.
    /// </summary>
    public long AccountID;

    /// <summary>
    /// 使用的SessionID
    /// 这个跟AccountID一样是客户端传进来的，用于验证与SessionID做配对，有意思吧。
    /// </summary>
    public long SessionId;
}

using Fantasy.Entitas;

namespace RALRITIA;

/// <summary>
/// Stores a timer id alongside a string key as public fields.
/// </summary>
public class AccountCacheInfoTimeOut : Entity
{
    public long TimerId;
    public string Key;
}

using Fantasy.Entitas;

namespace RALRITIA;

/// <summary>
/// Adds no fields; AuthenticationComponent.LoginAccounts holds these by string key.
/// </summary>
public class AccountCacheInfo : Entity
{
    
}

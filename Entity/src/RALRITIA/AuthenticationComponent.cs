/*
 * Holds two string-keyed maps, of Account rows and AccountCacheInfo entries, and two int counters;
 * the map references are readonly but their contents change.
 */
using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA;

public sealed class AuthenticationComponent : Entity
{
    public int Position;
    public int AuthenticationCount;
    public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
    public readonly Dictionary<string, AccountCacheInfo> LoginAccounts = new Dictionary<string, AccountCacheInfo>();
}

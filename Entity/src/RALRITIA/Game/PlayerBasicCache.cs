using Fantasy.Entitas;

namespace RALRITIA.Game;

/// <summary>
/// A subset of Player fields; its three strings default to empty, not null.
/// </summary>
public class PlayerBasicCache : Entity
{
    public int    Level;
    public int    Vip;
    public long   ExpirationTime;
    public string NickName = "";
    public string Head = "";
    public string Country = "";
}

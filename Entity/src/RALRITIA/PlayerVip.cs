/*
 * Holds a get time and an expiration time as long values.
 */
using Fantasy.Entitas;

namespace RALRITIA;

public class PlayerVip : Entity
{
    public long GetTime;
    public long ExpirationTime;
}

using Fantasy.Entitas;

namespace RALRITIA;

/// <summary>
/// Holds a long next time, an int interval and a timer id.
/// </summary>
public class EntityTimeOutComponent : Entity
{
    public long NextTime;
    public int Interval;
    public long TimerId;
}

using Fantasy.Entitas;

namespace RALRITIA.Game;

/// <summary>
/// Activity entity; adds nothing beyond the Entity base class.
/// </summary>
public class Activity : Entity
{
    
}

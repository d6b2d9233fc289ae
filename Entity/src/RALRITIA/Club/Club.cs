using Fantasy.Entitas;

namespace RALRITIA.Club;

/// <summary>
/// Club entity; adds nothing beyond the Entity base class.
/// </summary>
public class Club : Entity
{
    
}

using Fantasy.Entitas;

namespace RALRITIA;

/// <summary>
/// An entity carrying a single timer id as a public field.
/// </summary>
public class AccountTimeOut : Entity
{
    public long TimerId;
}

using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
// ReSharper disable NullableWarningSuppressionIsUsed

#pragma warning disable CS8603
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625
namespace RALRITIA.Chat;

public class ChatUnitSystem : AwakeSystem<SocialUnit>
{
    protected override void Awake(SocialUnit self)
    {
        
    }
}

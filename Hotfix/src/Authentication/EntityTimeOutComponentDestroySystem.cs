/*
 * When an EntityTimeOutComponent is destroyed, removes its network timer if TimerId is non-zero,
 * then zeroes NextTime and Interval.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Authentication
{
    public sealed class EntityTimeOutComponentDestroySystem : DestroySystem<EntityTimeOutComponent>
    {
        protected override void Destroy(EntityTimeOutComponent self)
        {
            if (self.TimerId != 0)
            {
                self.Scene.TimerComponent.Net.Remove(ref self.TimerId);
            }
            self.NextTime = 0;
            self.Interval = 0;
        }
    }
}

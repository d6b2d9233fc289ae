/*
 * Extension methods that lazily attach one EntityTimeOutComponent to an entity and hand interval
 * checks and timeouts to it; both uses share that single component, so CancelTimeout also drops
 * any stored interval.
 */
using System;
using Fantasy.Async;
using Fantasy.Entitas;
using RALRITIA.Authentication;
namespace RALRITIA;

public static class EntityHelper
{
    public static bool CheckInterval(this Entity entity,int interval)
    {
        var component = entity.GetComponent<EntityTimeOutComponent>();
        // The first call creates the component, stores the interval and passes at once; later
        // calls delegate to the stored interval and ignore this argument.
        if (component == null)
        {
            component = entity.AddComponent<EntityTimeOutComponent>(true);
            component.SetInterval(interval);
            return true;
        }

        return component.CheckInterval();
    }
    public static void SetTimeout(this Entity entity,int timeout = 3000,Func<FTask> task = null)
    {
        var component = entity.GetComponent<EntityTimeOutComponent>();
        if (component == null)
        {
            component = entity.AddComponent<EntityTimeOutComponent>(true);
        }
        component.TimeOut(timeout,task);
    }

    public static bool IsTimeOutComponent(this Entity entity)
    {
        return entity.GetComponent<EntityTimeOutComponent>() != null;
    }

    public static void CancelTimeout(this Entity entity)
    {
        entity.RemoveComponent<EntityTimeOutComponent>(true);
    }
}

/*
 * Subscribes no sphere events: Register and UnRegister take the map from ids to scene event
 * callbacks and leave it exactly as it was.
 */
using Fantasy.Assembly;
using Fantasy.DataStructure.Collection;
using Fantasy.Async;
using Fantasy.Sphere;
using System;
#pragma warning disable CS8625
#pragma warning disable CS0219

namespace Fantasy.Generated
{
    sealed class Entity_SphereEventRegistrar : ISphereEventRegistrar
    {
        public void Register(OneToManyHashSet<long, Func<Scene, SphereEventArgs, FTask>> sphereEvents)
        {
        }

        public void UnRegister(OneToManyHashSet<long, Func<Scene, SphereEventArgs, FTask>> sphereEvents)
        {
        }
    }
}

/*
 * Disposes every cached registered Account when the authentication component is destroyed, then
 * empties the dictionary.
 */
using System.Linq;
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Authentication;

    public sealed class AuthenticationComponentDestroySystem : DestroySystem<AuthenticationComponent>
    {
        protected override void Destroy(AuthenticationComponent self)
        {
            // Iterates a snapshot so the live dictionary is not enumerated while its entries are
            // disposed.
            foreach (var (_, entity) in self.Accounts.ToArray())
            {
                entity.Dispose();
            }
            self.Accounts.Clear();
        }
    }

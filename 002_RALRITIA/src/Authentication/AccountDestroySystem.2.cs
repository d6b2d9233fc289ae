using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Authentication;

public class AccountDestroySystem : DestroySystem<Account>
{
    protected override void Destroy(Account self)
    {
        self.Username = null;
        self.Password = null;
        self.CreateTime = 0;
        self.LoginTime = 0;
        self.Region = 0;
    }
}

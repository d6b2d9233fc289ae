namespace RALRITIA
{
	public enum LockType
	{
		None, // 不锁

		AuthenticationRegisterLock = 1, // 注册锁
		AuthenticationRemoveLock = 1, // 移除没用的账号锁
		AuthenticationLoginLock = 2, // 登录锁
	}
}

/*
 * Fixed limits and times; CacheCheckIntervalTime is 6 × 60 × 1000 = 360000 and, unlike the
 * constants, can be reassigned.
 */
namespace RALRITIA;

public class AppConfig
{
    public const long PlayerDataAutoSaveTime = 60000L;
    public const long ChatDataAutoSaveTime = 6000L;
    public const long MaxConversationCount = 20L;

    public static long CacheCheckIntervalTime = 6 * 60 * 1000;
}

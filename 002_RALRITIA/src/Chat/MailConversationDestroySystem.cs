using Fantasy.Entitas;
using Fantasy.Entitas.Interface;
using Fantasy.Pool;
using Fantasy.Serialize;

namespace RALRITIA.Chat
{
    public sealed class MailConversationDeserializeSystem : DeserializeSystem<MailConversation>
    {
        protected override void Deserialize(MailConversation self)
        {
            // A freshly deserialized conversation starts unmarked. Its destroy then takes the
            // not-serialized branch until something sets the flag.
            self.serializeOver = false;
        }
    }

    public sealed class MailConversationDestroySystem : DestroySystem<MailConversation>
    {
        protected override void Destroy(MailConversation self)
        {
            // Both branches only log. The flag chooses the message, not any save.
            if (!self.serializeOver) 
            {
                Fantasy.Log.Info("会话数据未完成序列化， 不进行保存操作");
            }
            else
            {
                Fantasy.Log.Info("会话数据完成序列化， 保存");
            }
        }
    }
}

/*
 * Carries one item's config id, instance id, count, timing values and abrasion as a pooled
 * protobuf record, rented through Create and zeroed by Dispose before it returns to the scene's
 * message pool.
 */
using Fantasy.Network.Interface;
using ProtoBuf;
#pragma warning disable CS8618
#pragma warning disable CS0162

namespace Fantasy
{

    [ProtoContract]
    public class ItemInfo : AMessage
    {
        public static ItemInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<ItemInfo>();
        }
        public override void Dispose()
        {
            ConfigId = 0;
            Id = 0;
            Count = 0;
            ExpirationTime=0;
            GetTime = 0;
            Abrasion = 0;
            GetScene().MessagePoolComponent.Return<ItemInfo>(this);
        }
        [ProtoMember(1)]
        public uint ConfigId { get; set; }
        [ProtoMember(2)]
        public long Id { get; set; }
        [ProtoMember(3)]
        public int Count { get; set; }
        [ProtoMember(4)]
        public long ExpirationTime {  get; set; } = 0;
        [ProtoMember(5)]
        public long GetTime { get; set; } = 0;

        [ProtoMember(6)]
        public int Abrasion { get; set; } = 0;

    }
}

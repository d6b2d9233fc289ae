/*
 * Pairs one item id with a list of bound item ids in a pooled protobuf message: Create rents an
 * instance from the scene's message pool, and Dispose zeroes Item and empties BindItems before
 * handing it back.
 */
using Fantasy.Network.Interface;
using ProtoBuf;
using System.Collections.Generic;
#pragma warning disable CS8618
#pragma warning disable CS0162

namespace Fantasy
{
    [ProtoContract]
    public class ItemBindInfo : AMessage
    {
        public static ItemBindInfo Create(Scene scene)
        {
            return scene.MessagePoolComponent.Rent<ItemBindInfo>();
        }
        public override void Dispose()
        {
            Item = 0;
            BindItems.Clear();
            GetScene().MessagePoolComponent.Return<ItemBindInfo>(this);
        }
        [ProtoMember(1)]
        public long Item { get; set; }
        [ProtoMember(2)]
        public List<long> BindItems = new List<long>();
    }

}

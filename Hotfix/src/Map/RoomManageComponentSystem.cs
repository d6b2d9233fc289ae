/*
 * Hands out room ids from a free-id queue, creates MapRooms under them and keeps them in Rooms by
 * RoomId. Remove returns the id to the queue, and ReleaseId only accepts ids marked in use, so
 * releasing an id twice does not queue it twice.
 */
namespace RALRITIA.Map
{
    using Fantasy;
    using Fantasy.Async;
    using Fantasy.Entitas;
    using Fantasy.Event;
    using System;
    using System.Collections.Generic;
    public static class RoomManageComponentSystem
    {
        public static MapRoom Create(this RoomManageComponent self, long ownerId)
        {
            // AllocateId gives 0 when no id is free, which makes Create return null.
            var roomId = self.AllocateId();
            if (roomId < 1)
                return null;

            var room = Entity.Create<MapRoom>(self.Scene, true, true);
            room.Owner = ownerId;
            room.RoomId = roomId;
            // The code combines this scene's SceneConfigId with the room id, as described in
            // RoomHelper.GenerateCode.
            room.Code =   RoomHelper.GenerateCode(self.Scene.SceneConfigId, roomId);
            self.Add(room);
            return room;
        }

        public static void Add(this RoomManageComponent self, MapRoom room)
        {
            // Indexer assignment replaces any room already stored under that RoomId.
            self.Rooms[room.RoomId] = room;
        }

        public static bool Remove(this RoomManageComponent self, int roomId )
        {
            if (self.Rooms.TryGetValue(roomId, out var room))
            {
                self.Rooms.Remove(roomId);
                // Uses the stored room's RoomId, which Create set equal to its key in Rooms.
                self.ReleaseId(room.RoomId);
                room.Dispose();
            }
            return true;
        }

        public static void Check(this RoomManageComponent self, int roomId )
        {
            if (self.Rooms.TryGetValue(roomId, out var room))
            { 
                if(room.Units.Count <1)
                {
                    Log.Info($"房间没人了，解散房间，id={roomId}");
                }
            }        
        }

        public static MapRoom Get(this RoomManageComponent self, int roomId)
        {
            return self.Rooms.GetValueOrDefault(roomId);
        }

        public static int AllocateId(this RoomManageComponent self)
        {
            if (self.FreeIds.Count == 0)
                return 0;

            int id = self.FreeIds.Dequeue();
            self.InUseID.Add(id);
            return id;
        }

        public static void ReleaseId(this RoomManageComponent self, int id )
        {
            if (self.InUseID.Remove(id))
            {
                // The id is enqueued with itself as its priority.
                self.FreeIds.Enqueue(id, id);
            }
        }
    }
}

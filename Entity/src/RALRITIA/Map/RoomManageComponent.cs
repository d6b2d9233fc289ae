/*
 * Tracks rooms and room info by int id, a code-to-id map, and id reuse through FreeIds and
 * InUseID. FreeIds is a PriorityQueue, so Dequeue returns the element with the lowest int priority
 * first.
 */
using System.Collections.Generic;
using Fantasy.Entitas;

namespace RALRITIA.Map;

public class RoomManageComponent : Entity
{
    public readonly Dictionary<int, MapRoom> Rooms = new Dictionary<int, MapRoom>();
    public readonly PriorityQueue<int, int> FreeIds = new PriorityQueue<int, int>();
    public readonly HashSet<int> InUseID = new HashSet<int>();
    public string TestRoomCode;
    public readonly Dictionary<int, MapRoom> RoomInfo = new Dictionary<int, MapRoom>();
    public readonly Dictionary<string, int> CodeMap = new Dictionary<string, int>();
}

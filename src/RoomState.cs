/// <summary>
/// Names of MRoomObj.state values. State 1 is the running hand: setStartGame sets it, UIResult puts
/// the room back to 0, and setPlay / ReveChangeSite keep seat changes and ready marks out of it with
/// `room.state != RoomState.TOU`. PlayObj.init keeps the seat's 15 second ready clock out of it the same way.
/// </summary>
public static class RoomState
{
    public const int TOU = 1;
}

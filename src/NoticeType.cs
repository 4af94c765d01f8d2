/// <summary>
/// The pages of the notice screen.
/// </summary>
public enum NoticeType {
	GAME_STATUS,
	COMPLAIN
}

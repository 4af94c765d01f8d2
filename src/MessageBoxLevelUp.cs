/// <summary>
/// Tells of a new level and its rewards.
/// </summary>
public class MessageBoxLevelUp : MessageBoxConfirm {
}

/// <summary>
/// Tells that food was eaten.
/// </summary>
public class MessageBoxEatFood : MessageBoxConfirm {
}

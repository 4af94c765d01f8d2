/// <summary>
/// Asks an unhappy player to write to us.
/// </summary>
public class MessageBoxRateLow : MessageBoxConfirm {
}

/// <summary>
/// Suggests a mission; OK starts it.
/// </summary>
public class MessageBoxSuggestion : MessageBoxConfirm {
}

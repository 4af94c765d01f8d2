/// <summary>
/// The options screen.
/// </summary>
public class MenuSettings : MenuAbs {
}

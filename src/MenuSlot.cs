/// <summary>
/// The slot machine screen.
/// </summary>
public class MenuSlot : MenuAbs {
}

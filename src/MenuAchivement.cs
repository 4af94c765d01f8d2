/// <summary>
/// The trophies screen.
/// </summary>
public class MenuAchivement : MenuAbs {
}

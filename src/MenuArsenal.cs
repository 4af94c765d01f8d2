/// <summary>
/// The arsenal, with its featured weapon.
/// </summary>
public class MenuArsenal : MenuAbs {
	public ArsenalFeature arsenalFeature;
}

/// <summary>
/// The first page of a game, opened by Play.
/// </summary>
public class MenuFirstpage : MenuAbs {
}

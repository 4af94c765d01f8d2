/// <summary>
/// The month card offer.
/// </summary>
public class MenuMonthCard : MenuAbs {
}

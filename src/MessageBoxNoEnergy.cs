/// <summary>
/// Tells that the energy is not enough; OK opens the energy offer.
/// </summary>
public class MessageBoxNoEnergy : MessageBoxConfirm {
}

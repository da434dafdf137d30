/// <summary>
/// Beam additional bottom corner bars, placed as CreateCornerTopADC places the top ones, over the
/// bottom corner bars of createConcrete.
/// </summary>
public class CreateCornerBotADC : CreateCornerTopADC {
}

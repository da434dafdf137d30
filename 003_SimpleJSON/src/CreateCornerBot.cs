/// <summary>
/// Beam bottom corner bars, placed as CreateCornerRebar places a column's; its angles point up
/// from the bottom corners.
/// </summary>
public class CreateCornerBot : CreateCornerRebar {
}

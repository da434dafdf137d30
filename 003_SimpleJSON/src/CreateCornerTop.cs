/// <summary>
/// Beam top corner bars, placed as CreateCornerRebar places a column's; its angles point down
/// from the top corners.
/// </summary>
public class CreateCornerTop : CreateCornerRebar {
}

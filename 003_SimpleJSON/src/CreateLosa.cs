/// <summary>
/// Builds a slab as CreateWall builds a wall, with points3D on layer 3, Floor.
/// </summary>
public class CreateLosa : CreateWall {

    protected override int Layer()
    {
        return 3;
    }
}

// Replacement for the DXF library netDxf, which NuGet does not serve here. Written from the
// callers in this repository only: plain double vectors.
namespace netDxf
{
    public struct Vector2
    {
        public double X { get; set; }
        public double Y { get; set; }

        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.X + b.X, a.Y + b.Y);
        public static Vector2 operator /(Vector2 a, double d) => new Vector2(a.X / d, a.Y / d);

        public override string ToString() => X + ", " + Y;
    }

    public struct Vector3
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString() => X + ", " + Y + ", " + Z;
    }
}

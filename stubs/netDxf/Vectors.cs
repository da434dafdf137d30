// Replacement for the DXF library netDxf, which NuGet does not serve here. Written from the
// callers in this repository only: plain double vectors.
using System;

namespace netDxf
{
    public struct Vector2 : IEquatable<Vector2>
    {
        public double X { get; set; }
        public double Y { get; set; }

        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 Zero => new Vector2(0, 0);

        public static double Distance(Vector2 a, Vector2 b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));

        /// <summary>
        /// Direction of v in radians, from 0 up to 2π counter-clockwise from +X.
        /// </summary>
        public static double Angle(Vector2 v)
        {
            double angle = Math.Atan2(v.Y, v.X);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        public static Vector2 Normalize(Vector2 v) => v / Math.Sqrt(v.X * v.X + v.Y * v.Y);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.X + b.X, a.Y + b.Y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.X - b.X, a.Y - b.Y);
        public static Vector2 operator -(Vector2 a) => new Vector2(-a.X, -a.Y);
        public static Vector2 operator *(Vector2 a, double d) => new Vector2(a.X * d, a.Y * d);
        public static Vector2 operator /(Vector2 a, double d) => new Vector2(a.X / d, a.Y / d);
        /// <summary>
        /// == and != compare exactly in this stub, unlike netDxf, whose equality treats coordinates
        /// within a small tolerance as equal.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b) => a.Equals(b);
        public static bool operator !=(Vector2 a, Vector2 b) => !a.Equals(b);

        /// <summary>
        /// Exact comparison of both coordinates.
        /// </summary>
        public bool Equals(Vector2 other) => X == other.X && Y == other.Y;
        public override bool Equals(object obj) => obj is Vector2 && Equals((Vector2)obj);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);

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

        public static double Distance(Vector3 a, Vector3 b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));

        public static double DotProduct(Vector3 a, Vector3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        public static Vector3 CrossProduct(Vector3 a, Vector3 b) => new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        /// <summary>
        /// Makes this vector unit length in place.
        /// </summary>
        public void Normalize()
        {
            double length = Math.Sqrt(DotProduct(this, this));
            X /= length;
            Y /= length;
            Z /= length;
        }

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public override string ToString() => X + ", " + Y + ", " + Z;
    }
}

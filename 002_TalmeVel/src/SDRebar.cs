/*
 * Holds one bar's position with its size, diameter and area.
 */
using netDxf;

namespace TalmeVel
{
    public class SDRebar
    {
        public Vector2 posicion;
        public string barsize;
        public double bardiam, bararea;
    }
}

/*
 * Holds a position, diameter, bar count, and bar and tie data; rotation and tie figures start at
 * zero.
 */
using netDxf;

namespace TalmeVel
{
    public class SDCircularRebar
    {
        public Vector2 posicion;
        public double diametro, bardiam, bararea;
        public string barsize, tiebarsize;
        public int numberbar;
        public double rotacion = 0, tiediam = 0, tiearea = 0;
    }
}

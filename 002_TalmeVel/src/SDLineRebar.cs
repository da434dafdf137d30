/*
 * Holds a bar between two points with its size data; endbar starts false.
 */
using netDxf;

namespace TalmeVel
{
    public class SDLineRebar
    {
        public Vector2 p1, p2;
        public int barnumber;
        public double bardiam, bararea;
        public string barsize;
        public bool endbar = false;
    }
}

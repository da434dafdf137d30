// Replacement for the DXF library netDxf (see Vectors.cs): an AutoCAD colour index, or a true
// colour written beside the nearest plain index; and an entity's transparency.
namespace netDxf
{
    public class AciColor
    {
        public short Index { get; }

        /// <summary>
        /// 0xRRGGBB, or -1 when the colour is an index only.
        /// </summary>
        internal int Rgb { get; } = -1;

        public AciColor(short index)
        {
            Index = index;
        }

        public AciColor(byte r, byte g, byte b)
        {
            Rgb = (r << 16) | (g << 8) | b;
            // The nearest of the seven basic colours and two greys, for readers without true colour.
            int[] basic = { 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };
            short[] index = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            int best = int.MaxValue;
            for (int i = 0; i < basic.Length; i++)
            {
                int dr = r - (basic[i] >> 16), dg = g - ((basic[i] >> 8) & 0xFF), db = b - (basic[i] & 0xFF);
                if (dr * dr + dg * dg + db * db < best)
                {
                    best = dr * dr + dg * dg + db * db;
                    Index = index[i];
                }
            }
        }

        public static AciColor ByBlock => new AciColor(0);
        public static AciColor Red => new AciColor(1);
        public static AciColor Yellow => new AciColor(2);
        public static AciColor Green => new AciColor(3);
        public static AciColor Cyan => new AciColor(4);
        public static AciColor Blue => new AciColor(5);
        public static AciColor Magenta => new AciColor(6);
        /// <summary>
        /// White on a dark background, black on a light one.
        /// </summary>
        public static AciColor Default => new AciColor(7);
        public static AciColor DarkGray => new AciColor(8);
        public static AciColor ByLayer => new AciColor(256);
    }
}

namespace netDxf
{
    /// <summary>
    /// How transparent an entity is, in percent; -1 takes its layer's.
    /// </summary>
    public class Transparency
    {
        public short Value { get; set; } = -1;
    }
}

// Replacement for the DXF library netDxf (see Vectors.cs): an AutoCAD colour index.
namespace netDxf
{
    public class AciColor
    {
        public short Index { get; }

        public AciColor(short index)
        {
            Index = index;
        }

        public static AciColor Red => new AciColor(1);
        public static AciColor Green => new AciColor(3);
        public static AciColor Blue => new AciColor(5);
        public static AciColor DarkGray => new AciColor(8);
    }
}

// Replacement for the DXF library netDxf (see Vectors.cs): the table records entities refer to.
using System.Collections.Generic;

namespace netDxf.Tables
{
    public class Layer
    {
        public string Name { get; }
        public AciColor Color { get; set; } = new AciColor(7);
        public Linetype Linetype { get; set; } = Linetype.Continuous;

        public Layer(string name)
        {
            Name = name;
        }
    }

    public class Linetype
    {
        public string Name { get; }
        internal string Description { get; }
        /// <summary>
        /// Dash lengths: positive drawn, negative a gap, zero a dot.
        /// </summary>
        internal List<double> Segments { get; }

        internal Linetype(string name, string description, params double[] segments)
        {
            Name = name;
            Description = description;
            Segments = new List<double>(segments);
        }

        public static Linetype ByLayer => new Linetype("ByLayer", "");
        public static Linetype ByBlock => new Linetype("ByBlock", "");
        public static Linetype Continuous => new Linetype("Continuous", "Solid line");
        public static Linetype Dashed => new Linetype("Dashed", "Dashed __ __ __ __ __", 0.5, -0.25);
    }

    public class TextStyle
    {
        public string Name { get; }
        public string FontFile { get; set; } = "txt";

        public TextStyle(string name)
        {
            Name = name;
        }

        public static TextStyle Default => new TextStyle("Standard");
    }

    /// <summary>
    /// The sizes a dimension is drawn with, as the DIMSTYLE table keeps them; every size is
    /// multiplied by DimScale.
    /// </summary>
    public class DimensionStyle
    {
        public string Name { get; }
        internal TextStyle TextStyle { get; set; } = TextStyle.Default;
        internal double DimScale { get; set; } = 1;
        internal double ArrowSize { get; set; } = 2.5;
        internal double ExtLineOffset { get; set; } = 0.625;
        internal double ExtLineExtend { get; set; } = 1.25;
        internal double TextHeight { get; set; } = 2.5;
        internal double TextOffset { get; set; } = 0.625;
        internal int LengthPrecision { get; set; } = 2;

        internal DimensionStyle(string name)
        {
            Name = name;
        }

        internal static DimensionStyle Default => new DimensionStyle("Standard");

        internal object Clone() => MemberwiseClone();
    }
}

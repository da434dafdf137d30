// Replacement for the DXF library netDxf (see Vectors.cs): the table records entities refer to.
namespace netDxf.Tables
{
    public class Layer
    {
        public string Name { get; }
        public AciColor Color { get; set; } = new AciColor(7);

        public Layer(string name)
        {
            Name = name;
        }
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
}

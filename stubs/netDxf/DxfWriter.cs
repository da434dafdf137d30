// Replacement for the DXF library netDxf (see Vectors.cs): writes a document as ASCII DXF in the
// AutoCAD 2004 layout (header, tables, blocks, entities, objects), with handles and owners.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Objects;
using netDxf.Tables;

namespace netDxf.Header
{
    /// <summary>
    /// The version written: the first with true colours and transparency.
    /// </summary>
    public enum DxfVersion
    {
        /// <summary>
        /// Only this one version exists here; netDxf's DxfVersion lists several AutoCAD releases.
        /// </summary>
        AutoCad2004
    }
}

namespace netDxf.IO
{
    internal class DxfWriter
    {
        /// <summary>
        /// Text is written (and read) in the Windows code page the header declares, so "ø" survives.
        /// </summary>
        internal static readonly Encoding Encoding = Encoding.GetEncoding(1252);

        private TextWriter writer;
        private int nextHandle = 1;

        // The tables, gathered from every entity before anything is written; the first record
        // met under a name is the one written.
        private readonly Dictionary<string, Layer> layers = new Dictionary<string, Layer>();
        private readonly Dictionary<string, Linetype> linetypes = new Dictionary<string, Linetype>();
        private readonly Dictionary<string, TextStyle> textStyles = new Dictionary<string, TextStyle>();
        private readonly Dictionary<string, DimensionStyle> dimStyles = new Dictionary<string, DimensionStyle>();
        private readonly List<Block> blocks = new List<Block>();
        private readonly Dictionary<Dimension, Block> dimensionBlocks = new Dictionary<Dimension, Block>();
        private readonly Dictionary<string, string> styleHandles = new Dictionary<string, string>();
        private readonly Dictionary<string, string> blockRecords = new Dictionary<string, string>();
        private string table;

        internal DxfWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        internal string NewHandle() => (nextHandle++).ToString("X");

        internal void Pair(int code, string value)
        {
            writer.Write(code.ToString().PadLeft(3) + "\r\n" + value + "\r\n");
        }

        internal void Pair(int code, int value) => Pair(code, value.ToString(CultureInfo.InvariantCulture));

        internal void Pair(int code, double value) => Pair(code, value.ToString("0.0###############", CultureInfo.InvariantCulture));

        internal void Point(int code, Vector2 v)
        {
            Pair(code, v.X);
            Pair(code + 10, v.Y);
        }

        internal void Point3(int code, Vector2 v) => Point(code, new Vector3(v.X, v.Y, 0));

        internal void Point(int code, Vector3 v)
        {
            Pair(code, v.X);
            Pair(code + 10, v.Y);
            Pair(code + 20, v.Z);
        }

        /// <summary>
        /// The codes TEXT, ATTDEF and ATTRIB share.
        /// </summary>
        internal void TextBody(Vector3 position, double height, string value, double rotation, TextStyle style, TextAlignment alignment)
        {
            Point(10, position);
            Pair(40, height);
            Pair(1, value ?? "");
            if (rotation != 0)
            {
                Pair(50, rotation);
            }
            Pair(7, (style ?? TextStyle.Default).Name);
            if (alignment == TextAlignment.MiddleCenter)
            {
                Pair(72, 1);
                Point(11, position);
            }
        }

        internal string DimensionBlockName(Dimension dimension) => dimensionBlocks[dimension].Name;

        private void Gather(EntityObject e, DxfDocument doc)
        {
            Layer layer = e.Layer ?? doc.layer0;
            if (!layers.ContainsKey(layer.Name))
            {
                layers[layer.Name] = layer;
                Gather(layer.Linetype);
            }
            Gather(e.Linetype);
            Text text = e as Text;
            MText mtext = e as MText;
            AttributeDefinition attdef = e as AttributeDefinition;
            Gather(text != null ? text.Style : mtext != null ? mtext.Style : attdef?.Style);
            Insert insert = e as Insert;
            if (insert != null)
            {
                doc.Blocks.Add(insert.Block);
                insert.Attributes.ForEach(a => Gather(a, doc));
            }
            Dimension dimension = e as Dimension;
            if (dimension != null && !dimensionBlocks.ContainsKey(dimension))
            {
                if (!dimStyles.ContainsKey(dimension.Style.Name))
                {
                    dimStyles[dimension.Style.Name] = dimension.Style;
                    Gather(dimension.Style.TextStyle);
                }
                Block block = new Block("*D" + (dimensionBlocks.Count + 1), dimension.Block(), null);
                dimensionBlocks[dimension] = block;
                block.Entities.ForEach(b => Gather(b, doc));
            }
        }

        private void Gather(Linetype linetype)
        {
            if (!linetypes.ContainsKey(linetype.Name))
            {
                linetypes[linetype.Name] = linetype;
            }
        }

        private void Gather(TextStyle style)
        {
            if (style != null && !textStyles.ContainsKey(style.Name))
            {
                textStyles[style.Name] = style;
            }
        }

        private void Table(string name, int count)
        {
            table = NewHandle();
            Pair(0, "TABLE");
            Pair(2, name);
            Pair(5, table);
            Pair(330, "0");
            Pair(100, "AcDbSymbolTable");
            Pair(70, count);
            if (name == "DIMSTYLE")
            {
                Pair(100, "AcDbDimStyleTable");
            }
        }

        private string Record(string type, string subclass, string name)
        {
            string handle = NewHandle();
            Pair(0, type);
            Pair(type == "DIMSTYLE" ? 105 : 5, handle);
            Pair(330, table);
            Pair(100, "AcDbSymbolTableRecord");
            Pair(100, subclass);
            Pair(2, name);
            return handle;
        }

        private void Entity(EntityObject e, string owner)
        {
            string handle = NewHandle();
            Pair(0, e.DxfName);
            Pair(5, handle);
            Pair(330, owner);
            Pair(100, "AcDbEntity");
            Pair(8, (e.Layer ?? layers["0"]).Name);
            if (e.Linetype.Name != "ByLayer")
            {
                Pair(6, e.Linetype.Name);
            }
            if (e.Color.Index != 256)
            {
                Pair(62, e.Color.Index);
            }
            if (e.Color.Rgb >= 0)
            {
                Pair(420, e.Color.Rgb);
            }
            if (e.Transparency.Value >= 0)
            {
                // Alpha 255 is opaque; the value is a percentage of transparency.
                Pair(440, 0x02000000 | (int)(255 * (1 - e.Transparency.Value / 100.0)));
            }
            Pair(100, e.SubclassMarker);
            e.WriteGeometry(this);

            Insert insert = e as Insert;
            if (insert != null && insert.Attributes.Count > 0)
            {
                foreach (AttributeDefinition attribute in insert.Attributes)
                {
                    Pair(0, "ATTRIB");
                    Pair(5, NewHandle());
                    Pair(330, handle);
                    Pair(100, "AcDbEntity");
                    Pair(8, (attribute.Layer ?? insert.Layer ?? layers["0"]).Name);
                    Pair(100, "AcDbText");
                    attribute.WriteAttribute(this, insert.Position);
                }
                Pair(0, "SEQEND");
                Pair(5, NewHandle());
                Pair(330, handle);
                Pair(100, "AcDbEntity");
                Pair(8, (insert.Layer ?? layers["0"]).Name);
            }
        }

        internal void Write(DxfDocument doc)
        {
            layers["0"] = doc.layer0;
            foreach (Linetype lt in new[] { Linetype.ByBlock, Linetype.ByLayer, Linetype.Continuous })
            {
                linetypes[lt.Name] = lt;
            }
            doc.entities.ForEach(e => Gather(e, doc));
            // Gathering a block's inserts can add blocks to the end of the list.
            for (int i = 0; i < doc.Blocks.Count(); i++)
            {
                Block block = doc.Blocks.ElementAt(i);
                blocks.Add(block);
                block.Entities.Concat(block.AttributeDefinitions).ToList().ForEach(e => Gather(e, doc));
            }
            blocks.AddRange(dimensionBlocks.Values);
            // The standard styles every drawing holds, unless the entities brought their own.
            Gather(TextStyle.Default);
            if (!dimStyles.ContainsKey("Standard"))
            {
                dimStyles["Standard"] = DimensionStyle.Default;
            }

            TextWriter file = writer;
            writer = new StringWriter();
            WriteTables();
            WriteBlocks(doc);

            Pair(0, "SECTION");
            Pair(2, "ENTITIES");
            doc.entities.ForEach(e => Entity(e, blockRecords["*Model_Space"]));
            Pair(0, "ENDSEC");

            ObjectsSection.Write(this);
            Pair(0, "EOF");

            string body = writer.ToString();
            writer = file;
            // The header holds only the version, code page and handle seed; netDxf writes the
            // document's full set of header variables, such as its drawing units.
            Pair(0, "SECTION");
            Pair(2, "HEADER");
            Pair(9, "$ACADVER");
            Pair(1, "AC1018");
            Pair(9, "$DWGCODEPAGE");
            Pair(3, "ANSI_1252");
            Pair(9, "$HANDSEED");
            Pair(5, NewHandle());
            Pair(0, "ENDSEC");
            Pair(0, "SECTION");
            Pair(2, "CLASSES");
            Pair(0, "ENDSEC");
            writer.Write(body);
        }

        private void WriteTables()
        {
            Pair(0, "SECTION");
            Pair(2, "TABLES");
            Table("VPORT", 1);
            Record("VPORT", "AcDbViewportTableRecord", "*Active");
            Pair(70, 0);
            Pair(0, "ENDTAB");

            Table("LTYPE", linetypes.Count);
            foreach (Linetype lt in linetypes.Values)
            {
                Record("LTYPE", "AcDbLinetypeTableRecord", lt.Name);
                Pair(70, 0);
                Pair(3, lt.Description);
                Pair(72, 65);
                Pair(73, lt.Segments.Count);
                Pair(40, lt.Segments.Sum(s => System.Math.Abs(s)));
                foreach (double segment in lt.Segments)
                {
                    Pair(49, segment);
                    Pair(74, 0);
                }
            }
            Pair(0, "ENDTAB");

            Table("LAYER", layers.Count);
            foreach (Layer layer in layers.Values)
            {
                Record("LAYER", "AcDbLayerTableRecord", layer.Name);
                Pair(70, 0);
                Pair(62, layer.Color.Index);
                if (layer.Color.Rgb >= 0)
                {
                    Pair(420, layer.Color.Rgb);
                }
                Pair(6, layer.Linetype.Name);
                // Every layer gets the default lineweight (-3) here, whereas netDxf writes each
                // layer's own lineweight.
                Pair(370, -3);
                Pair(390, "0");
            }
            Pair(0, "ENDTAB");

            Table("STYLE", textStyles.Count);
            foreach (TextStyle style in textStyles.Values)
            {
                styleHandles[style.Name] = Record("STYLE", "AcDbTextStyleTableRecord", style.Name);
                Pair(70, 0);
                // Height 0, width factor 1, oblique angle 0 and last height 2.5 are written for
                // every style, whatever it holds; netDxf writes each style's own values.
                Pair(40, 0.0);
                Pair(41, 1.0);
                Pair(50, 0.0);
                Pair(71, 0);
                Pair(42, 2.5);
                Pair(3, style.FontFile);
                Pair(4, "");
            }
            Pair(0, "ENDTAB");

            foreach (string t in new[] { "VIEW", "UCS" })
            {
                Table(t, 0);
                Pair(0, "ENDTAB");
            }

            Table("APPID", 1);
            Record("APPID", "AcDbRegAppTableRecord", "ACAD");
            Pair(70, 0);
            Pair(0, "ENDTAB");

            Table("DIMSTYLE", dimStyles.Count);
            foreach (DimensionStyle style in dimStyles.Values)
            {
                Record("DIMSTYLE", "AcDbDimStyleTableRecord", style.Name);
                // Only these eight dimension variables are written; netDxf writes many more from
                // its DimensionStyle, such as arrowheads, colours and unit formats.
                Pair(70, 0);
                Pair(40, style.DimScale);
                Pair(41, style.ArrowSize);
                Pair(42, style.ExtLineOffset);
                Pair(44, style.ExtLineExtend);
                Pair(140, style.TextHeight);
                Pair(147, style.TextOffset);
                Pair(271, style.LengthPrecision);
                Pair(340, styleHandles[style.TextStyle.Name]);
            }
            Pair(0, "ENDTAB");

            Table("BLOCK_RECORD", blocks.Count + 2);
            foreach (string name in new[] { "*Model_Space", "*Paper_Space" }.Concat(blocks.Select(b => b.Name)))
            {
                blockRecords[name] = Record("BLOCK_RECORD", "AcDbBlockTableRecord", name);
            }
            Pair(0, "ENDTAB");
            Pair(0, "ENDSEC");
        }

        private void WriteBlocks(DxfDocument doc)
        {
            Pair(0, "SECTION");
            Pair(2, "BLOCKS");
            foreach (Block b in new[] { new Block("*Model_Space"), new Block("*Paper_Space") }.Concat(blocks))
            {
                string record = blockRecords[b.Name];
                Pair(0, "BLOCK");
                Pair(5, NewHandle());
                Pair(330, record);
                Pair(100, "AcDbEntity");
                Pair(8, "0");
                Pair(100, "AcDbBlockBegin");
                Pair(2, b.Name);
                Pair(70, b.Name.StartsWith("*D") ? 1 : b.AttributeDefinitions.Count > 0 ? 2 : 0);
                Point(10, new Vector3(0, 0, 0));
                Pair(3, b.Name);
                Pair(1, "");
                b.Entities.Concat(b.AttributeDefinitions).ToList().ForEach(e => Entity(e, record));
                Pair(0, "ENDBLK");
                Pair(5, NewHandle());
                Pair(330, record);
                Pair(100, "AcDbEntity");
                Pair(8, "0");
                Pair(100, "AcDbBlockEnd");
            }
            Pair(0, "ENDSEC");
        }
    }
}

namespace netDxf.Objects
{
    using netDxf.IO;

    /// <summary>
    /// The OBJECTS section: the root dictionary and its empty group dictionary.
    /// </summary>
    internal static class ObjectsSection
    {
        /// <summary>
        /// Writes only the root and group dictionaries; netDxf's writer also writes the layout and
        /// multiline-style dictionaries and the other objects a document holds.
        /// </summary>
        internal static void Write(DxfWriter w)
        {
            string root = w.NewHandle(), groups = w.NewHandle();
            w.Pair(0, "SECTION");
            w.Pair(2, "OBJECTS");
            w.Pair(0, "DICTIONARY");
            w.Pair(5, root);
            w.Pair(330, "0");
            w.Pair(100, "AcDbDictionary");
            w.Pair(281, 1);
            w.Pair(3, "ACAD_GROUP");
            w.Pair(350, groups);
            w.Pair(0, "DICTIONARY");
            w.Pair(5, groups);
            w.Pair(330, root);
            w.Pair(100, "AcDbDictionary");
            w.Pair(281, 1);
            w.Pair(0, "ENDSEC");
        }
    }
}

namespace netDxf.Units
{
    internal static class LinearUnitFormat
    {
        /// <summary>
        /// A measurement as dimension text: decimal point, the style's number of decimals.
        /// </summary>
        internal static string ToDecimal(double value, int precision) => value.ToString("F" + precision, CultureInfo.InvariantCulture);
    }
}

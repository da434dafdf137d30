// Replacement for the DXF library netDxf (see Vectors.cs): reads the tables and model-space
// entities of an ASCII DXF, as far as the drawing templates need.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf.IO
{
    /// <summary>
    /// Only the TABLES and ENTITIES sections are used; header variables, block definitions and
    /// objects, which netDxf loads, are passed over.
    /// </summary>
    internal class DxfReader
    {
        /// <summary>
        /// The file's group-code pairs, cut into records that each start at a code 0.
        /// </summary>
        private readonly List<List<KeyValuePair<int, string>>> records = new List<List<KeyValuePair<int, string>>>();
        private readonly Dictionary<string, Linetype> linetypes = new Dictionary<string, Linetype>();
        private readonly Dictionary<string, Layer> layers = new Dictionary<string, Layer>();
        private readonly Dictionary<string, TextStyle> styles = new Dictionary<string, TextStyle>();
        private readonly Dictionary<string, TextStyle> styleHandles = new Dictionary<string, TextStyle>();
        private readonly Dictionary<string, DimensionStyle> dimStyles = new Dictionary<string, DimensionStyle>();

        internal DxfReader(TextReader reader)
        {
            for (string code = reader.ReadLine(); code != null; code = reader.ReadLine())
            {
                KeyValuePair<int, string> pair = new KeyValuePair<int, string>(int.Parse(code.Trim()), reader.ReadLine() ?? "");
                if (pair.Key == 0)
                {
                    records.Add(new List<KeyValuePair<int, string>>());
                }
                records.Last().Add(pair);
            }
        }

        private static string Text(List<KeyValuePair<int, string>> record, int code, string otherwise = "") =>
            record.Where(p => p.Key == code).Select(p => p.Value).DefaultIfEmpty(otherwise).First();

        private static double Number(List<KeyValuePair<int, string>> record, int code, double otherwise = 0) =>
            double.Parse(Text(record, code, otherwise.ToString(CultureInfo.InvariantCulture)).Trim(), CultureInfo.InvariantCulture);

        private static Vector2 Point(List<KeyValuePair<int, string>> record, int code) => new Vector2(Number(record, code), Number(record, code + 10));

        private Layer Layer(string name)
        {
            if (!layers.ContainsKey(name))
            {
                layers[name] = new Layer(name);
            }
            return layers[name];
        }

        private TextStyle Style(string name) => styles.ContainsKey(name) ? styles[name] : TextStyle.Default;

        internal DxfDocument Read()
        {
            DxfDocument doc = new DxfDocument();
            string section = "";
            foreach (List<KeyValuePair<int, string>> r in records)
            {
                string type = r[0].Value.Trim();
                if (type == "SECTION")
                {
                    section = Text(r, 2);
                }
                else if (section == "TABLES")
                {
                    ReadTableRecord(type, r);
                }
                else if (section == "ENTITIES")
                {
                    EntityObject e = ReadEntity(type, r);
                    if (e != null)
                    {
                        e.Layer = Layer(Text(r, 8, "0"));
                        // Only the colour index in code 62 is read; a true colour in code 420,
                        // which netDxf keeps, is lost.
                        e.Color = new AciColor((short)Number(r, 62, 256));
                        string linetype = Text(r, 6, "ByLayer");
                        e.Linetype = linetypes.ContainsKey(linetype) ? linetypes[linetype] : Linetype.ByLayer;
                        doc.AddEntity(e);
                    }
                }
            }
            return doc;
        }

        private void ReadTableRecord(string type, List<KeyValuePair<int, string>> r)
        {
            string name = Text(r, 2);
            if (type == "LTYPE")
            {
                linetypes[name] = new Linetype(name, Text(r, 3), r.Where(p => p.Key == 49).Select(p => double.Parse(p.Value, CultureInfo.InvariantCulture)).ToArray());
            }
            else if (type == "LAYER")
            {
                // Math.Abs turns a negative index, which in DXF marks a layer that is off, into an
                // ordinary colour; netDxf reads that sign as the layer's visibility instead.
                Layer(name).Color = new AciColor((short)Math.Abs(Number(r, 62, 7)));
                string linetype = Text(r, 6, "Continuous");
                Layer(name).Linetype = linetypes.ContainsKey(linetype) ? linetypes[linetype] : Linetype.Continuous;
            }
            else if (type == "STYLE")
            {
                styles[name] = styleHandles[Text(r, 5)] = new TextStyle(name) { FontFile = Text(r, 3, "txt") };
            }
            else if (type == "DIMSTYLE")
            {
                DimensionStyle d = DimensionStyle.Default;
                dimStyles[name] = new DimensionStyle(name)
                {
                    DimScale = Number(r, 40, d.DimScale),
                    ArrowSize = Number(r, 41, d.ArrowSize),
                    ExtLineOffset = Number(r, 42, d.ExtLineOffset),
                    ExtLineExtend = Number(r, 44, d.ExtLineExtend),
                    TextHeight = Number(r, 140, d.TextHeight),
                    TextOffset = Number(r, 147, d.TextOffset),
                    LengthPrecision = (int)Number(r, 271, d.LengthPrecision),
                    TextStyle = styleHandles.ContainsKey(Text(r, 340)) ? styleHandles[Text(r, 340)] : TextStyle.Default
                };
            }
        }

        private EntityObject ReadEntity(string type, List<KeyValuePair<int, string>> r)
        {
            switch (type)
            {
                case "LINE":
                    return new Line(Point(r, 10), Point(r, 11));
                case "CIRCLE":
                    return new Circle(Point(r, 10), Number(r, 40));
                case "LWPOLYLINE":
                    LwPolyline poly = new LwPolyline { IsClosed = ((int)Number(r, 70) & 1) == 1 };
                    foreach (KeyValuePair<int, string> p in r)
                    {
                        double value = p.Key == 10 || p.Key == 20 || p.Key == 40 || p.Key == 41 || p.Key == 42 ? double.Parse(p.Value, CultureInfo.InvariantCulture) : 0;
                        if (p.Key == 10)
                        {
                            poly.Vertexes.Add(new LwPolylineVertex(value, 0));
                        }
                        LwPolylineVertex v = poly.Vertexes.LastOrDefault();
                        if (p.Key == 20)
                        {
                            v.Position = new Vector2(v.Position.X, value);
                        }
                        else if (p.Key == 40)
                        {
                            v.StartWidth = value;
                        }
                        else if (p.Key == 41)
                        {
                            v.EndWidth = value;
                        }
                        else if (p.Key == 42)
                        {
                            v.Bulge = value;
                        }
                    }
                    return poly;
                case "TEXT":
                    // Any TEXT alignment other than middle-centre becomes baseline-left, and its
                    // point comes from code 10; netDxf keeps every TEXT alignment.
                    bool middle = Number(r, 72) == 1 && Number(r, 73) == 2;
                    return new Text(Text(r, 1), Point(r, middle ? 11 : 10), Number(r, 40), Style(Text(r, 7, "Standard")))
                    {
                        Rotation = Number(r, 50),
                        Alignment = middle ? TextAlignment.MiddleCenter : TextAlignment.BaselineLeft
                    };
                case "MTEXT":
                    string value3 = string.Concat(r.Where(p => p.Key == 3).Select(p => p.Value)) + Text(r, 1);
                    return new MText(value3, Point(r, 10), Number(r, 40), Number(r, 41), Style(Text(r, 7, "Standard")))
                    {
                        Rotation = Number(r, 50),
                        AttachmentPoint = (MTextAttachmentPoint)(int)Number(r, 71, 1)
                    };
                case "DIMENSION":
                    // Only aligned dimensions (type 1 in the low three bits) are read; rotated,
                    // angular, radial and other kinds give null and are dropped, unlike netDxf,
                    // which reads them.
                    if (((int)Number(r, 70) & 7) != 1)
                    {
                        return null;
                    }
                    Vector2 first = Point(r, 13), second = Point(r, 14), line = Point(r, 10);
                    Vector2 dir = Vector2.Normalize(second - first);
                    double offset = (line.X - second.X) * -dir.Y + (line.Y - second.Y) * dir.X;
                    string style = Text(r, 3, "Standard");
                    return new AlignedDimension(new Line(first, second), offset, dimStyles.ContainsKey(style) ? dimStyles[style] : DimensionStyle.Default)
                    {
                        UserText = r.Any(p => p.Key == 1) ? Text(r, 1) : null
                    };
                default:
                    // Arcs, inserts, hatches and every other entity type are dropped here, whereas
                    // netDxf reads them into the document.
                    return null;
            }
        }
    }
}

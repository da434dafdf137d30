// Replacement for the DXF library netDxf (see Vectors.cs): writes a document as ASCII DXF in the
// AutoCAD 2000 layout (header, tables, blocks, entities, objects), with handles and owners.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;

namespace netDxf.Header
{
    public enum DxfVersion
    {
        AutoCad2000
    }
}

namespace netDxf.IO
{
    internal class DxfWriter
    {
        /// <summary>
        /// Text is written in the Windows code page the header declares, so "ø" survives.
        /// </summary>
        internal static readonly Encoding Encoding = Encoding.GetEncoding(1252);

        private readonly TextWriter writer;
        private int nextHandle = 1;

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

        internal void Point(int code, Vector3 v)
        {
            Pair(code, v.X);
            Pair(code + 10, v.Y);
            Pair(code + 20, v.Z);
        }

        private void Table(string name, string owner, List<string> recordHandles, string handle)
        {
            Pair(0, "TABLE");
            Pair(2, name);
            Pair(5, handle);
            Pair(330, owner);
            Pair(100, "AcDbSymbolTable");
            Pair(70, recordHandles.Count);
            if (name == "DIMSTYLE")
            {
                Pair(100, "AcDbDimStyleTable");
            }
        }

        private void Record(string type, string subclass, string handle, string owner)
        {
            Pair(0, type);
            Pair(type == "DIMSTYLE" ? 105 : 5, handle);
            Pair(330, owner);
            Pair(100, "AcDbSymbolTableRecord");
            Pair(100, subclass);
        }

        internal void Write(DxfDocument doc)
        {
            string rootDict = NewHandle(), groupDict = NewHandle();
            string[] tableNames = { "VPORT", "LTYPE", "LAYER", "STYLE", "VIEW", "UCS", "APPID", "DIMSTYLE", "BLOCK_RECORD" };
            Dictionary<string, string> tables = new Dictionary<string, string>();
            foreach (string t in tableNames)
            {
                tables[t] = NewHandle();
            }
            string modelRecord = NewHandle(), paperRecord = NewHandle();
            string modelBlock = NewHandle(), modelEnd = NewHandle(), paperBlock = NewHandle(), paperEnd = NewHandle();
            Dictionary<EntityObject, string> entityHandles = new Dictionary<EntityObject, string>();
            foreach (EntityObject e in doc.entities)
            {
                entityHandles[e] = NewHandle();
            }
            string vport = NewHandle(), byBlock = NewHandle(), byLayer = NewHandle(), continuous = NewHandle();
            string appid = NewHandle(), dimstyle = NewHandle();
            Dictionary<string, string> layerHandles = new Dictionary<string, string>();
            foreach (string name in doc.layers.Keys)
            {
                layerHandles[name] = NewHandle();
            }
            Dictionary<string, string> styleHandles = new Dictionary<string, string>();
            foreach (string name in doc.textStyles.Keys)
            {
                styleHandles[name] = NewHandle();
            }
            string handseed = NewHandle();

            Pair(0, "SECTION");
            Pair(2, "HEADER");
            Pair(9, "$ACADVER");
            Pair(1, "AC1015");
            Pair(9, "$DWGCODEPAGE");
            Pair(3, "ANSI_1252");
            Pair(9, "$HANDSEED");
            Pair(5, handseed);
            Pair(0, "ENDSEC");

            Pair(0, "SECTION");
            Pair(2, "CLASSES");
            Pair(0, "ENDSEC");

            Pair(0, "SECTION");
            Pair(2, "TABLES");
            Table("VPORT", "0", new List<string> { vport }, tables["VPORT"]);
            Record("VPORT", "AcDbViewportTableRecord", vport, tables["VPORT"]);
            Pair(2, "*Active");
            Pair(70, 0);
            Pair(0, "ENDTAB");

            Table("LTYPE", "0", new List<string> { byBlock, byLayer, continuous }, tables["LTYPE"]);
            foreach (KeyValuePair<string, string> lt in new Dictionary<string, string> { { "ByBlock", byBlock }, { "ByLayer", byLayer }, { "Continuous", continuous } })
            {
                Record("LTYPE", "AcDbLinetypeTableRecord", lt.Value, tables["LTYPE"]);
                Pair(2, lt.Key);
                Pair(70, 0);
                Pair(3, lt.Key == "Continuous" ? "Solid line" : "");
                Pair(72, 65);
                Pair(73, 0);
                Pair(40, 0.0);
            }
            Pair(0, "ENDTAB");

            Table("LAYER", "0", new List<string>(layerHandles.Values), tables["LAYER"]);
            foreach (Layer layer in doc.layers.Values)
            {
                Record("LAYER", "AcDbLayerTableRecord", layerHandles[layer.Name], tables["LAYER"]);
                Pair(2, layer.Name);
                Pair(70, 0);
                Pair(62, layer.Color.Index);
                Pair(6, "Continuous");
                Pair(370, -3);
                Pair(390, "0");
            }
            Pair(0, "ENDTAB");

            Table("STYLE", "0", new List<string>(styleHandles.Values), tables["STYLE"]);
            foreach (TextStyle style in doc.textStyles.Values)
            {
                Record("STYLE", "AcDbTextStyleTableRecord", styleHandles[style.Name], tables["STYLE"]);
                Pair(2, style.Name);
                Pair(70, 0);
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
                Table(t, "0", new List<string>(), tables[t]);
                Pair(0, "ENDTAB");
            }

            Table("APPID", "0", new List<string> { appid }, tables["APPID"]);
            Record("APPID", "AcDbRegAppTableRecord", appid, tables["APPID"]);
            Pair(2, "ACAD");
            Pair(70, 0);
            Pair(0, "ENDTAB");

            Table("DIMSTYLE", "0", new List<string> { dimstyle }, tables["DIMSTYLE"]);
            Record("DIMSTYLE", "AcDbDimStyleTableRecord", dimstyle, tables["DIMSTYLE"]);
            Pair(2, "Standard");
            Pair(70, 0);
            Pair(0, "ENDTAB");

            Table("BLOCK_RECORD", "0", new List<string> { modelRecord, paperRecord }, tables["BLOCK_RECORD"]);
            foreach (KeyValuePair<string, string> br in new Dictionary<string, string> { { "*Model_Space", modelRecord }, { "*Paper_Space", paperRecord } })
            {
                Record("BLOCK_RECORD", "AcDbBlockTableRecord", br.Value, tables["BLOCK_RECORD"]);
                Pair(2, br.Key);
            }
            Pair(0, "ENDTAB");
            Pair(0, "ENDSEC");

            Pair(0, "SECTION");
            Pair(2, "BLOCKS");
            foreach (string[] b in new[] { new[] { "*Model_Space", modelRecord, modelBlock, modelEnd }, new[] { "*Paper_Space", paperRecord, paperBlock, paperEnd } })
            {
                Pair(0, "BLOCK");
                Pair(5, b[2]);
                Pair(330, b[1]);
                Pair(100, "AcDbEntity");
                Pair(8, "0");
                Pair(100, "AcDbBlockBegin");
                Pair(2, b[0]);
                Pair(70, 0);
                Point(10, new Vector3(0, 0, 0));
                Pair(3, b[0]);
                Pair(1, "");
                Pair(0, "ENDBLK");
                Pair(5, b[3]);
                Pair(330, b[1]);
                Pair(100, "AcDbEntity");
                Pair(8, "0");
                Pair(100, "AcDbBlockEnd");
            }
            Pair(0, "ENDSEC");

            Pair(0, "SECTION");
            Pair(2, "ENTITIES");
            foreach (EntityObject e in doc.entities)
            {
                Pair(0, e.DxfName);
                Pair(5, entityHandles[e]);
                Pair(330, modelRecord);
                Pair(100, "AcDbEntity");
                Pair(8, e.Layer.Name);
                Pair(100, e.SubclassMarker);
                e.WriteGeometry(this);
            }
            Pair(0, "ENDSEC");

            Pair(0, "SECTION");
            Pair(2, "OBJECTS");
            Pair(0, "DICTIONARY");
            Pair(5, rootDict);
            Pair(330, "0");
            Pair(100, "AcDbDictionary");
            Pair(281, 1);
            Pair(3, "ACAD_GROUP");
            Pair(350, groupDict);
            Pair(0, "DICTIONARY");
            Pair(5, groupDict);
            Pair(330, rootDict);
            Pair(100, "AcDbDictionary");
            Pair(281, 1);
            Pair(0, "ENDSEC");
            Pair(0, "EOF");
        }
    }
}

// Replacement for the DXF library netDxf (see Vectors.cs): the drawable entities and how each
// writes its own group codes.
using System.Collections.Generic;
using netDxf.IO;
using netDxf.Tables;

namespace netDxf.Entities
{
    public abstract class EntityObject
    {
        public Layer Layer { get; set; }

        internal abstract string DxfName { get; }
        internal abstract string SubclassMarker { get; }
        internal abstract void WriteGeometry(DxfWriter w);
    }

    public class LwPolylineVertex
    {
        public Vector2 Position { get; set; }

        public LwPolylineVertex(Vector2 position)
        {
            Position = position;
        }
    }

    public class LwPolyline : EntityObject
    {
        public List<LwPolylineVertex> Vertexes { get; } = new List<LwPolylineVertex>();

        internal override string DxfName => "LWPOLYLINE";
        internal override string SubclassMarker => "AcDbPolyline";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.Pair(90, Vertexes.Count);
            w.Pair(70, 0);
            foreach (LwPolylineVertex v in Vertexes)
            {
                w.Point(10, v.Position);
            }
        }
    }

    public class Face3d : EntityObject
    {
        public Vector3 FirstVertex { get; set; }
        public Vector3 SecondVertex { get; set; }
        public Vector3 ThirdVertex { get; set; }
        public Vector3 FourthVertex { get; set; }

        internal override string DxfName => "3DFACE";
        internal override string SubclassMarker => "AcDbFace";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.Point(10, FirstVertex);
            w.Point(11, SecondVertex);
            w.Point(12, ThirdVertex);
            w.Point(13, FourthVertex);
        }
    }

    public enum MTextAttachmentPoint
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleCenter = 5,
        MiddleRight = 6,
        BottomLeft = 7,
        BottomCenter = 8,
        BottomRight = 9
    }

    public class MText : EntityObject
    {
        public string Value { get; set; }
        public Vector2 Position { get; set; }
        public double Height { get; set; }
        public double RectangleWidth { get; set; }
        public TextStyle Style { get; set; }
        public MTextAttachmentPoint AttachmentPoint { get; set; } = MTextAttachmentPoint.TopLeft;

        public MText(string text, Vector2 position, double height, double rectangleWidth, TextStyle style)
        {
            Value = text;
            Position = position;
            Height = height;
            RectangleWidth = rectangleWidth;
            Style = style;
        }

        internal override string DxfName => "MTEXT";
        internal override string SubclassMarker => "AcDbMText";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.Point(10, Position);
            w.Pair(40, Height);
            w.Pair(41, RectangleWidth);
            w.Pair(71, (int)AttachmentPoint);
            string rest = Value ?? "";
            for (; rest.Length > 250; rest = rest.Substring(250))
            {
                w.Pair(3, rest.Substring(0, 250));
            }
            w.Pair(1, rest);
            w.Pair(7, (Style ?? TextStyle.Default).Name);
        }
    }
}

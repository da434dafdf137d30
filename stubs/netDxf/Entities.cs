// Replacement for the DXF library netDxf (see Vectors.cs): the drawable entities and how each
// writes its own group codes.
using System.Collections.Generic;
using System.Linq;
using netDxf.Blocks;
using netDxf.IO;
using netDxf.Tables;

namespace netDxf.Entities
{
    /// <summary>
    /// Lineweight, visibility, normal and extended data, which netDxf's entities carry, are absent;
    /// only layer, colour, linetype and transparency are kept and written.
    /// </summary>
    public abstract class EntityObject
    {
        /// <summary>
        /// Null until the entity is added to a document, which puts it on layer "0".
        /// </summary>
        public Layer Layer { get; set; }
        public AciColor Color { get; set; } = AciColor.ByLayer;
        public Linetype Linetype { get; set; } = Linetype.ByLayer;
        public Transparency Transparency { get; private set; } = new Transparency();

        internal abstract string DxfName { get; }
        internal abstract string SubclassMarker { get; }
        internal abstract void WriteGeometry(DxfWriter w);

        /// <summary>
        /// An independent copy; it shares only the table records (layer, linetype, styles) and an
        /// insert's block.
        /// </summary>
        public virtual object Clone()
        {
            EntityObject copy = (EntityObject)MemberwiseClone();
            copy.Transparency = new Transparency { Value = Transparency.Value };
            return copy;
        }
    }

    public class LwPolylineVertex
    {
        public Vector2 Position { get; set; }
        /// <summary>
        /// Tangent of a quarter of the arc's included angle from this vertex to the next; positive
        /// bends counter-clockwise.
        /// </summary>
        public double Bulge { get; set; }
        internal double StartWidth { get; set; }
        internal double EndWidth { get; set; }

        public LwPolylineVertex(Vector2 position)
        {
            Position = position;
        }

        public LwPolylineVertex(double x, double y) : this(new Vector2(x, y))
        {
        }
    }

    public class LwPolyline : EntityObject
    {
        public List<LwPolylineVertex> Vertexes { get; private set; } = new List<LwPolylineVertex>();
        public bool IsClosed { get; set; }

        /// <summary>
        /// Gives every segment of the vertexes present now this width; vertexes added later keep none.
        /// </summary>
        public void SetConstantWidth(double width)
        {
            foreach (LwPolylineVertex v in Vertexes)
            {
                v.StartWidth = width;
                v.EndWidth = width;
            }
        }

        internal override string DxfName => "LWPOLYLINE";
        internal override string SubclassMarker => "AcDbPolyline";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.Pair(90, Vertexes.Count);
            w.Pair(70, IsClosed ? 1 : 0);
            foreach (LwPolylineVertex v in Vertexes)
            {
                w.Point(10, v.Position);
                if (v.StartWidth != 0 || v.EndWidth != 0)
                {
                    w.Pair(40, v.StartWidth);
                    w.Pair(41, v.EndWidth);
                }
                if (v.Bulge != 0)
                {
                    w.Pair(42, v.Bulge);
                }
            }
        }

        public override object Clone()
        {
            LwPolyline copy = (LwPolyline)base.Clone();
            copy.Vertexes = Vertexes.Select(v => new LwPolylineVertex(v.Position) { Bulge = v.Bulge, StartWidth = v.StartWidth, EndWidth = v.EndWidth }).ToList();
            return copy;
        }
    }

    public class Line : EntityObject
    {
        internal Vector3 StartPoint { get; set; }
        internal Vector3 EndPoint { get; set; }

        public Line(Vector2 startPoint, Vector2 endPoint)
        {
            StartPoint = new Vector3(startPoint.X, startPoint.Y, 0);
            EndPoint = new Vector3(endPoint.X, endPoint.Y, 0);
        }

        internal override string DxfName => "LINE";
        internal override string SubclassMarker => "AcDbLine";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.Point(10, StartPoint);
            w.Point(11, EndPoint);
        }
    }

    public class Circle : EntityObject
    {
        internal Vector3 Center { get; set; }
        internal double Radius { get; set; }

        public Circle(Vector2 center, double radius)
        {
            Center = new Vector3(center.X, center.Y, 0);
            Radius = radius;
        }

        internal override string DxfName => "CIRCLE";
        internal override string SubclassMarker => "AcDbCircle";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.Point(10, Center);
            w.Pair(40, Radius);
        }
    }

    /// <summary>
    /// No edge-visibility flags are kept or written (code 70); netDxf's Face3d carries them in
    /// EdgeFlags.
    /// </summary>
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

    /// <summary>
    /// A filled triangle or quadrilateral; only the arrowheads of a dimension's block use it.
    /// </summary>
    internal class Solid : EntityObject
    {
        internal Vector2[] Corners { get; }

        internal Solid(Vector2 first, Vector2 second, Vector2 third)
        {
            Corners = new[] { first, second, third, third };
        }

        internal override string DxfName => "SOLID";
        internal override string SubclassMarker => "AcDbTrace";

        internal override void WriteGeometry(DxfWriter w)
        {
            for (int i = 0; i < 4; i++)
            {
                w.Point(10 + i, new Vector3(Corners[i].X, Corners[i].Y, 0));
            }
        }
    }

    /// <summary>
    /// Only two of netDxf's text alignments exist here; the others, such as TopLeft, Aligned or
    /// Fit, are missing.
    /// </summary>
    public enum TextAlignment
    {
        BaselineLeft,
        MiddleCenter
    }

    public class Text : EntityObject
    {
        internal string Value { get; set; }
        internal Vector3 Position { get; set; }
        internal double Height { get; set; }
        internal double Rotation { get; set; }
        internal TextStyle Style { get; set; }
        public TextAlignment Alignment { get; set; } = TextAlignment.BaselineLeft;

        public Text(string text, Vector2 position, double height, TextStyle style)
        {
            Value = text;
            Position = new Vector3(position.X, position.Y, 0);
            Height = height;
            Style = style ?? TextStyle.Default;
        }

        internal override string DxfName => "TEXT";
        internal override string SubclassMarker => "AcDbText";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.TextBody(Position, Height, Value, Rotation, Style, Alignment);
            w.Pair(100, "AcDbText");
            w.Pair(73, Alignment == TextAlignment.MiddleCenter ? 2 : 0);
        }
    }

    /// <summary>
    /// A labelled value a block carries; each insert of the block gets it as an attribute.
    /// </summary>
    public class AttributeDefinition : EntityObject
    {
        internal string Tag { get; }
        public string Value { get; set; } = "";
        /// <summary>
        /// From the block origin; an insert places its attribute at its position plus this, not
        /// turned by the insert's rotation.
        /// </summary>
        public Vector3 Position { get; set; }
        public double Height { get; set; } = 1;
        public TextStyle Style { get; set; } = TextStyle.Default;
        public TextAlignment Alignment { get; set; } = TextAlignment.BaselineLeft;

        public AttributeDefinition(string tag)
        {
            Tag = tag;
        }

        internal override string DxfName => "ATTDEF";
        internal override string SubclassMarker => "AcDbText";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.TextBody(Position, Height, Value, 0, Style, Alignment);
            w.Pair(100, "AcDbAttributeDefinition");
            w.Pair(3, Tag);
            w.Pair(2, Tag);
            w.Pair(70, 0);
            w.Pair(74, Alignment == TextAlignment.MiddleCenter ? 2 : 0);
        }

        /// <summary>
        /// Writes this definition as the ATTRIB of an insert at position.
        /// </summary>
        internal void WriteAttribute(DxfWriter w, Vector3 position)
        {
            w.TextBody(new Vector3(position.X + Position.X, position.Y + Position.Y, position.Z + Position.Z), Height, Value, 0, Style, Alignment);
            w.Pair(100, "AcDbAttribute");
            w.Pair(2, Tag);
            w.Pair(70, 0);
            w.Pair(74, Alignment == TextAlignment.MiddleCenter ? 2 : 0);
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
        /// <summary>
        /// Degrees counter-clockwise.
        /// </summary>
        public double Rotation { get; set; }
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
            w.Point3(10, Position);
            w.Pair(40, Height);
            w.Pair(41, RectangleWidth);
            w.Pair(71, (int)AttachmentPoint);
            w.Pair(72, 1);
            string rest = Value ?? "";
            for (; rest.Length > 250; rest = rest.Substring(250))
            {
                w.Pair(3, rest.Substring(0, 250));
            }
            w.Pair(1, rest);
            w.Pair(7, (Style ?? TextStyle.Default).Name);
            if (Rotation != 0)
            {
                w.Pair(50, Rotation);
            }
        }
    }

    public class Insert : EntityObject
    {
        internal Block Block { get; }
        internal Vector3 Position { get; set; }
        /// <summary>
        /// Degrees counter-clockwise about the position.
        /// </summary>
        public double Rotation { get; set; }
        public Vector3 Scale { get; set; } = new Vector3(1, 1, 1);
        /// <summary>
        /// The block's attribute definitions, copied with the values they held when the insert was made.
        /// </summary>
        internal List<AttributeDefinition> Attributes { get; private set; }

        public Insert(Block block, Vector2 position)
        {
            Block = block;
            Position = new Vector3(position.X, position.Y, 0);
            Attributes = block.AttributeDefinitions.Select(a => (AttributeDefinition)a.Clone()).ToList();
        }

        internal override string DxfName => "INSERT";
        internal override string SubclassMarker => "AcDbBlockReference";

        internal override void WriteGeometry(DxfWriter w)
        {
            if (Attributes.Count > 0)
            {
                w.Pair(66, 1);
            }
            w.Pair(2, Block.Name);
            w.Point(10, Position);
            w.Pair(41, Scale.X);
            w.Pair(42, Scale.Y);
            w.Pair(43, Scale.Z);
            w.Pair(50, Rotation);
        }

        public override object Clone()
        {
            Insert copy = (Insert)base.Clone();
            copy.Attributes = Attributes.Select(a => (AttributeDefinition)a.Clone()).ToList();
            return copy;
        }
    }

    /// <summary>
    /// Only the solid fill exists here; netDxf's HatchPattern also offers line patterns and loading
    /// from pattern files.
    /// </summary>
    public class HatchPattern
    {
        internal string Name { get; }

        private HatchPattern(string name)
        {
            Name = name;
        }

        public static HatchPattern Solid => new HatchPattern("SOLID");
    }

    /// <summary>
    /// One loop of a hatch, traced from a closed polyline or a circle.
    /// </summary>
    public class HatchBoundaryPath
    {
        internal EntityObject Edge { get; private set; }

        /// <summary>
        /// Exactly one edge is accepted: Single throws on none or several, unlike netDxf, which
        /// builds a boundary path from every edge in the list.
        /// </summary>
        public HatchBoundaryPath(IEnumerable<EntityObject> edges)
        {
            Edge = edges.Single();
        }

        internal HatchBoundaryPath Clone() => new HatchBoundaryPath(new[] { (EntityObject)Edge.Clone() });
    }

    /// <summary>
    /// The boundary is written as the hatch's own edges, so the entities it was traced from need
    /// not be in any document and the hatch is saved as not associative.
    /// </summary>
    public class Hatch : EntityObject
    {
        internal HatchPattern Pattern { get; }
        internal List<HatchBoundaryPath> BoundaryPaths { get; private set; }

        /// <summary>
        /// The associative argument is ignored; in netDxf, true links the hatch to the entities its
        /// boundary was traced from.
        /// </summary>
        public Hatch(HatchPattern pattern, IEnumerable<HatchBoundaryPath> paths, bool associative)
        {
            Pattern = pattern;
            BoundaryPaths = paths.ToList();
        }

        internal override string DxfName => "HATCH";
        internal override string SubclassMarker => "AcDbHatch";

        internal override void WriteGeometry(DxfWriter w)
        {
            w.Point(10, new Vector3(0, 0, 0));
            w.Point(210, new Vector3(0, 0, 1));
            w.Pair(2, Pattern.Name);
            w.Pair(70, 1);
            w.Pair(71, 0);
            w.Pair(91, BoundaryPaths.Count);
            foreach (HatchBoundaryPath path in BoundaryPaths)
            {
                LwPolyline poly = path.Edge as LwPolyline;
                if (poly != null)
                {
                    w.Pair(92, 3);
                    w.Pair(72, poly.Vertexes.Any(v => v.Bulge != 0) ? 1 : 0);
                    w.Pair(73, 1);
                    w.Pair(93, poly.Vertexes.Count);
                    foreach (LwPolylineVertex v in poly.Vertexes)
                    {
                        w.Point(10, v.Position);
                        if (v.Bulge != 0)
                        {
                            w.Pair(42, v.Bulge);
                        }
                    }
                }
                else
                {
                    Circle circle = (Circle)path.Edge;
                    w.Pair(92, 1);
                    w.Pair(93, 1);
                    w.Pair(72, 2);
                    w.Point(10, new Vector2(circle.Center.X, circle.Center.Y));
                    w.Pair(40, circle.Radius);
                    w.Pair(50, 0.0);
                    w.Pair(51, 360.0);
                    w.Pair(73, 1);
                }
                w.Pair(97, 0);
            }
            w.Pair(75, 0);
            w.Pair(76, 1);
            w.Pair(98, 0);
        }

        public override object Clone()
        {
            Hatch copy = (Hatch)base.Clone();
            copy.BoundaryPaths = BoundaryPaths.Select(p => p.Clone()).ToList();
            return copy;
        }
    }

    /// <summary>
    /// Kinds the code looks for in a loaded template but never draws; the reader makes none of
    /// them, so their collections stay empty.
    /// </summary>
    public abstract class MLine : EntityObject { }
    public abstract class XLine : EntityObject { }
    public abstract class Spline : EntityObject { }
    public abstract class Viewport : EntityObject { }
    public abstract class Wipeout : EntityObject { }
}

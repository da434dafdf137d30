// Replacement for the DXF library netDxf (see Vectors.cs): dimensions, written with the block of
// lines, arrowheads and text that a reader shows for them.
using System;
using System.Collections.Generic;
using System.Linq;
using netDxf.IO;
using netDxf.Tables;
using netDxf.Units;

namespace netDxf.Entities
{
    /// <summary>
    /// The values are the DIMSTYLE group codes they are written under. The callers pass one value
    /// for both, a text height from their settings: Dimscale scales the arrows, gaps and extension
    /// lines, and DimensionTextHeight is the height the text is drawn at; it is saved as the DIMTXT
    /// that, multiplied by DIMSCALE, gives that height.
    /// </summary>
    public enum DimensionStyleOverrideType
    {
        Dimscale = 40,
        DimensionTextHeight = 140
    }

    public class DimensionStyleOverride
    {
        internal DimensionStyleOverrideType Type { get; }
        internal double Value { get; }

        public DimensionStyleOverride(DimensionStyleOverrideType type, object value)
        {
            Type = type;
            Value = Convert.ToDouble(value);
        }
    }

    public abstract class Dimension : EntityObject
    {
        public DimensionStyle Style { get; set; }
        public List<DimensionStyleOverride> StyleOverrides { get; private set; } = new List<DimensionStyleOverride>();
        /// <summary>
        /// Null shows the measurement; "&lt;&gt;" stands for it, and "\X" puts what follows below
        /// the dimension line.
        /// </summary>
        public string UserText { get; set; }

        internal override string DxfName => "DIMENSION";
        internal override string SubclassMarker => "AcDbDimension";

        /// <summary>
        /// The entities of the dimension's own block, on layer "0" and coloured by block.
        /// </summary>
        internal abstract List<EntityObject> Block();

        /// <summary>
        /// The style with this dimension's overrides applied.
        /// </summary>
        internal DimensionStyle Effective()
        {
            DimensionStyle style = (DimensionStyle)Style.Clone();
            foreach (DimensionStyleOverride o in StyleOverrides.Where(o => o.Type == DimensionStyleOverrideType.Dimscale))
            {
                style.DimScale = o.Value;
            }
            foreach (DimensionStyleOverride o in StyleOverrides.Where(o => o.Type == DimensionStyleOverrideType.DimensionTextHeight))
            {
                style.TextHeight = o.Value / style.DimScale;
            }
            return style;
        }

        public override object Clone()
        {
            Dimension copy = (Dimension)base.Clone();
            copy.StyleOverrides = new List<DimensionStyleOverride>(StyleOverrides);
            return copy;
        }
    }

    /// <summary>
    /// Measures the distance between two points along their own direction; the dimension line runs
    /// parallel to them at the offset, on the left of first→second when the offset is positive.
    /// </summary>
    public class AlignedDimension : Dimension
    {
        internal Vector2 FirstReferencePoint { get; set; }
        internal Vector2 SecondReferencePoint { get; set; }
        internal double Offset { get; set; }

        public AlignedDimension(Line referenceLine, double offset, DimensionStyle style)
        {
            FirstReferencePoint = new Vector2(referenceLine.StartPoint.X, referenceLine.StartPoint.Y);
            SecondReferencePoint = new Vector2(referenceLine.EndPoint.X, referenceLine.EndPoint.Y);
            Offset = offset;
            Style = style ?? DimensionStyle.Default;
        }

        internal double Measurement => Vector2.Distance(FirstReferencePoint, SecondReferencePoint);

        private Vector2 Direction => Measurement == 0 ? new Vector2(1, 0) : Vector2.Normalize(SecondReferencePoint - FirstReferencePoint);

        private Vector2 Normal => new Vector2(-Direction.Y, Direction.X);

        private Vector2 TextMidPoint => (FirstReferencePoint + SecondReferencePoint) / 2 + Normal * Offset;

        internal override void WriteGeometry(DxfWriter w)
        {
            w.Pair(2, w.DimensionBlockName(this));
            w.Point3(10, SecondReferencePoint + Normal * Offset);
            w.Point3(11, TextMidPoint);
            w.Pair(70, 33);
            if (UserText != null)
            {
                w.Pair(1, UserText);
            }
            w.Pair(71, 5);
            w.Pair(42, Measurement);
            w.Pair(3, Style.Name);
            w.Pair(100, "AcDbAlignedDimension");
            w.Point3(13, FirstReferencePoint);
            w.Point3(14, SecondReferencePoint);
            w.Pair(50, Vector2.Angle(Direction) * 180 / Math.PI);
            if (StyleOverrides.Count > 0)
            {
                w.Pair(1001, "ACAD");
                w.Pair(1000, "DSTYLE");
                w.Pair(1002, "{");
                DimensionStyle style = Effective();
                foreach (DimensionStyleOverrideType type in StyleOverrides.Select(o => o.Type).Distinct())
                {
                    w.Pair(1070, (int)type);
                    w.Pair(1040, type == DimensionStyleOverrideType.Dimscale ? style.DimScale : style.TextHeight);
                }
                w.Pair(1002, "}");
            }
        }

        internal override List<EntityObject> Block()
        {
            DimensionStyle style = Effective();
            double scale = style.DimScale, side = Offset < 0 ? -1 : 1;
            Vector2 dir = Direction, normal = Normal;
            Vector2 first = FirstReferencePoint + normal * Offset, second = SecondReferencePoint + normal * Offset;
            List<EntityObject> entities = new List<EntityObject>
            {
                new Line(first, second),
                new Line(FirstReferencePoint + normal * (side * style.ExtLineOffset * scale), first + normal * (side * style.ExtLineExtend * scale)),
                new Line(SecondReferencePoint + normal * (side * style.ExtLineOffset * scale), second + normal * (side * style.ExtLineExtend * scale))
            };
            double arrow = style.ArrowSize * scale;
            entities.Add(new Solid(first, first + dir * arrow + normal * (arrow / 6), first + dir * arrow - normal * (arrow / 6)));
            entities.Add(new Solid(second, second - dir * arrow + normal * (arrow / 6), second - dir * arrow - normal * (arrow / 6)));

            // Text reads left to right or upwards, above the line; the part after "\X" goes below it.
            double angle = Math.Atan2(dir.Y, dir.X) * 180 / Math.PI;
            if (angle > 90.000001 || angle <= -90)
            {
                angle += angle > 0 ? -180 : 180;
            }
            Vector2 up = new Vector2(-Math.Sin(angle * Math.PI / 180), Math.Cos(angle * Math.PI / 180));
            string text = (UserText ?? "<>").Replace("<>", LinearUnitFormat.ToDecimal(Measurement, style.LengthPrecision));
            string[] parts = text.Split(new[] { "\\X" }, 2, StringSplitOptions.None);
            double height = style.TextHeight * scale, gap = style.TextOffset * scale;
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].Length > 0)
                {
                    entities.Add(new MText(parts[i], TextMidPoint + up * (i == 0 ? gap : -gap), height, 0, style.TextStyle)
                    {
                        AttachmentPoint = i == 0 ? MTextAttachmentPoint.BottomCenter : MTextAttachmentPoint.TopCenter,
                        Rotation = angle
                    });
                }
            }
            foreach (EntityObject e in entities)
            {
                e.Color = AciColor.ByBlock;
            }
            return entities;
        }
    }
}

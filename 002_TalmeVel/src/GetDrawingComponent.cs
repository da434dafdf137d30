/*
 * Builds netDxf entities for structural concrete drawings: grid markers, break lines, rebar ties,
 * filled rebar circles and boxes, texts, aligned dimensions, layers and text-table boxes. It also
 * has numeric helpers for rotating vectors, angles, decimal rounding, a minimum length and tie
 * spacing. Most methods return new entities or inserts and leave it to the caller to add them to a
 * drawing. Several methods pick layers by fixed index, so LayersInitialization must run first. The
 * fields textCopy, dimensionCopy and parameters must also be set before the text, dimension and
 * size-dependent methods that read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using netDxf;
using netDxf.Collections;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using netDxf.Objects;
using netDxf.Units;
using Color = netDxf.AciColor;

namespace TalmeVel
{
    public class GetDrawingComponent
    {
        /// <summary>
        /// Settings read by CreateEdges, CreateTriangle, countour_box, longitud and
        /// espaciamientoestriboscol; it must be assigned before any of them runs.
        /// </summary>
        public UserParameters parameters;
        /// <summary>
        /// Template text: only its Style and RectangleWidth are read, by the grid, ShowText and
        /// NormalText builders, so it must be non-null before they are called.
        /// </summary>
        public MText textCopy;
        /// <summary>
        /// Template dimension: only its Style is read, by LineMedida and LineMedidatext.
        /// </summary>
        public Dimension dimensionCopy;

        /// <summary>
        /// Uses the first four points in list order as the face corners; any further points are
        /// ignored, and a list with fewer than four throws on indexing.
        /// </summary>
        public Face3d Create3dface(List<Vector3> points)
        {

            Face3d face = new Face3d();
            face.FirstVertex = points[0];
            face.SecondVertex = points[1];
            face.ThirdVertex = points[2];
            face.FourthVertex = points[3];

            return face;
        }

        /// <summary>
        /// Appends 28 layers in a fixed order. Other methods rely on that order by index: 6 Boxes,
        /// 8 Dimensions, 9 Grid, 13 Label steel, 14 Rebar long, 15 Rebar tie and 16 Texts. If this
        /// runs a second time, another 28 layers are appended after the first set, and those
        /// indexes still point to the first set.
        /// </summary>
        public void LayersInitialization()
        {
            layers.Add(CreateLayer("Axis beam", AciColor.Magenta, Linetype.Dashed));
            layers.Add(CreateLayer("Beam", AciColor.Green));
            layers.Add(CreateLayer("Beam rebar bot", AciColor.Yellow));
            layers.Add(CreateLayer("Beam rebar bot adc", AciColor.Red));
            layers.Add(CreateLayer("Beam rebar top", AciColor.Yellow));
            layers.Add(CreateLayer("Beam rebar top adc", AciColor.Red));
            layers.Add(CreateLayer("Boxes"));
            layers.Add(CreateLayer("Columns", AciColor.Blue));
            layers.Add(CreateLayer("Dimensions"));
            layers.Add(CreateLayer("Grid", AciColor.DarkGray));
            layers.Add(CreateLayer("Label beam", AciColor.Green));
            layers.Add(CreateLayer("Label column", AciColor.Blue));
            layers.Add(CreateLayer("Label concrete", AciColor.Red));
            layers.Add(CreateLayer("Label steel", AciColor.Red));
            layers.Add(CreateLayer("Rebar long", AciColor.Blue));
            layers.Add(CreateLayer("Rebar tie", AciColor.Cyan));
            layers.Add(CreateLayer("Texts"));
            layers.Add(CreateLayer("Beam elevation contour"));
            layers.Add(CreateLayer("Beam torsion rebar", new AciColor(175, 0, 0)));
            layers.Add(CreateLayer("Beam tie corner", AciColor.Magenta));
            layers.Add(CreateLayer("Beam tie mid", AciColor.Cyan));
            layers.Add(CreateLayer("Wall", AciColor.Red));
            layers.Add(CreateLayer("Column elevation sections", AciColor.Red));
            layers.Add(CreateLayer("Column elevation rebars", AciColor.Red));
            layers.Add(CreateLayer("Column elevation contorno", AciColor.Default));
            layers.Add(CreateLayer("Column elevation tie corner", AciColor.Magenta));
            layers.Add(CreateLayer("Column elevation tie mid", AciColor.Cyan));
            layers.Add(CreateLayer("Porticos", AciColor.Default));
        }

        /// <summary>
        /// Builds a grid-axis marker as an insert. The block has a dashed line from the origin up
        /// to (0, to) and a circle of radius 2.5·width sitting on the line's end, with one
        /// attribute holding texto. The insert is placed at pos, turned by angle in degrees, and
        /// put on the Grid layer.
        /// </summary>
        public Insert CreateGrid(Vector2 pos, double to, double angle, string texto, double width)
        {
            DxfDocument fill = new DxfDocument();

            LwPolyline line = new LwPolyline();
            line.Vertexes.Add(new LwPolylineVertex(0, 0));
            line.Vertexes.Add(new LwPolylineVertex(0, to));
            line.Linetype = netDxf.Tables.Linetype.Dashed;

            // The centre is at to + 2.5·width and the radius is 2.5·width, so the circle's lowest
            // point touches the top of the line.
            var circle = new Circle(new Vector2(0, to + width * 2.5), width * 2.5);

            var text = new AttributeDefinition("valor");
            {
                text.Alignment = TextAlignment.MiddleCenter;
                text.Value = texto;
            }
            double rad = angle * Math.PI / 180.0;
            double sinus = Math.Sin(rad);
            double cos = Math.Cos(rad);
            // This is the circle centre (0, d) rotated by angle, using the same formula as
            // Rotar_vector, with d = to + 2.5·width. Example: angle 90, to 10, width 1 gives d =
            // 12.5 and position (-12.5, 0).
            text.Position = new Vector3(-sinus * (to + width * 2.5), cos * (to + width * 2.5), 0);
            text.Height = width;
            text.Style = textCopy.Style;

            // Every call makes a block with the same name "Grid", whatever the label.
            Block block = new Block("Grid", null, new List<AttributeDefinition> { text });
            fill.Blocks.Add(block);
            block.Entities.Add(line);
            block.Entities.Add(circle);
            var ins = new Insert(block, pos);
            ins.Rotation = angle;
            ins.Layer = layers[9];
            return ins;
        }
        /// <summary>
        /// Two-label version of the grid marker. X is shown in the outer circle and Y in the inner
        /// circle, and the block is named "Gridbeam".
        /// </summary>
        public Insert CreateGrid(Vector2 pos, double to, double angle, string X, string Y, double width)
        {
            DxfDocument fill = new DxfDocument();

            LwPolyline line = new LwPolyline();
            line.Vertexes.Add(new LwPolylineVertex(0, 0));
            line.Vertexes.Add(new LwPolylineVertex(0, to));
            line.Linetype = netDxf.Tables.Linetype.Dashed;

            // Both radii are 1.25·width. The inner circle spans to … to + 2.5·width and the outer
            // circle spans to + 2.5·width … to + 5·width, so they are stacked and touching.
            var circle = new Circle(new Vector2(0, to + width * 1.25 * 3), width * 1.25);
            var circle2 = new Circle(new Vector2(0, to + width * 1.25), width * 1.25);

            var textX = new AttributeDefinition("X");
            var textY = new AttributeDefinition("Y");
            {
                textX.Alignment = TextAlignment.MiddleCenter;
                textX.Value = X;
                textY.Alignment = TextAlignment.MiddleCenter;
                textY.Value = Y;
            }
            double rad = angle * Math.PI / 180.0;
            double sinus = Math.Sin(rad);
            double cos = Math.Cos(rad);
            // Each label sits at its circle's centre, rotated by angle the same way as in the
            // single-label version.
            textX.Position = new Vector3(-sinus * (to + width * 1.25 * 3), cos * (to + width * 1.25 * 3), 0);
            textX.Height = width;
            textX.Style = textCopy.Style;
            textY.Position = new Vector3(-sinus * (to + width * 1.25), cos * (to + width * 1.25), 0);
            textY.Height = width;
            textY.Style = textCopy.Style;

            Block block = new Block("Gridbeam", null, new List<AttributeDefinition> { textX, textY });
            fill.Blocks.Add(block);
            block.Entities.Add(line);
            block.Entities.Add(circle);
            block.Entities.Add(circle2);
            var ins = new Insert(block, pos);
            ins.Rotation = angle;
            ins.Layer = layers[9];
            return ins;
        }

        /// <summary>
        /// Draws a straight segment from p1 to p2 with a zigzag break mark at its midpoint. The
        /// size of the mark comes from v_, the unit direction scaled to half of beam_text_1_height.
        /// Only near-horizontal and near-vertical segments get vertices.
        /// </summary>
        public LwPolyline CreateEdges(Vector2 p1, Vector2 p2)
        {
            LwPolyline poly = new LwPolyline();
            List<LwPolylineVertex> vertices = new List<LwPolylineVertex>();
            var v = new Vector2(p2.X - p1.X, p2.Y - p1.Y);
            var v_ = v;
            // Normalizing a zero vector is skipped, so when p1 equals p2, v_ stays zero.
            if (v != Vector2.Zero)
            { v_ = Vector2.Normalize(v) * (parameters.beam_text_1_height / 2); }

            // Near-horizontal case, where the Y values differ by at most 0.1. Example: p1 (0,0),
            // p2 (10,0) and text height 1 give v_ = (0.5,0). The vertices are (0,0), (4.5,0),
            // (4.5,-1), (5.5,1), (5.5,0), (10,0).
            if (p1.Y <= p2.Y + .1 && p1.Y >= p2.Y - .1)
            {
                vertices.Add(new LwPolylineVertex(p1));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X / 2 - v_.X, p1.Y + v.Y / 2 - v_.Y)));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X / 2 - v_.X, p1.Y + v.Y / 2 - v_.X * 2)));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X / 2 + v_.X, p1.Y + v.Y / 2 + v_.X * 2)));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X / 2 + v_.X, p1.Y + v.Y / 2 + v_.Y)));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X, p1.Y + v.Y)));
            }
            // Near-vertical case. Example: p1 (0,0), p2 (0,10) and v_ (0,0.5) give (0,0), (0,4.5),
            // (1,4.5), (-1,5.5), (0,5.5), (0,10). If both tests pass, both vertex sets are
            // appended, 12 vertices in all. If neither passes, as for a diagonal, the polyline has
            // no vertices.
            if (p1.X <= p2.X + .1 && p1.X >= p2.X - .1)
            {
                vertices.Add(new LwPolylineVertex(p1));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X / 2 - v_.X, p1.Y + v.Y / 2 - v_.Y)));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X / 2 + v_.Y * 2, p1.Y + v.Y / 2 - v_.Y)));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X / 2 - v_.Y * 2, p1.Y + v.Y / 2 + v_.Y)));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X / 2 + v_.X, p1.Y + v.Y / 2 + v_.Y)));
                vertices.Add(new LwPolylineVertex(new Vector2(p1.X + v.X, p1.Y + v.Y)));
            }
            poly.IsClosed = false;
            poly.Vertexes.AddRange(vertices);
            return poly;
        }
        /// <summary>
        /// Same break line as above, placed on lay.
        /// </summary>
        public LwPolyline CreateEdges(Vector2 p1, Vector2 p2, Layer lay)
        {
            LwPolyline poly = CreateEdges(p1, p2);
            poly.Layer = lay;
            return poly;
        }

        /// <summary>
        /// Collects clones of lines, circles, lightweight polylines, multilines, xlines, hatches,
        /// texts, mtexts, dimensions, viewports, splines and wipeouts from source2. They go into
        /// one block named "Detalles de Columna", and an insert of that block is returned at
        /// position. Entity kinds not listed here, such as arcs or inserts, are not carried over.
        /// </summary>
        public Insert LoadData(DxfDocument source,DxfDocument source2, Vector2 position)
        {
            DxfDocument data = new DxfDocument();
            List<EntityObject> entityObjects = new List<EntityObject>();
            Block block = new Block("Detalles de Columna");
            Insert insert;

            // The block receives clones rather than the entity objects owned by source2.
            foreach (Line l1 in source2.Lines)
            {
                entityObjects.Add((EntityObject)l1.Clone());
            }
            foreach (Circle c1 in source2.Circles)
            {
                entityObjects.Add((EntityObject)c1.Clone());
            }
            foreach (LwPolyline p1 in source2.LwPolylines)
            {
                entityObjects.Add((EntityObject)p1.Clone());
            }
            foreach (MLine l1 in source2.MLines)
            {
                entityObjects.Add((EntityObject)l1.Clone());
            }
            foreach (XLine x1 in source2.XLines)
            {
                entityObjects.Add((EntityObject)x1.Clone());
            }
            foreach (Hatch h1 in source2.Hatches)
            {
                entityObjects.Add((EntityObject)h1.Clone());
            }
            foreach (netDxf.Entities.Text t1 in source2.Texts)
            {
                entityObjects.Add((EntityObject)t1.Clone());
            }
            foreach (MText m1 in source2.MTexts)
            {
                entityObjects.Add((EntityObject)m1.Clone());
            }
            foreach (Dimension d1 in source2.Dimensions)
            {
                entityObjects.Add((EntityObject)d1.Clone());
            }
            foreach (Viewport v1 in source2.Viewports)
            {
                entityObjects.Add((EntityObject)v1.Clone());
            }
            foreach (Spline s1 in source2.Splines)
            {
                entityObjects.Add((EntityObject)s1.Clone());
            }
            foreach (Wipeout w1 in source2.Wipeouts)
            {
                entityObjects.Add((EntityObject)w1.Clone());
            }
            block.Entities.AddRange(entityObjects);
            insert = new Insert(block, position);
            return insert;
        }
        
        /// <summary>
        /// Builds the same marker as CreateGrid with the same arguments.
        /// </summary>
        public Insert Create_Grid(Vector2 pos, double to, double angle, string texto, double width)
        {
            DxfDocument fill = new DxfDocument();

            LwPolyline line = new LwPolyline();
            line.Vertexes.Add(new LwPolylineVertex(0, 0));
            line.Vertexes.Add(new LwPolylineVertex(0, to));
            line.Linetype = netDxf.Tables.Linetype.Dashed;

            var circle = new Circle(new Vector2(0, to + width * 2.5), width * 2.5);

            var text = new AttributeDefinition("valor");
            {
                text.Alignment = TextAlignment.MiddleCenter;
                text.Value = texto;
            }
            double rad = angle * Math.PI / 180.0;
            double sinus = Math.Sin(rad);
            double cos = Math.Cos(rad);
            text.Position = new Vector3(-sinus * (to + width * 2.5), cos * (to + width * 2.5), 0);
            text.Height = width;
            text.Style = textCopy.Style;

            Block block = new Block("Grid", null, new List<AttributeDefinition> { text });
            fill.Blocks.Add(block);
            block.Entities.Add(line);
            block.Entities.Add(circle);
            var ins = new Insert(block, pos);
            ins.Rotation = angle;
            ins.Layer = layers[9];
            return ins;
        }
        /// <summary>
        /// Builds the same two-label marker as the matching CreateGrid overload.
        /// </summary>
        public Insert Create_Grid(Vector2 pos, double to, double angle, string X, string Y, double width)
        {
            DxfDocument fill = new DxfDocument();

            LwPolyline line = new LwPolyline();
            line.Vertexes.Add(new LwPolylineVertex(0, 0));
            line.Vertexes.Add(new LwPolylineVertex(0, to));
            line.Linetype = netDxf.Tables.Linetype.Dashed;

            var circle = new Circle(new Vector2(0, to + width * 1.25 * 3), width * 1.25);
            var circle2 = new Circle(new Vector2(0, to + width * 1.25), width * 1.25);

            var textX = new AttributeDefinition("X");
            var textY = new AttributeDefinition("Y");
            {
                textX.Alignment = TextAlignment.MiddleCenter;
                textX.Value = X;
                textY.Alignment = TextAlignment.MiddleCenter;
                textY.Value = Y;
            }
            double rad = angle * Math.PI / 180.0;
            double sinus = Math.Sin(rad);
            double cos = Math.Cos(rad);
            textX.Position = new Vector3(-sinus * (to + width * 1.25 * 3), cos * (to + width * 1.25 * 3), 0);
            textX.Height = width;
            textX.Style = textCopy.Style;
            textY.Position = new Vector3(-sinus * (to + width * 1.25), cos * (to + width * 1.25), 0);
            textY.Height = width;
            textY.Style = textCopy.Style;

            Block block = new Block("Gridbeam", null, new List<AttributeDefinition> { textX, textY });
            fill.Blocks.Add(block);
            block.Entities.Add(line);
            block.Entities.Add(circle);
            block.Entities.Add(circle2);
            var ins = new Insert(block, pos);
            ins.Rotation = angle;
            ins.Layer = layers[9];
            return ins;
        }

        /// <summary>
        /// Returns two entities in order: the outline polyline through points on layer, and a solid
        /// hatch bounded by that polyline on the same layer. The outline is not marked closed.
        /// </summary>
        public List<EntityObject> createfillpoly(List<Vector2> points, Layer layer)
        {
            List<EntityObject> entityObjects = new List<EntityObject>();
            entityObjects.Add(CreateListLine(points, 0, layer));
            List<HatchBoundaryPath> boundaryPaths = new List<HatchBoundaryPath>()
            {
            new HatchBoundaryPath(new List<EntityObject>
            {
                entityObjects[0]
            })};
            var pattern = HatchPattern.Solid;
            // The true argument makes the hatch associative with its boundary polyline,
            // entityObjects[0].
            Hatch hatch = new Hatch(pattern, boundaryPaths, true);
            hatch.Layer = layer;
            entityObjects.Add(hatch);
            return entityObjects;
        }
        /// <summary>
        /// Open polyline through pos in list order, with no layer set.
        /// </summary>
        public LwPolyline CreateListLine(List<Vector2> pos, double grosor)
        {
            LwPolyline polyline = new LwPolyline();

            List<LwPolylineVertex> vertices = new List<LwPolylineVertex>();
            foreach (Vector2 p in pos)
            {
                vertices.Add(new LwPolylineVertex(p));
            }
            polyline.Vertexes.AddRange(vertices);
            return polyline;
        }
        /// <summary>
        /// Same polyline as above, placed on layer.
        /// </summary>
        public LwPolyline CreateListLine(List<Vector2> pos, double grosor, Layer layer)
        {
            LwPolyline poly = CreateListLine(pos, grosor);
            poly.Layer = layer;
            return poly;
        }
        /// <summary>
        /// Builds a tie bar as an open polyline through pos. Some vertices get bulges, which in DXF
        /// curve the segment that starts at that vertex; the vertex count decides which ones. The
        /// line width is diametro, and the polyline goes on the Rebar tie layer.
        /// </summary>
        public LwPolyline CreatePolyTie(int mirror, List<Vector2> pos, double diametro)
        {

            LwPolyline polyline = new LwPolyline();

            List<LwPolylineVertex> vertices = new List<LwPolylineVertex>();
            for (int j = 0; j < pos.Count; j++)
            {
                vertices.Add(new LwPolylineVertex(pos[j].X, pos[j].Y));
            }
            polyline.IsClosed = false;
            polyline.Vertexes.AddRange(vertices);
            // This default bulge is the one used in the 14-vertex case. For any count other than
            // 6, 7 or 14, no bulge is set and every segment stays straight.
            double bulge = Math.Tan(.39269908169872414);
            // Six vertices: vertex 1 and vertex 3 get two different bend values.
            if (polyline.Vertexes.Count == 6)
            {
                bulge = Math.Tan(.5890486225480862);
                polyline.Vertexes[1].Bulge = bulge;
                bulge = Math.Tan(.39269908169872414);
                polyline.Vertexes[3].Bulge = bulge;
            }
            else if (polyline.Vertexes.Count == 7)
            {
                // Seven vertices: vertices 1 and 4 get the smaller bulge, and vertices 2 and 3 the
                // larger one.
                bulge = Math.Tan(.39269908169872414);
                polyline.Vertexes[1].Bulge = bulge;
                bulge = Math.Tan(.7853981633974483);
                polyline.Vertexes[2].Bulge = bulge;
                bulge = Math.Tan(.7853981633974483);
                polyline.Vertexes[3].Bulge = bulge;
                bulge = Math.Tan(.39269908169872414);
                polyline.Vertexes[4].Bulge = bulge;
            }
            else if (polyline.Vertexes.Count == 14)
            {
                // Fourteen vertices: the even vertices 2 to 10 bend one way when mirror is 1 or
                // less. The next test catches every mirror of 2 or more and negates the bulge,
                // which bends the arcs the other way.
                if (mirror <= 0 || mirror == 1)
                {
                    polyline.Vertexes[2].Bulge = bulge;
                    polyline.Vertexes[4].Bulge = bulge;
                    polyline.Vertexes[6].Bulge = bulge;
                    polyline.Vertexes[8].Bulge = bulge;
                    polyline.Vertexes[10].Bulge = bulge;
                }
                if (mirror == 2 || mirror >= 3)
                {
                    polyline.Vertexes[2].Bulge = -bulge;
                    polyline.Vertexes[4].Bulge = -bulge;
                    polyline.Vertexes[6].Bulge = -bulge;
                    polyline.Vertexes[8].Bulge = -bulge;
                    polyline.Vertexes[10].Bulge = -bulge;
                }
            }
            polyline.SetConstantWidth(diametro);
            polyline.Layer = layers[15];
            return polyline;
        }
        /// <summary>
        /// Middle-centred MText on lay. Its wrap width and style come from textCopy. A height below
        /// 0.01 is replaced by 0.1, so 0.005 becomes 0.1.
        /// </summary>
        public MText ShowText(Layer lay, Vector2 pos, string text, double Height)
        {
            if (Height < .01) { Height = .1; }
            MText dim = new MText(text, pos, Height, textCopy.RectangleWidth, textCopy.Style);
            dim.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dim.Layer = lay;
            return dim;
        }
        /// <summary>
        /// Same as above but on the Texts layer, and without the height clamp.
        /// </summary>
        public MText ShowText(Vector2 pos, string text, double Height)
        {
            MText dim = new MText(text, pos, Height, textCopy.RectangleWidth, textCopy.Style);
            dim.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dim.Layer = layers[16];
            return dim;
        }
        /// <summary>
        /// Texts-layer MText with a caller-given wrap width instead of textCopy's.
        /// </summary>
        public MText ShowText(Vector2 pos, string text, double Height, double rectanglewidth)
        {
            MText dim = new MText(text, pos, Height, rectanglewidth, textCopy.Style);
            dim.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dim.Layer = layers[16];
            return dim;
        }
        /// <summary>
        /// Texts-layer MText with its own wrap width and a rotation.
        /// </summary>
        public MText ShowText(Vector2 pos, string text, double Height, double rectanglewidth, double rotate)
        {
            MText dim = new MText(text, pos, Height, rectanglewidth, textCopy.Style);
            dim.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dim.Layer = layers[16];
            dim.Rotation = rotate;
            return dim;
        }
        /// <summary>
        /// Two-vertex open polyline from p1 to p2 on layer.
        /// </summary>
        public LwPolyline CreateLine(Vector2 p1, Vector2 p2, Layer layer)
        {
            LwPolyline line = CreateLine(p1, p2);
            line.Layer = layer;
            return line;
        }
        /// <summary>
        /// Two-vertex open polyline with no layer set.
        /// </summary>
        public LwPolyline CreateLine(Vector2 p1, Vector2 p2)
        {
            LwPolyline poly = new LwPolyline();
            List<LwPolylineVertex> vertices = new List<LwPolylineVertex>();

            vertices.Add(new LwPolylineVertex(p1));
            vertices.Add(new LwPolylineVertex(p2));

            poly.IsClosed = false;
            poly.Vertexes.AddRange(vertices);
            return poly;
        }

        /// <summary>
        /// Builds an insert of a block whose only entity is a solid hatch filling a width × height
        /// rectangle centred on the block origin. Because of that centring, pos is the box centre
        /// and the rotation turns the box about its centre.
        /// </summary>
        public Insert CreateFillBox(Vector2 pos, double width, double height, AciColor color1, AciColor color2, string bloque, double angle, Layer lay)
        {
            {
                // Each of these characters is replaced by '-' so the text can serve as a block
                // name. For example, "B1/2" becomes "B1-2".
                bloque = bloque.Replace('\\', '-');
                bloque = bloque.Replace('<', '-');
                bloque = bloque.Replace('>', '-');
                bloque = bloque.Replace('/', '-');
                bloque = bloque.Replace('?', '-');
                bloque = bloque.Replace('"', '-');
                bloque = bloque.Replace(':', '-');
                bloque = bloque.Replace(';', '-');
                bloque = bloque.Replace('*', '-');
                bloque = bloque.Replace('|', '-');
                bloque = bloque.Replace(',', '-');
                bloque = bloque.Replace('=', '-');
                bloque = bloque.Replace('`', '-');
            }
            DxfDocument fill = new DxfDocument();
            LwPolyline pline = new LwPolyline();
            List<LwPolylineVertex> vertices = new List<LwPolylineVertex>();

            color1 = AciColor.ByBlock;
            color2 = AciColor.ByLayer;
            // Corners relative to the centre. Example: width 4 and height 2 give (2,1), (-2,1),
            // (-2,-1), (2,-1).
            vertices.Add(new LwPolylineVertex(new Vector2(width / 2, height / 2)));
            vertices.Add(new LwPolylineVertex(new Vector2(-width / 2, height / 2)));
            vertices.Add(new LwPolylineVertex(new Vector2(-width / 2, -height / 2)));
            vertices.Add(new LwPolylineVertex(new Vector2(width / 2, -height / 2)));

            pline.Vertexes.AddRange(vertices);
            pline.IsClosed = true;
            pline.Color = color1;
            List<HatchBoundaryPath> boundaryPath = new List<HatchBoundaryPath>()
            {
            new HatchBoundaryPath(new List<EntityObject>
            {
                pline
            })};
            var pattern = HatchPattern.Solid;
            // The hatch colour is ByLayer and the insert colour is ByBlock, so the fill's colour
            // is governed by the layers involved.
            Hatch hatch = new Hatch(pattern, boundaryPath, true) { Color = color2 };
            Block block = new Block(bloque);
            fill.Blocks.Add(block);
            block.Entities.Add(hatch);
            Insert ins = new Insert(block, pos);
            ins.Rotation = angle;
            ins.Layer = lay;
            ins.Color = AciColor.ByBlock;
            return ins;
        }
        /// <summary>
        /// Aligned dimension between start and end, offset from that line, using dimensionCopy's
        /// style on the Dimensions layer.
        /// </summary>
        public AlignedDimension LineMedida(Vector2 start, Vector2 end, double offset, double height)
        {
            // The same value overrides both the dimension scale and the text height.
            DimensionStyleOverride styleOverride_Dimscale = new DimensionStyleOverride(DimensionStyleOverrideType.Dimscale, height);
            DimensionStyleOverride styleOverride_DimensionTextHeight = new DimensionStyleOverride(DimensionStyleOverrideType.DimensionTextHeight, height);
            AlignedDimension linea = new AlignedDimension(new Line(start, end), offset, dimensionCopy.Style);
            linea.Layer = layers[8];
            linea.StyleOverrides.Add(styleOverride_Dimscale);
            linea.StyleOverrides.Add(styleOverride_DimensionTextHeight);
            return linea;
        }

        /// <summary>
        /// Closed axis-aligned rectangle on the Boxes layer, with p1 and p3 as opposite corners.
        /// </summary>
        public LwPolyline CreatePolyConcrete(Vector2 p1, Vector2 p3)
        {
            LwPolyline poly = new LwPolyline();
            List<LwPolylineVertex> vertices = new List<LwPolylineVertex>();

            // The other two corners take one coordinate from each point. Example: p1 (0,0) and p3
            // (4,2) give (0,0), (4,0), (4,2), (0,2).
            vertices.Add(new LwPolylineVertex(p1));
            vertices.Add(new LwPolylineVertex(new Vector2(p3.X, p1.Y)));
            vertices.Add(new LwPolylineVertex(p3));
            vertices.Add(new LwPolylineVertex(new Vector2(p1.X, p3.Y)));

            poly.IsClosed = true;
            poly.SetConstantWidth(2);
            poly.Vertexes.AddRange(vertices);
            poly.Layer = layers[6];
            return poly;
        }
        /// <summary>
        /// Same rectangle, moved to lay.
        /// </summary>
        public LwPolyline CreatePolyConcrete(Vector2 p1, Vector2 p3, Layer lay)
        {
            LwPolyline poly = CreatePolyConcrete(p1, p3);
            poly.Layer = lay;
            return poly;
        }

        /// <summary>
        /// Builds an insert of a block holding a solid-hatched circle of diameter diametro centred
        /// on the origin, so position is the bar centre. It goes on the Rebar long layer.
        /// </summary>
        public Insert CreateFillCircle(Data data, Vector2 position, double diametro, string bloque)
        {
            {
                // When bloque is "Rebar" and the diameter is non-zero, the block name becomes the
                // MyName entry at the index where Diameters holds exactly this diameter. A
                // diameter that is not in Diameters gives index -1.
                if (bloque == "Rebar" && diametro != 0)
                    bloque = data.rebardata.MyName[data.rebardata.Diameters.FindIndex(n => n == diametro)];
                bloque = bloque.Replace('\\', '-');
                bloque = bloque.Replace('<', '-');
                bloque = bloque.Replace('>', '-');
                bloque = bloque.Replace('/', '-');
                bloque = bloque.Replace('?', '-');
                bloque = bloque.Replace('"', '-');
                bloque = bloque.Replace(':', '-');
                bloque = bloque.Replace(';', '-');
                bloque = bloque.Replace('*', '-');
                bloque = bloque.Replace('|', '-');
                bloque = bloque.Replace(',', '-');
                bloque = bloque.Replace('=', '-');
                bloque = bloque.Replace('`', '-');
            }
            AciColor color1, color2;
            DxfDocument fill = new DxfDocument();
            color1 = AciColor.ByBlock;
            color2 = AciColor.ByLayer;
            // The radius is half the given diameter.
            Circle circle = new Circle(new Vector2(0, 0), diametro / 2);
            List<HatchBoundaryPath> boundaryPaths = new List<HatchBoundaryPath>()
            {
            new HatchBoundaryPath(new List<EntityObject>
            {
                circle
            })};
            circle.Color = color1;
            var pattern = HatchPattern.Solid;
            Hatch hatch = new Hatch(pattern, boundaryPaths, true) { Color = color2 };
            Block block = new Block(bloque);
            fill.Blocks.Add(block);
            block.Entities.Add(hatch);
            Insert ins = new Insert(block, position);
            ins.Color = AciColor.ByBlock;
            ins.Layer = layers[14];
            return ins;
        }
        /// <summary>
        /// Same filled circle, moved to lay.
        /// </summary>
        public Insert CreateFillCircle(Data data, Vector2 position, double diametro, string bloque, Layer lay)
        {
            Insert ins = CreateFillCircle(data, position, diametro, bloque);

            ins.Layer = lay;
            return ins;
        }

        /// <summary>
        /// Same as LineMedida, except that name replaces the measured value as the shown text.
        /// </summary>
        public AlignedDimension LineMedidatext(Vector2 start, Vector2 end, double offset, string name, double height)
        {
            DimensionStyleOverride styleOverride_Dimscale = new DimensionStyleOverride(DimensionStyleOverrideType.Dimscale, height);
            DimensionStyleOverride styleOverride_DimensionTextHeight = new DimensionStyleOverride(DimensionStyleOverrideType.DimensionTextHeight, height);
            AlignedDimension linea = new AlignedDimension(new Line(start, end), offset, dimensionCopy.Style);
            linea.UserText = name;
            linea.Layer = layers[8];
            linea.StyleOverrides.Add(styleOverride_Dimscale);
            linea.StyleOverrides.Add(styleOverride_DimensionTextHeight);
            return linea;
        }
        private void CreateSolape(DxfDocument doc, Vector2 p, Vector2 post, double longRebar_, double longSolape_, Vector2 posing_R, bool mirror_)
        {
        }
        /// <summary>
        /// Closed triangle on the Label steel layer, centred on position. With d =
        /// dimension_triangle_steel, its base runs from (-d/2,-d/2) to (d/2,-d/2) and its apex is
        /// at (0,d/2).
        /// </summary>
        public LwPolyline CreateTriangle(Vector2 position)
        {
            LwPolyline poly = new LwPolyline();
            List<LwPolylineVertex> vertices = new List<LwPolylineVertex>();

            vertices.Add(new LwPolylineVertex(position + new Vector2(-parameters.dimension_triangle_steel / 2, -parameters.dimension_triangle_steel / 2)));
            vertices.Add(new LwPolylineVertex(position + new Vector2(0, parameters.dimension_triangle_steel / 2)));
            vertices.Add(new LwPolylineVertex(position + new Vector2(parameters.dimension_triangle_steel / 2, -parameters.dimension_triangle_steel / 2)));
            poly.IsClosed = true;
            poly.SetConstantWidth(2);
            poly.Vertexes.AddRange(vertices);
            poly.Layer = layers[13];
            return poly;
        }
        /// <summary>
        /// Circle with no layer set.
        /// </summary>
        public Circle CreateCicle(Vector2 position, double radio)
        {
            Circle cir = new Circle(position, radio);
            return cir;
        }
        /// <summary>
        /// Circle placed on lay.
        /// </summary>
        public Circle CreateCicle(Vector2 position, double radio, Layer lay)
        {
            Circle cir = new Circle(position, radio);
            cir.Layer = lay;
            return cir;
        }
        /// <summary>
        /// Middle-centred single-line text in textCopy's style, on the Texts layer.
        /// </summary>
        public netDxf.Entities.Text NormalText(Vector2 pos, string text, double height)
        {
            netDxf.Entities.Text norm = new netDxf.Entities.Text(text, pos, height, textCopy.Style);
            norm.Alignment = TextAlignment.MiddleCenter;
            norm.Layer = layers[16];
            return norm;
        }
        /// <summary>
        /// Same text, moved to lay.
        /// </summary>
        public netDxf.Entities.Text NormalText(Layer lay, Vector2 pos, string text, double height)
        {
            netDxf.Entities.Text norm = NormalText(pos, text, height);
            norm.Layer = lay;
            return norm;
        }

        /// <summary>
        /// Wraps entityObjects in a new block named from the sanitized bloque. Returns an insert of
        /// it at pos, turned by angle, on lay and coloured ByBlock.
        /// </summary>
        public Insert Insertblock(Vector2 pos, List<EntityObject> entityObjects, string bloque, double angle, Layer lay)
        {
            {
                bloque = bloque.Replace('\\', '-');
                bloque = bloque.Replace('<', '-');
                bloque = bloque.Replace('>', '-');
                bloque = bloque.Replace('/', '-');
                bloque = bloque.Replace('?', '-');
                bloque = bloque.Replace('"', '-');
                bloque = bloque.Replace(':', '-');
                bloque = bloque.Replace(';', '-');
                bloque = bloque.Replace('*', '-');
                bloque = bloque.Replace('|', '-');
                bloque = bloque.Replace(',', '-');
                bloque = bloque.Replace('=', '-');
                bloque = bloque.Replace('`', '-');
            }
            // Createblock applies the same character replacement again, which changes nothing on
            // an already replaced name.
            Block block = Createblock(entityObjects, bloque);
            DxfDocument doc = new DxfDocument();
            doc.Blocks.Add(block);

            Insert insert = new Insert(block, pos);
            insert.Rotation = angle;
            insert.Layer = lay;
            insert.Color = AciColor.ByBlock;
            return insert;
        }
        /// <summary>
        /// Inserts an existing block at pos with a uniform scale escala on all three axes.
        /// </summary>
        public Insert Insertblock(Vector2 pos, Block bloque, double angle, Layer lay, double escala)
        {
            Insert insert = new Insert(bloque, pos);
            insert.Rotation = angle;
            insert.Layer = lay;
            insert.Color = AciColor.ByBlock;
            insert.Scale = new Vector3(escala, escala, escala);
            return insert;
        }
        /// <summary>
        /// Adds block to doc before creating the insert.
        /// </summary>
        public Insert Insertblock(DxfDocument doc, Vector2 pos, Block block, double angle, Layer lay)
        {
            doc.Blocks.Add(block);

            Insert insert = new Insert(block, pos);
            insert.Rotation = angle;
            insert.Layer = lay;
            insert.Color = AciColor.ByBlock;
            return insert;
        }
        /// <summary>
        /// New block named from the sanitized bloque, holding entityObjects in list order.
        /// </summary>
        public Block Createblock(List<EntityObject> entityObjects, string bloque)
        {
            {
                bloque = bloque.Replace('\\', '-');
                bloque = bloque.Replace('<', '-');
                bloque = bloque.Replace('>', '-');
                bloque = bloque.Replace('/', '-');
                bloque = bloque.Replace('?', '-');
                bloque = bloque.Replace('"', '-');
                bloque = bloque.Replace(':', '-');
                bloque = bloque.Replace(';', '-');
                bloque = bloque.Replace('*', '-');
                bloque = bloque.Replace('|', '-');
                bloque = bloque.Replace(',', '-');
                bloque = bloque.Replace('=', '-');
                bloque = bloque.Replace('`', '-');
            }
            Block block = new Block(bloque);
            foreach (EntityObject entity in entityObjects)
            {
                block.Entities.Add(entity);
            }
            return block;
        }

        /// <summary>
        /// Layer with only a name; colour and linetype keep their defaults.
        /// </summary>
        public Layer CreateLayer(string name)
        {
            Layer layer = new Layer(name);
            return layer;
        }

        public Layer CreateLayer(string name, Color color)
        {
            Layer layer = new Layer(name);
            layer.Color = color;
            return layer;
        }
        public Layer CreateLayer(string name, Linetype line)
        {
            Layer layer = new Layer(name);
            layer.Linetype = line;
            return layer;
        }
        public Layer CreateLayer(string name, Color color, Linetype line)
        {
            Layer layer = new Layer(name);
            layer.Color = color;
            layer.Linetype = line;
            return layer;
        }

        /// <summary>
        /// Same as the (name, color, line) overload, with the arguments in the other order.
        /// </summary>
        public Layer CreateLayer(string name, Linetype line, Color color)
        {
            Layer layer = CreateLayer(name, color, line);
            return layer;
        }
        /// <summary>
        /// Rotates p counter-clockwise about the origin by angle degrees. Example: (1,0) rotated by
        /// 90 gives about (0,1).
        /// </summary>
        public Vector2 Rotar_vector(Vector2 p, double angle)
        {
            double rad = angle * Math.PI / 180.0;
            double sinus = Math.Sin(rad);
            double cos = Math.Cos(rad);
            double x = p.X;
            double y = p.Y;
            p = new Vector2(x * cos - y * sinus, x * sinus + y * cos);
            return p;
        }
        /// <summary>
        /// Direction from a to b in degrees, from Atan2, in the range -180 to 180. Example: a (0,0)
        /// and b (0,1) give 90.
        /// </summary>
        public double GetAngle(Vector2 a, Vector2 b)
        {
            var rad = Math.Atan2(b.Y - a.Y, b.X - a.X);
            return rad * (180 / Math.PI);
        }
        /// <summary>
        /// Rounds down to dec decimals. Example: 2.567 with dec 2 gives 256.7, then 256, then 2.56.
        /// Negative values move away from zero: -2.561 gives -2.57.
        /// </summary>
        public double redondearabajo(double redond, double dec)
        {
            redond = redond * Math.Pow(10, dec);
            redond = Math.Floor(redond);
            redond = redond / Math.Pow(10, dec);
            return redond;
        }
        /// <summary>
        /// Rounds up to dec decimals. Example: 2.561 with dec 2 gives 256.1, then 257, then 2.57.
        /// </summary>
        public double redondeararriba(double redond, double dec)
        {
            redond = redond * Math.Pow(10, dec);
            redond = Math.Ceiling(redond);
            redond = redond / Math.Pow(10, dec);
            return redond;
        }
        /// <summary>
        /// Builds a one-row label box. It adds a "Units:" heading, an outer rectangle from start to
        /// end, and up to six cells whose widths are in proportion to their character counts. Cells
        /// 4 to 6 each show a pair of texts, and each pair's width comes from the longer of its
        /// two.
        /// </summary>
        public List<EntityObject> countour_box(Vector2 start, Vector2 end, string text1, string text2, string text3, string text41, string text42, string text51, string text52, string text61, string text62)
        {
            List<EntityObject> entityObjects = new List<EntityObject>();

            int max41 = Math.Max(text41.Length, text42.Length);
            int max51 = Math.Max(text51.Length, text52.Length);
            int max61 = Math.Max(text61.Length, text62.Length);
            // total is a double, so a count divided by total gives a fraction, not an integer 0.
            double total = text1.Length + text2.Length + text3.Length + max41 + max51 + max61;
            double L_total = end.X - start.X;
            // The box is widened when it is too narrow for the text. Example: 20 characters with
            // text height 0.2 need 20 × 0.201 = 4.02. A width of 3 then moves end.X to start.X +
            // 4.02.
            if (L_total <= total * (parameters.section_text_height + .001))
            {
                L_total = total * (parameters.section_text_height + .001);
                end = new Vector2(start.X + L_total, end.Y);
            }
            // The heading is centred over the possibly widened box, two text heights above end.Y.
            string texthead = "Units: " + parameters.units;
            entityObjects.Add(NormalText(new Vector2((end.X + start.X) / 2, parameters.section_text_height * 2 + end.Y), texthead, parameters.section_text_height));
            // The outer rectangle uses the original end.Y, while each cell is 4 text heights tall
            // above start.Y.
            entityObjects.Add(CreatePolyConcrete(start, end));
            if (text1.Length != 0)
            {
                // Each cell spans its share of L_total. Example: 5 of 20 characters over a width
                // of 8 gives a cell 2 wide. The next cell starts at this cell's right edge.
                end = new Vector2(start.X + text1.Length / total * L_total, start.Y + parameters.section_text_height * 4);
                entityObjects.Add(CreatePolyConcrete(start, end, layers[6]));
                entityObjects.Add(ShowText((start + end) / 2, text1, parameters.section_text_height));
                start = new Vector2(end.X, start.Y);
            }
            if (text2.Length != 0)
            {
                end = new Vector2(start.X + text2.Length / total * L_total, start.Y + parameters.section_text_height * 4);
                entityObjects.Add(CreatePolyConcrete(start, end, layers[6]));
                entityObjects.Add(ShowText((start + end) / 2, text2, parameters.section_text_height));
                start = new Vector2(end.X, start.Y);
            }
            if (text3.Length != 0)
            {
                end = new Vector2(start.X + text3.Length / total * L_total, start.Y + parameters.section_text_height * 4);
                entityObjects.Add(CreatePolyConcrete(start, end, layers[6]));
                entityObjects.Add(ShowText((start + end) / 2, text3, parameters.section_text_height));
                start = new Vector2(end.X, start.Y);
            }
            // The cell is skipped when text41 is empty, even if text42 is not, although max41 was
            // still counted in total. The MText wrap width is text height × text41's length.
            if (text41.Length != 0)
            {
                end = new Vector2(start.X + max41 / total * L_total, start.Y + parameters.section_text_height * 4);
                entityObjects.Add(CreatePolyConcrete(start, end, layers[6]));
                entityObjects.Add(ShowText((start + end) / 2, text41 + text42, parameters.section_text_height,parameters.section_text_height*text41.Length));
                start = new Vector2(end.X, start.Y);
            }
            if (text51.Length != 0)
            {
                end = new Vector2(start.X + max51 / total * L_total, start.Y + parameters.section_text_height * 4);
                entityObjects.Add(CreatePolyConcrete(start, end, layers[6]));
                entityObjects.Add(ShowText((start + end) / 2, text51 + text52, parameters.section_text_height, parameters.section_text_height * text51.Length));
                start = new Vector2(end.X, start.Y);
            }
            // Last cell: start is not advanced after it.
            if (text61.Length != 0)
            {
                end = new Vector2(start.X + max61 / total * L_total, start.Y + parameters.section_text_height * 4);
                entityObjects.Add(CreatePolyConcrete(start, end, layers[6]));
                entityObjects.Add(ShowText((start + end) / 2, text61 + text62, parameters.section_text_height, parameters.section_text_height * text61.Length));
            }
            return entityObjects;
        }

        /// <summary>
        /// Draws a table from texts_list, rows going downward from start, each row 2·text_height
        /// tall. Every column is as wide as its share of L_total, in proportion to its longest
        /// text.
        /// </summary>
        public List<EntityObject> countour_box_table(Vector2 start, Vector2 end, List<List<string>> texts_list, double text_height)
        {
            Vector2 start_=start;
            List<double> lengths = new List<double>();
            List<EntityObject> entityObjects = new List<EntityObject>();
            // The first row fixes the column count. A later row with more cells than the first
            // would index past lengths.
            for(int i=0;i< texts_list.Count;i++)
            {
                for(int j = 0; j < texts_list[i].Count; j++)
                {
                    if (i == 0)
                        lengths.Add(texts_list[i][j].Length);
                    else
                        lengths[j] = Math.Max(lengths[j], texts_list[i][j].Length);
                }
            }
            double total = lengths.Sum();
            double L_total = end.X - start.X;
            // When the width is too small, the text height is shrunk instead of widening the
            // table. Example: 50 characters across a width of 5 with height 0.2 (5 ≤ 10.05) gives
            // 5/50 - 0.001 = 0.099.
            if (L_total <= total* (text_height + .001))
            {
                text_height = L_total / total-.001;
            }
            for (int i = 0; i < texts_list.Count; i++)
            {
                for (int j = 0; j < texts_list[i].Count; j++)
                {
                    string text1 = texts_list[i][j];
                    // The cell runs down from start.Y to start.Y - 2·text_height, and its width is
                    // the column's share of L_total.
                    end = new Vector2(start.X + lengths[j] / total * L_total, start.Y - text_height * 2);
                    entityObjects.Add(CreatePolyConcrete( start, end, layers[6]));
                    entityObjects.Add(ShowText((start + end) / 2, text1, text_height, text_height * text1.Length));
                    start = new Vector2(end.X, start.Y);
                }
                // The next row starts back at the left edge, at the bottom of the row just drawn.
                start = new Vector2(start_.X, end.Y);
            }
            return entityObjects;
        }
        /// <summary>
        /// Returns the largest of L0/6, width, height and min_l0. Example: L0 3, width 0.4, height
        /// 0.6 and min_l0 0.45 give 0.5, then 0.6.
        /// </summary>
        public double longitud(double L0, double width, double height)
        {
            L0 /= 6;
            if (L0 < width)
                L0 = width;
            if (L0 < height)
                L0 = height;
            if (L0 < parameters.min_l0)
                L0 = parameters.min_l0;
            return L0;
        }

        /// <summary>
        /// Tie spacing is tie legs × tie bar area / required area, reduced to the limits below.
        /// Example: 2 × 0.71 / 0.05 = 28.4. Width 30 caps it at 7.5, and 6 × a REdiam of 0.95 gives
        /// 5.7. With max_tie_spaceing 10, the result is 5.7.
        /// </summary>
        public double espaciamientoestriboscol(double espacio, double width, double height, double  RamasEstribos, double AreaEstribo, double Arearequerida, double RCdiam, double REdiam)
        {
            // A zero required area is replaced by a tiny value, so the division gives a huge
            // spacing that the caps then cut down.
            if (Arearequerida == 0)
                Arearequerida = .000000000001;
            // A zero espacio computes the spacing and also caps it at a quarter of width and of
            // height.
            if (espacio == 0)
            {
                espacio = RamasEstribos * AreaEstribo / Arearequerida;
                if (espacio > width / 4)
                    espacio = width / 4;
                if (espacio > height / 4)
                    espacio = height / 4;
            }
            else
            {
                // With a non-zero espacio, the passed value is replaced by the computed one, and
                // the quarter-width and quarter-height caps are not applied.
                espacio = RamasEstribos * AreaEstribo / Arearequerida;
            }
            // Both diameter caps and the parameter maximum apply in either branch.
            if (espacio > RCdiam * 6)
                espacio = RCdiam * 6;
            if (espacio > REdiam * 6)
                espacio = REdiam * 6;
            if (espacio > parameters.max_tie_spaceing)
                espacio = parameters.max_tie_spaceing;
            return espacio;
        }
        /// <summary>
        /// Returns two open polylines through positions in list order, the second with transparency
        /// 65, and sets no layer on either. At least two positions are needed, because positions[1]
        /// is read.
        /// </summary>
        public List<EntityObject> createfillpoly(List<Vector2> positions, double width)
        {
            List<EntityObject> entityObjects = new List<EntityObject>();
            LwPolyline polyline = new LwPolyline();
            LwPolyline poly = new LwPolyline();
            Vector2 first = positions[0];
            Vector2 secund = positions[1];
            double rad = Math.PI * GetAngle(positions[0], positions[1]) / 180.0;
            double sin = Math.Sin(rad);
            double cos = Math.Cos(rad);
            List<LwPolylineVertex> verticesp = new List<LwPolylineVertex>();
            List<LwPolylineVertex> vertices = new List<LwPolylineVertex>();
            vertices.Add(new LwPolylineVertex(positions[0] + new Vector2(-sin, cos) * width));
            List<Vector2> points = new List<Vector2>();
            for (int i = 0; i < positions.Count; i++)
            {
                verticesp.Add(new LwPolylineVertex(positions[i]));
                points.Add(positions[i]);
            }
            poly = CreateListLine(points, width);
            poly.Transparency.Value = 65;

            entityObjects.Add(CreateListLine(points, 0));
            entityObjects.Add(poly);

            return entityObjects;
        }


        /// <summary>
        /// Filled by LayersInitialization; the index positions listed there are read directly by
        /// many methods here.
        /// </summary>
        public List<Layer> layers = new List<Layer>();
    }
}

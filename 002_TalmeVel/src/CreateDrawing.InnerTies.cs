/*
 * Draws the transverse ties of a column section into the DXF document held by the partial
 * CreateDrawing class. Rebar_H and Rebar_W use the bar counts r2 (along pointsH) and r3 (along
 * pointsW) to choose between a diamond tie, single crossties through CreatePercha, or handing the
 * work to CarculoEstribosH/W. Rebar_W skips the three-by-three case because Rebar_H draws both
 * directions there. CreateTie builds a closed tie with a hook whose corner rotates through the
 * shared mirror field on each section call, and copies each section tie into elevation_sections
 * shifted by column_elevation_pos. Cut-list pieces are placed at the positionDespiece cursor,
 * which the crosstie branches advance after each piece; the rest draws evenly spaced middle lines
 * with a bar label and a concrete outline.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalmeVel
{
    partial class CreateDrawing
    {

        /// <summary>
        /// Draws nothing for r2 of 2 or less. Exactly 3 draws the height crosstie, plus the width
        /// crosstie or a diamond for a square section when r3 is also 3. More than 3 delegates with
        /// a spacing of distacia/(r2 - 1); for example r2 = 5 and distacia = 40 give 10.
        /// </summary>
        public void Rebar_H(double width, double height, string tie_size, double N, double distacia, int r2, int r3)
        {
            // Emptied on every call, even when r2 is 2 or less and nothing is drawn.
            nameTIe.Clear();
            if (r2 > 2)
            {
                if (r2 == 3)
                {
                    if (r3 == 3)
                    {
                        // A square section with three bars each way gets one diamond through
                        // pointsW[0], pointsH[1], pointsW[1] and pointsH[0] instead of two
                        // crossties. N is scaled by 1/√2, so N = 5 passes about 3.54. The second
                        // call draws the cut-list copy shifted by positionDespiece but, unlike the
                        // crosstie branches, does not advance the cursor.
                        if (height == width)
                        {
                            CreateRombo(pointsW[0], pointsH[1], pointsW[1], pointsH[0], Math.Sqrt(N * N / 2), tie_size, false);
                            CreateRombo(positionDespiece + pointsW[0], positionDespiece + pointsH[1], positionDespiece + pointsW[1], positionDespiece + pointsH[0], Math.Sqrt(N * N / 2), tie_size, true);
                        }
                        else
                        {
                            // Section crossties come first (last argument false), then cut-list
                            // copies rebuilt at positionDespiece.X with the same length and Y. The
                            // cursor moves right by each piece length plus
                            // Space_Between_Ties_Pices so the next piece starts clear of it; a
                            // length of 30 and spacing of 10 move it 40.
                            CreatePercha(false, pointsH[0], pointsH[1], N, tie_size, false);
                            CreatePercha(true, pointsW[0], pointsW[1], N, tie_size, false);
                            CreatePercha(false, new Vector2(positionDespiece.X, pointsH[0].Y), new Vector2(positionDespiece.X + pointsH[1].X - pointsH[0].X, pointsH[1].Y), N, tie_size, true);
                            positionDespiece += new Vector2(pointsH[1].X - pointsH[0].X + parameters.Space_Between_Ties_Pices, 0);
                            CreatePercha(true, new Vector2(positionDespiece.X, pointsW[0].Y), new Vector2(positionDespiece.X + pointsW[1].X - pointsW[0].X, pointsW[1].Y), N, tie_size, true);
                            positionDespiece += new Vector2(pointsW[1].X - pointsW[0].X + parameters.Space_Between_Ties_Pices, 0);
                        }
                    }
                    else
                    {
                        // With r3 other than 3, only the crosstie along pointsH is drawn here; the
                        // width direction is handled by Rebar_W.
                        CreatePercha(false, pointsH[0], pointsH[1], N, tie_size, false);
                        CreatePercha(false, new Vector2(positionDespiece.X, pointsH[0].Y), new Vector2(positionDespiece.X + pointsH[1].X - pointsH[0].X, pointsH[1].Y), N, tie_size, true);
                        positionDespiece += new Vector2(pointsH[1].X - pointsH[0].X + parameters.Space_Between_Ties_Pices, 0);
                    }
                }
                else
                {
                    // Here r2 - 1 is at least 3, so distacia is split into r2 - 1 equal gaps.
                    CarculoEstribosH(r2, distacia / (r2 - 1), pointsH, N, tie_size);
                }
            }
        }


        /// <summary>
        /// Width counterpart of Rebar_H, driven by r3 and pointsW, and it also clears nameTIe on
        /// every call.
        /// </summary>
        public void Rebar_W(double width, double height, string tie_size, double N, double distacia, int r2, int r3)
        {
            nameTIe.Clear();
            if (r3 > 2)
            {
                if (r3 == 3)
                {
                    // When r2 is also 3, Rebar_H draws the width direction itself (diamond or
                    // crosstie), so this branch draws only when r2 differs.
                    if (r2 != 3)
                    {
                        CreatePercha(true, pointsW[0], pointsW[1], N, tie_size, false);
                        CreatePercha(true, new Vector2(positionDespiece.X, pointsW[0].Y), new Vector2(positionDespiece.X + pointsW[1].X - pointsW[0].X, pointsW[1].Y), N, tie_size, true);
                        positionDespiece += new Vector2(pointsW[1].X - pointsW[0].X + parameters.Space_Between_Ties_Pices, 0);
                    }
                }
                else
                {
                    // For example, r3 = 4 and distacia = 30 give a spacing of 10.
                    CarculoEstribosW(r3, distacia / (r3 - 1), pointsW, N, tie_size);
                }
            }
        }


        /// <summary>
        /// Draws one closed tie around p1..p4, pushed outward by N, with the hook at the corner
        /// chosen by mirror. With dimencion false it is a section tie that is also copied for the
        /// elevation; with true it is a cut-list piece carrying dimension lines.
        /// </summary>
        public void CreateTie(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, double N, string tiesize, bool dimencion)
        {

            // tiesize must appear in MyName; otherwise IndexOf returns -1 and the array access
            // throws.
            double d = data.rebardata.Diameters[Array.IndexOf(data.rebardata.MyName, tiesize)];
            if (dimencion)
            {
                // Vertical dimension across the outer edges (p1.Y - N to p4.Y + N) and horizontal
                // dimension (p1.X - N to p2.X + N), placed on opposite sides by the sign of
                // dimension_offset.
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X, p1.Y - N), new Vector2(p4.X, p4.Y + N), parameters.dimension_offset, parameters.section_text_height));
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X - N, p1.Y), new Vector2(p2.X + N, p2.Y), -parameters.dimension_offset, parameters.section_text_height));
                // The midpoint of p1-p2, raised by text_offset, is stored as this piece's label
                // anchor.
                despiecetextpoints.Add((p1 + p2) / 2 + new Vector2(0, parameters.text_offset));
                // Steps mirror back one corner, and the forward step after the points undoes it. A
                // cut-list piece therefore leaves mirror unchanged and hooks at the same corner as
                // the section tie just before it: that tie drew with 1 and left 2, so this steps
                // to 1, draws, and returns to 2.
                switch (mirror)
                {
                    case 0: mirror = 3; break;
                    case 1: mirror = 0; break;
                    case 2: mirror = 1; break;
                    case 3: mirror = 2; break;
                }

            }
            // Each branch lists 14 vertices: the hook tip, a hook leg, then each corner as two
            // chamfer points N outside p1..p4, back around to the start corner, and the second
            // hook leg. Both legs are shifted by d/√2 (d = 1.0 gives about 0.71) so the
            // overlapping ends don't coincide, and ganchoStribos sets the 45° hook length.
            List<Vector2> points = new List<Vector2>();
            // A mirror of 0 (or any negative value) puts the hook at p1, 1 at p2's corner, 2 at
            // the p1.X/p3.Y corner, and 3 or more at p3's corner.
            if (mirror <= 0)
            {
                points.Add(new Vector2(p1.X - N + ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p1.X - N, p1.Y + Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p1.X - N, p1.Y));
                points.Add(new Vector2(p1.X, p1.Y - N));
                points.Add(new Vector2(p2.X, p2.Y - N));
                points.Add(new Vector2(p2.X + N, p2.Y));
                points.Add(new Vector2(p3.X + N, p3.Y));
                points.Add(new Vector2(p3.X, p3.Y + N));
                points.Add(new Vector2(p4.X, p4.Y + N));
                points.Add(new Vector2(p4.X - N, p4.Y));
                points.Add(new Vector2(p1.X - N, p1.Y));
                points.Add(new Vector2(p1.X, p1.Y - N));
                points.Add(new Vector2(p1.X + Math.Sqrt(d * d / 2), p1.Y - N));
                points.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(d * d / 2), p1.Y - N + ganchoStribos));
            }

            // Same outline reflected in X: the X values of p1 and p2 are exchanged, and those of
            // p3 and p4, so the hook lands at the p2.X/p1.Y corner.
            if (mirror == 1)
            {
                points.Add(new Vector2(p2.X + N - ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p2.X + N, p1.Y + Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p2.X + N, p1.Y));
                points.Add(new Vector2(p2.X, p1.Y - N));
                points.Add(new Vector2(p1.X, p2.Y - N));
                points.Add(new Vector2(p1.X - N, p2.Y));
                points.Add(new Vector2(p4.X - N, p3.Y));
                points.Add(new Vector2(p4.X, p3.Y + N));
                points.Add(new Vector2(p3.X, p4.Y + N));
                points.Add(new Vector2(p3.X + N, p4.Y));
                points.Add(new Vector2(p2.X + N, p1.Y));
                points.Add(new Vector2(p2.X, p1.Y - N));
                points.Add(new Vector2(p2.X - Math.Sqrt(d * d / 2), p1.Y - N));
                points.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(d * d / 2), p1.Y - N + ganchoStribos));
            }

            // Reflected in Y: the Y values of p1/p2 and p3/p4 are exchanged, so the hook lands at
            // the p1.X/p3.Y corner.
            if (mirror == 2)
            {
                points.Add(new Vector2(p1.X - N + ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p1.X - N, p3.Y - Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p1.X - N, p3.Y));
                points.Add(new Vector2(p1.X, p3.Y + N));
                points.Add(new Vector2(p2.X, p4.Y + N));
                points.Add(new Vector2(p2.X + N, p4.Y));
                points.Add(new Vector2(p3.X + N, p1.Y));
                points.Add(new Vector2(p3.X, p1.Y - N));
                points.Add(new Vector2(p4.X, p2.Y - N));
                points.Add(new Vector2(p4.X - N, p2.Y));
                points.Add(new Vector2(p1.X - N, p3.Y));
                points.Add(new Vector2(p1.X, p3.Y + N));
                points.Add(new Vector2(p1.X + Math.Sqrt(d * d / 2), p3.Y + N));
                points.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(d * d / 2), p3.Y + N - ganchoStribos));
            }

            // Reflected in both X and Y, so the hook lands at the p2.X/p3.Y corner.
            if (mirror >= 3)
            {
                points.Add(new Vector2(p2.X + N - ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p2.X + N, p3.Y - Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p2.X + N, p3.Y));
                points.Add(new Vector2(p2.X, p3.Y + N));
                points.Add(new Vector2(p1.X, p4.Y + N));
                points.Add(new Vector2(p1.X - N, p4.Y));
                points.Add(new Vector2(p4.X - N, p1.Y));
                points.Add(new Vector2(p4.X, p1.Y - N));
                points.Add(new Vector2(p3.X, p2.Y - N));
                points.Add(new Vector2(p3.X + N, p2.Y));
                points.Add(new Vector2(p2.X + N, p3.Y));
                points.Add(new Vector2(p2.X, p3.Y + N));
                points.Add(new Vector2(p2.X - Math.Sqrt(d * d / 2), p3.Y + N));
                points.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(d * d / 2), p3.Y + N - ganchoStribos));
            }

            // Advances to the next corner for the next tie (0→1→2→3→0); values outside 0–3 are
            // left as they are.
            switch (mirror)
            {
                case 0: mirror = 1; break;
                case 1: mirror = 2; break;
                case 2: mirror = 3; break;
                case 3: mirror = 0; break;
            }

            // CreatePolyTie receives mirror after the step, that is, the next corner's value
            // rather than the one used to build the points.
            if (dimencion)
                doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, points, d));
            else
            {
                LwPolyline polyline = getDrawingComponent.CreatePolyTie(mirror, points, d);
                doc.AddEntity(polyline);
                // The clone is taken after the original is added, so moving its vertices leaves
                // the drawn section tie in place. Subtracting column_elevation_pos expresses the
                // copy relative to that point.
                LwPolyline polyline2 = polyline.Clone() as LwPolyline;
                for (int i = 0; i < polyline2.Vertexes.Count; i++)
                {
                    polyline2.Vertexes[i].Position = polyline2.Vertexes[i].Position - column_elevation_pos;
                }
                // Only the shifted section copy is checked and kept in elevation_sections;
                // cut-list pieces never reach it.
                ties_check(polyline2, tiesize);
                elevation_sections.Add(polyline2);
            }
        }


        /// <summary>
        /// Identical to the other CreateTie, except that the dimension lines use 2 * height as
        /// their offset and height as their text size instead of the parameters values.
        /// </summary>
        public void CreateTie(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, double N, string tiesize, bool dimencion, double height)
        {

            double d = data.rebardata.Diameters[Array.IndexOf(data.rebardata.MyName, tiesize)];
            if (dimencion)
            {
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X, p1.Y - N), new Vector2(p4.X, p4.Y + N), 2 * height, height));
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X - N, p1.Y), new Vector2(p2.X + N, p2.Y), -2 * height, height));
                despiecetextpoints.Add((p1 + p2) / 2 + new Vector2(0, parameters.text_offset));
                switch (mirror)
                {
                    case 0: mirror = 3; break;
                    case 1: mirror = 0; break;
                    case 2: mirror = 1; break;
                    case 3: mirror = 2; break;
                }

            }
            List<Vector2> points = new List<Vector2>();
            if (mirror <= 0)
            {
                points.Add(new Vector2(p1.X - N + ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p1.X - N, p1.Y + Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p1.X - N, p1.Y));
                points.Add(new Vector2(p1.X, p1.Y - N));
                points.Add(new Vector2(p2.X, p2.Y - N));
                points.Add(new Vector2(p2.X + N, p2.Y));
                points.Add(new Vector2(p3.X + N, p3.Y));
                points.Add(new Vector2(p3.X, p3.Y + N));
                points.Add(new Vector2(p4.X, p4.Y + N));
                points.Add(new Vector2(p4.X - N, p4.Y));
                points.Add(new Vector2(p1.X - N, p1.Y));
                points.Add(new Vector2(p1.X, p1.Y - N));
                points.Add(new Vector2(p1.X + +Math.Sqrt(d * d / 2), p1.Y - N));
                points.Add(new Vector2(p1.X + +ganchoStribos + Math.Sqrt(d * d / 2), p1.Y - N + ganchoStribos));
            }

            if (mirror == 1)
            {
                points.Add(new Vector2(p2.X + N - ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p2.X + N, p1.Y + Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p2.X + N, p1.Y));
                points.Add(new Vector2(p2.X, p1.Y - N));
                points.Add(new Vector2(p1.X, p2.Y - N));
                points.Add(new Vector2(p1.X - N, p2.Y));
                points.Add(new Vector2(p4.X - N, p3.Y));
                points.Add(new Vector2(p4.X, p3.Y + N));
                points.Add(new Vector2(p3.X, p4.Y + N));
                points.Add(new Vector2(p3.X + N, p4.Y));
                points.Add(new Vector2(p2.X + N, p1.Y));
                points.Add(new Vector2(p2.X, p1.Y - N));
                points.Add(new Vector2(p2.X - Math.Sqrt(d * d / 2), p1.Y - N));
                points.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(d * d / 2), p1.Y - N + ganchoStribos));
            }

            if (mirror == 2)
            {
                points.Add(new Vector2(p1.X - N + ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p1.X - N, p3.Y - Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p1.X - N, p3.Y));
                points.Add(new Vector2(p1.X, p3.Y + N));
                points.Add(new Vector2(p2.X, p4.Y + N));
                points.Add(new Vector2(p2.X + N, p4.Y));
                points.Add(new Vector2(p3.X + N, p1.Y));
                points.Add(new Vector2(p3.X, p1.Y - N));
                points.Add(new Vector2(p4.X, p2.Y - N));
                points.Add(new Vector2(p4.X - N, p2.Y));
                points.Add(new Vector2(p1.X - N, p3.Y));
                points.Add(new Vector2(p1.X, p3.Y + N));
                points.Add(new Vector2(p1.X + Math.Sqrt(d * d / 2), p3.Y + N));
                points.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(d * d / 2), p3.Y + N - ganchoStribos));
            }

            if (mirror >= 3)
            {
                points.Add(new Vector2(p2.X + N - ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p2.X + N, p3.Y - Math.Sqrt(d * d / 2)));
                points.Add(new Vector2(p2.X + N, p3.Y));
                points.Add(new Vector2(p2.X, p3.Y + N));
                points.Add(new Vector2(p1.X, p4.Y + N));
                points.Add(new Vector2(p1.X - N, p4.Y));
                points.Add(new Vector2(p4.X - N, p1.Y));
                points.Add(new Vector2(p4.X, p1.Y - N));
                points.Add(new Vector2(p3.X, p2.Y - N));
                points.Add(new Vector2(p3.X + N, p2.Y));
                points.Add(new Vector2(p2.X + N, p3.Y));
                points.Add(new Vector2(p2.X, p3.Y + N));
                points.Add(new Vector2(p2.X - Math.Sqrt(d * d / 2), p3.Y + N));
                points.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(d * d / 2), p3.Y + N - ganchoStribos));
            }

            switch (mirror)
            {
                case 0: mirror = 1; break;
                case 1: mirror = 2; break;
                case 2: mirror = 3; break;
                case 3: mirror = 0; break;
            }

            if (dimencion)
                doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, points, d));
            else
            {
                LwPolyline polyline = getDrawingComponent.CreatePolyTie(mirror, points, d);
                doc.AddEntity(polyline);
                LwPolyline polyline2 = polyline.Clone() as LwPolyline;
                for (int i = 0; i < polyline2.Vertexes.Count; i++)
                {
                    polyline2.Vertexes[i].Position = polyline2.Vertexes[i].Position - column_elevation_pos;
                }
                ties_check(polyline2, tiesize);
                elevation_sections.Add(polyline2);
            }

        }

        /// <summary>
        /// Splits the vertical span from p2.Y to p1.Y into points - 1 equal gaps and draws a
        /// horizontal line at each interior division, with both ends excluded, on layers[18].
        /// </summary>
        public void DrawLinesMiddle(Vector2 p1, Vector2 p2, int points, bool act)
        {
            var distance = p1.Y - p2.Y;
            // For example, p2.Y = 0, p1.Y = 60 and points = 4 give gaps of 20 and lines at 20 and
            // 40. Two or fewer points draw no lines.
            for (int i = 1; i < (points - 1); i++)
            {
                doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(p1.X, p2.Y + i * distance / (points - 1)), new Vector2(p2.X, p2.Y + i * distance / (points - 1)), getDrawingComponent.layers[18]));
            }
            // The label sits offset_beam_name above the top interior line, at the X midpoint. It
            // reads (points - 2) * 2 bars (4 for points = 4) and gives L as |p2.X - p1.X| rounded
            // to two decimals.
            if (act)
                doc.AddEntity(getDrawingComponent.NormalText(new Vector2((p1.X + p2.X) / 2, p2.Y + distance * (points - 2) / (points - 1)) + new Vector2(0, parameters.offset_beam_name), ((points - 2) * 2).ToString() + "ø" + parameters.torcionNameRebar + "(L = " + Math.Abs(Math.Round(new Vector2(p2.X, p2.Y + distance / (points - 1)).X - new Vector2(p1.X, p2.Y + distance / (points - 1)).X, 2)) + ")", parameters.beam_text_1_height));
        }

        /// <summary>
        /// Builds the same lines and label as DrawLinesMiddle but returns them in a list instead of
        /// adding them to doc, so the caller decides where they go.
        /// </summary>
        public List<EntityObject> DrawLinesMiddle_entities(Vector2 p1, Vector2 p2, int points, bool act)
        {
            List<EntityObject> entities = new List<EntityObject>();
            var distance = p1.Y - p2.Y;
            for (int i = 1; i < (points - 1); i++)
            {
                entities.Add(getDrawingComponent.CreateLine(new Vector2(p1.X, p2.Y + i * distance / (points - 1)), new Vector2(p2.X, p2.Y + i * distance / (points - 1)), getDrawingComponent.layers[18]));
            }
            if (act)
                entities.Add(getDrawingComponent.NormalText(new Vector2((p1.X + p2.X) / 2, p2.Y + distance * (points - 2) / (points - 1)) + new Vector2(0, parameters.offset_beam_name), ((points - 2) * 2).ToString() + "ø" + parameters.torcionNameRebar + "(L = " + Math.Abs(Math.Round(new Vector2(p2.X, p2.Y + distance / (points - 1)).X - new Vector2(p1.X, p2.Y + distance / (points - 1)).X, 2)) + ")", parameters.beam_text_1_height));
            return entities;
        }

        /// <summary>
        /// Concrete outline between corners p1 and p2, both shifted by position.
        /// </summary>
        public void CreateBoxBean(Vector2 position, Vector2 p1, Vector2 p2)
        {
            doc.AddEntity(getDrawingComponent.CreatePolyConcrete(position + p1, position + p2));
        }
    }
}

/*
 * Builds the outline of a closed rectangular tie with two 45° hooked ends, draws its dimensions
 * for a section, and counts how many ties fit along a member. Each tie routine looks up the bar
 * diameter by size name and lists the outline's vertices for one of four hook corners. It then
 * hands them to getDrawingComponent.CreatePolyTie. In detail mode the result goes to the drawing
 * with dimension lines and a label point; otherwise a copy shifted by column_elevation_pos is also
 * checked with ties_check and kept in elevation_sections. Calculos_Tie grows the shared Long0T and
 * Long0B end-zone lengths, sets Long1, and sums the ties in both end zones and the middle.
 */
using netDxf;
using netDxf.Blocks;
using netDxf.Collections;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;
using netDxf.Tables;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalmeVel {
    partial class CreateDrawing {

        /// <summary>
        /// Draws one tie around the corners p1 (lower left), p2 (lower right), p3 (upper right) and
        /// p4 (upper left), pushed out by N. The mirror value (0 to 3) picks the hooked corner.
        /// When dimencion is true it also adds dimensions and a label point; otherwise the tie is
        /// also recorded for the elevation view.
        /// </summary>
        public void CreateTie(int mirror, double ganchoStribos,
            List<Vector2> despiecetextpoints,
            Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, double N, string tiesize, bool dimencion) {

            // The diameter is found by the position of tiesize in MyName, so Diameters and MyName
            // must share order. A name missing from MyName gives index -1.
            double D = data.rebardata.Diameters[Array.IndexOf(data.rebardata.MyName, tiesize)];

            if (dimencion) {
                // The vertical dimension runs from N below p1 to N above p4, and the horizontal
                // one from N left of p1 to N right of p2. Both measure the outer size of the tie,
                // and their offsets have opposite signs so they sit on different sides.
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X, p1.Y - N), new Vector2(p4.X, p4.Y + N), parameters.dimension_offset, parameters.section_text_height));
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X - N, p1.Y), new Vector2(p2.X + N, p2.Y), -parameters.dimension_offset, parameters.section_text_height));
                // The label point sits at the middle of the bottom edge, raised by text_offset. It
                // is appended to the caller's list.
                despiecetextpoints.Add((p1 + p2) / 2 + new Vector2(0, parameters.text_offset));
                // Steps mirror back by one (0→3, 1→0, 2→1, 3→2). Together with the step forward
                // after the vertex lists, this means the detail view builds its vertices for
                // corner m-1 but passes m itself to CreatePolyTie. The elevation path builds for m
                // and passes m+1 instead. Values outside 0 to 3 are left unchanged.
                switch (mirror) {
                    case 0: { mirror = 3; break; }
                    case 1: { mirror = 0; break; }
                    case 2: { mirror = 1; break; }
                    case 3: { mirror = 2; break; }
                }
            }

            // Each case below adds 14 vertices. They are a start hook point, the hook root and the
            // four corners, each cut by two points N from the corner, then the hooked corner
            // again, and the end hook root and tip. The term Math.Sqrt(D * D / 2) is D/√2, so D =
            // 10 moves each hook root about 7.07 along the side.
            List<Vector2> puntos = new List<Vector2>();
            // Hooks at p1. With p1 = (0,0), N = 3, ganchoStribos = 5 and D = 10, the first point
            // is (2, 12.07) and the last is (12.07, 2). Each hook tip lies ganchoStribos inward in
            // both X and Y from its root.
            if (mirror <= 0) {
                puntos.Add(new Vector2(p1.X - N + ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p1.Y + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p1.Y));
                puntos.Add(new Vector2(p1.X, p1.Y - N));
                puntos.Add(new Vector2(p2.X, p2.Y - N));
                puntos.Add(new Vector2(p2.X + N, p2.Y));
                puntos.Add(new Vector2(p3.X + N, p3.Y));
                puntos.Add(new Vector2(p3.X, p3.Y + N));
                puntos.Add(new Vector2(p4.X, p4.Y + N));
                puntos.Add(new Vector2(p4.X - N, p4.Y));
                // Going round the p1 corner a second time lets the two hooks cross each other
                // inside the tie.
                puntos.Add(new Vector2(p1.X - N, p1.Y));
                puntos.Add(new Vector2(p1.X, p1.Y - N));
                puntos.Add(new Vector2(p1.X + Math.Sqrt(D * D / 2), p1.Y - N));
                puntos.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(D * D / 2), p1.Y - N + ganchoStribos));
            }
            // Hooks at the lower right corner, with the path running the other way. The corner
            // points mix the X of one point with the Y of another, so they match the real corners
            // only when p1 and p2 share Y, p3 and p4 share Y, p1 and p4 share X, and p2 and p3
            // share X.
            if (mirror == 1) {
                puntos.Add(new Vector2(p2.X + N - ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p1.Y + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p1.Y));
                puntos.Add(new Vector2(p2.X, p1.Y - N));
                puntos.Add(new Vector2(p1.X, p2.Y - N));
                puntos.Add(new Vector2(p1.X - N, p2.Y));
                puntos.Add(new Vector2(p4.X - N, p3.Y));
                puntos.Add(new Vector2(p4.X, p3.Y + N));
                puntos.Add(new Vector2(p3.X, p4.Y + N));
                puntos.Add(new Vector2(p3.X + N, p4.Y));
                puntos.Add(new Vector2(p2.X + N, p1.Y));
                puntos.Add(new Vector2(p2.X, p1.Y - N));
                puntos.Add(new Vector2(p2.X - Math.Sqrt(D * D / 2), p1.Y - N));
                puntos.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(D * D / 2), p1.Y - N + ganchoStribos));
            }
            // Hooks at the upper left corner: the p1 case flipped top to bottom, with hook tips
            // dropping by ganchoStribos.
            if (mirror == 2) {
                puntos.Add(new Vector2(p1.X - N + ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p3.Y - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p3.Y));
                puntos.Add(new Vector2(p1.X, p3.Y + N));
                puntos.Add(new Vector2(p2.X, p4.Y + N));
                puntos.Add(new Vector2(p2.X + N, p4.Y));
                puntos.Add(new Vector2(p3.X + N, p1.Y));
                puntos.Add(new Vector2(p3.X, p1.Y - N));
                puntos.Add(new Vector2(p4.X, p2.Y - N));
                puntos.Add(new Vector2(p4.X - N, p2.Y));
                puntos.Add(new Vector2(p1.X - N, p3.Y));
                puntos.Add(new Vector2(p1.X, p3.Y + N));
                puntos.Add(new Vector2(p1.X + Math.Sqrt(D * D / 2), p3.Y + N));
                puntos.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(D * D / 2), p3.Y + N - ganchoStribos));
            }
            // Hooks at the upper right corner; any mirror of 3 or more also lands here.
            if (mirror >= 3) {
                puntos.Add(new Vector2(p2.X + N - ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p3.Y - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p3.Y));
                puntos.Add(new Vector2(p2.X, p3.Y + N));
                puntos.Add(new Vector2(p1.X, p4.Y + N));
                puntos.Add(new Vector2(p1.X - N, p4.Y));
                puntos.Add(new Vector2(p4.X - N, p1.Y));
                puntos.Add(new Vector2(p4.X, p1.Y - N));
                puntos.Add(new Vector2(p3.X, p2.Y - N));
                puntos.Add(new Vector2(p3.X + N, p2.Y));
                puntos.Add(new Vector2(p2.X + N, p3.Y));
                puntos.Add(new Vector2(p2.X, p3.Y + N));
                puntos.Add(new Vector2(p2.X - Math.Sqrt(D * D / 2), p3.Y + N));
                puntos.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(D * D / 2), p3.Y + N - ganchoStribos));
            }
            // Steps mirror forward by one (0→1, 1→2, 2→3, 3→0) before it is passed to
            // CreatePolyTie, which takes its own mirror value.
            switch (mirror) {
                case 0: { mirror = 1; break; }
                case 1: { mirror = 2; break; }
                case 2: { mirror = 3; break; }
                case 3: { mirror = 0; break; }
            }

            // In detail mode only the tie polyline is added. It is not copied into
            // elevation_sections.
            if (dimencion) {
                doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, puntos, D));
            } else {
                LwPolyline plateNumberLine = getDrawingComponent.CreatePolyTie(mirror, puntos, D);
                doc.AddEntity(plateNumberLine);
                // The clone lets the drawn tie stay at its place in the section while the copy is
                // moved into the elevation's frame.
                LwPolyline plateNumberLine2 = plateNumberLine.Clone() as LwPolyline;

                // Subtracting column_elevation_pos from each vertex places the copy relative to
                // that origin.
                for (int i = 0; i < plateNumberLine2.Vertexes.Count; i++) {
                    plateNumberLine2.Vertexes[i].Position = plateNumberLine2.Vertexes[i].Position - column_elevation_pos;
                }
                // ties_check receives the moved copy and the size name before the copy is stored.
                ties_check(plateNumberLine2, tiesize);

                elevation_sections.Add(plateNumberLine2);
            }
        }
        /// <summary>
        /// Same as the overload above, except that the dimension size comes from height and not
        /// from the shared parameters.
        /// </summary>
        public void CreateTie(int mirror, double ganchoStribos,
            List<Vector2> despiecetextpoints,
            Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, double N, string tiesize, bool dimencion, double height) {

            double D = data.rebardata.Diameters[Array.IndexOf(data.rebardata.MyName, tiesize)];

            if (dimencion) {
                // The dimension offset is twice height and the text height is height. For height =
                // 2.5 the lines sit 5 units from the tie.
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X, p1.Y - N), new Vector2(p4.X, p4.Y + N), height*2, height));
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X - N, p1.Y), new Vector2(p2.X + N, p2.Y), -height*2, height));
                despiecetextpoints.Add((p1 + p2) / 2 + new Vector2(0, parameters.text_offset));
                switch (mirror) {
                    case 0: { mirror = 3; break; }
                    case 1: { mirror = 0; break; }
                    case 2: { mirror = 1; break; }
                    case 3: { mirror = 2; break; }
                }
            }

            // The vertex lists and mirror steps match the first overload case for case.
            List<Vector2> puntos = new List<Vector2>();
            if (mirror <= 0) {
                puntos.Add(new Vector2(p1.X - N + ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p1.Y + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p1.Y));
                puntos.Add(new Vector2(p1.X, p1.Y - N));
                puntos.Add(new Vector2(p2.X, p2.Y - N));
                puntos.Add(new Vector2(p2.X + N, p2.Y));
                puntos.Add(new Vector2(p3.X + N, p3.Y));
                puntos.Add(new Vector2(p3.X, p3.Y + N));
                puntos.Add(new Vector2(p4.X, p4.Y + N));
                puntos.Add(new Vector2(p4.X - N, p4.Y));
                puntos.Add(new Vector2(p1.X - N, p1.Y));
                puntos.Add(new Vector2(p1.X, p1.Y - N));
                puntos.Add(new Vector2(p1.X + Math.Sqrt(D * D / 2), p1.Y - N));
                puntos.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(D * D / 2), p1.Y - N + ganchoStribos));
            }
            if (mirror == 1) {
                puntos.Add(new Vector2(p2.X + N - ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p1.Y + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p1.Y));
                puntos.Add(new Vector2(p2.X, p1.Y - N));
                puntos.Add(new Vector2(p1.X, p2.Y - N));
                puntos.Add(new Vector2(p1.X - N, p2.Y));
                puntos.Add(new Vector2(p4.X - N, p3.Y));
                puntos.Add(new Vector2(p4.X, p3.Y + N));
                puntos.Add(new Vector2(p3.X, p4.Y + N));
                puntos.Add(new Vector2(p3.X + N, p4.Y));
                puntos.Add(new Vector2(p2.X + N, p1.Y));
                puntos.Add(new Vector2(p2.X, p1.Y - N));
                puntos.Add(new Vector2(p2.X - Math.Sqrt(D * D / 2), p1.Y - N));
                puntos.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(D * D / 2), p1.Y - N + ganchoStribos));
            }
            if (mirror == 2) {
                puntos.Add(new Vector2(p1.X - N + ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p3.Y - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p3.Y));
                puntos.Add(new Vector2(p1.X, p3.Y + N));
                puntos.Add(new Vector2(p2.X, p4.Y + N));
                puntos.Add(new Vector2(p2.X + N, p4.Y));
                puntos.Add(new Vector2(p3.X + N, p1.Y));
                puntos.Add(new Vector2(p3.X, p1.Y - N));
                puntos.Add(new Vector2(p4.X, p2.Y - N));
                puntos.Add(new Vector2(p4.X - N, p2.Y));
                puntos.Add(new Vector2(p1.X - N, p3.Y));
                puntos.Add(new Vector2(p1.X, p3.Y + N));
                puntos.Add(new Vector2(p1.X + Math.Sqrt(D * D / 2), p3.Y + N));
                puntos.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(D * D / 2), p3.Y + N - ganchoStribos));
            }
            if (mirror >= 3) {
                puntos.Add(new Vector2(p2.X + N - ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p3.Y - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p3.Y));
                puntos.Add(new Vector2(p2.X, p3.Y + N));
                puntos.Add(new Vector2(p1.X, p4.Y + N));
                puntos.Add(new Vector2(p1.X - N, p4.Y));
                puntos.Add(new Vector2(p4.X - N, p1.Y));
                puntos.Add(new Vector2(p4.X, p1.Y - N));
                puntos.Add(new Vector2(p3.X, p2.Y - N));
                puntos.Add(new Vector2(p3.X + N, p2.Y));
                puntos.Add(new Vector2(p2.X + N, p3.Y));
                puntos.Add(new Vector2(p2.X, p3.Y + N));
                puntos.Add(new Vector2(p2.X - Math.Sqrt(D * D / 2), p3.Y + N));
                puntos.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(D * D / 2), p3.Y + N - ganchoStribos));
            }
            switch (mirror) {
                case 0: { mirror = 1; break; }
                case 1: { mirror = 2; break; }
                case 2: { mirror = 3; break; }
                case 3: { mirror = 0; break; }
            }

            if (dimencion) {
                doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, puntos, D));
            } else {
                LwPolyline plateNumberLine = getDrawingComponent.CreatePolyTie(mirror, puntos, D);
                doc.AddEntity(plateNumberLine);
                // As in the first overload, only the moved clone reaches ties_check and
                // elevation_sections.
                LwPolyline plateNumberLine2 = plateNumberLine.Clone() as LwPolyline;

                for (int i = 0; i < plateNumberLine2.Vertexes.Count; i++) {
                    plateNumberLine2.Vertexes[i].Position = plateNumberLine2.Vertexes[i].Position - column_elevation_pos;
                }
                ties_check(plateNumberLine2, tiesize);
                
                elevation_sections.Add(plateNumberLine2);
            }
        }
        /// <summary>
        /// Builds the same tie as the height overload but returns the entities instead of adding
        /// them to doc. That gives three entities in detail mode and one otherwise.
        /// despiecetextpoints, ties_check and elevation_sections are still updated here as side
        /// effects.
        /// </summary>
        public List<EntityObject> CreateTie_entities(int mirror, double ganchoStribos,
            List<Vector2> despiecetextpoints,
            Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, double N, string tiesize, bool dimencion, double height) {

            List<EntityObject> list_entities = new List<EntityObject>();

            double D = data.rebardata.Diameters[Array.IndexOf(data.rebardata.MyName, tiesize)];

            if (dimencion) {
                // The dimensions are collected in the returned list before the tie polyline, so
                // the tie comes last.
                list_entities.Add(getDrawingComponent.LineMedida(new Vector2(p1.X, p1.Y - N), new Vector2(p4.X, p4.Y + N), height * 2, height));
                list_entities.Add(getDrawingComponent.LineMedida(new Vector2(p1.X - N, p1.Y), new Vector2(p2.X + N, p2.Y), -height * 2, height));
                despiecetextpoints.Add((p1 + p2) / 2 + new Vector2(0, parameters.text_offset));
                switch (mirror) {
                    case 0: { mirror = 3; break; }
                    case 1: { mirror = 0; break; }
                    case 2: { mirror = 1; break; }
                    case 3: { mirror = 2; break; }
                }
            }

            List<Vector2> puntos = new List<Vector2>();
            if (mirror <= 0) {
                puntos.Add(new Vector2(p1.X - N + ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p1.Y + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p1.Y));
                puntos.Add(new Vector2(p1.X, p1.Y - N));
                puntos.Add(new Vector2(p2.X, p2.Y - N));
                puntos.Add(new Vector2(p2.X + N, p2.Y));
                puntos.Add(new Vector2(p3.X + N, p3.Y));
                puntos.Add(new Vector2(p3.X, p3.Y + N));
                puntos.Add(new Vector2(p4.X, p4.Y + N));
                puntos.Add(new Vector2(p4.X - N, p4.Y));
                puntos.Add(new Vector2(p1.X - N, p1.Y));
                puntos.Add(new Vector2(p1.X, p1.Y - N));
                puntos.Add(new Vector2(p1.X + Math.Sqrt(D * D / 2), p1.Y - N));
                puntos.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(D * D / 2), p1.Y - N + ganchoStribos));
            }
            if (mirror == 1) {
                puntos.Add(new Vector2(p2.X + N - ganchoStribos, p1.Y + ganchoStribos + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p1.Y + Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p1.Y));
                puntos.Add(new Vector2(p2.X, p1.Y - N));
                puntos.Add(new Vector2(p1.X, p2.Y - N));
                puntos.Add(new Vector2(p1.X - N, p2.Y));
                puntos.Add(new Vector2(p4.X - N, p3.Y));
                puntos.Add(new Vector2(p4.X, p3.Y + N));
                puntos.Add(new Vector2(p3.X, p4.Y + N));
                puntos.Add(new Vector2(p3.X + N, p4.Y));
                puntos.Add(new Vector2(p2.X + N, p1.Y));
                puntos.Add(new Vector2(p2.X, p1.Y - N));
                puntos.Add(new Vector2(p2.X - Math.Sqrt(D * D / 2), p1.Y - N));
                puntos.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(D * D / 2), p1.Y - N + ganchoStribos));
            }
            if (mirror == 2) {
                puntos.Add(new Vector2(p1.X - N + ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p3.Y - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p1.X - N, p3.Y));
                puntos.Add(new Vector2(p1.X, p3.Y + N));
                puntos.Add(new Vector2(p2.X, p4.Y + N));
                puntos.Add(new Vector2(p2.X + N, p4.Y));
                puntos.Add(new Vector2(p3.X + N, p1.Y));
                puntos.Add(new Vector2(p3.X, p1.Y - N));
                puntos.Add(new Vector2(p4.X, p2.Y - N));
                puntos.Add(new Vector2(p4.X - N, p2.Y));
                puntos.Add(new Vector2(p1.X - N, p3.Y));
                puntos.Add(new Vector2(p1.X, p3.Y + N));
                puntos.Add(new Vector2(p1.X + Math.Sqrt(D * D / 2), p3.Y + N));
                puntos.Add(new Vector2(p1.X + ganchoStribos + Math.Sqrt(D * D / 2), p3.Y + N - ganchoStribos));
            }
            if (mirror >= 3) {
                puntos.Add(new Vector2(p2.X + N - ganchoStribos, p3.Y - ganchoStribos - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p3.Y - Math.Sqrt(D * D / 2)));
                puntos.Add(new Vector2(p2.X + N, p3.Y));
                puntos.Add(new Vector2(p2.X, p3.Y + N));
                puntos.Add(new Vector2(p1.X, p4.Y + N));
                puntos.Add(new Vector2(p1.X - N, p4.Y));
                puntos.Add(new Vector2(p4.X - N, p1.Y));
                puntos.Add(new Vector2(p4.X, p1.Y - N));
                puntos.Add(new Vector2(p3.X, p2.Y - N));
                puntos.Add(new Vector2(p3.X + N, p2.Y));
                puntos.Add(new Vector2(p2.X + N, p3.Y));
                puntos.Add(new Vector2(p2.X, p3.Y + N));
                puntos.Add(new Vector2(p2.X - Math.Sqrt(D * D / 2), p3.Y + N));
                puntos.Add(new Vector2(p2.X - ganchoStribos - Math.Sqrt(D * D / 2), p3.Y + N - ganchoStribos));
            }
            switch (mirror) {
                case 0: { mirror = 1; break; }
                case 1: { mirror = 2; break; }
                case 2: { mirror = 3; break; }
                case 3: { mirror = 0; break; }
            }

            // The tie polyline is appended after any dimensions; the caller decides whether to add
            // them to a drawing.
            if (dimencion) {
                list_entities.Add(getDrawingComponent.CreatePolyTie(mirror, puntos, D));
            } else {
                LwPolyline plateNumberLine = getDrawingComponent.CreatePolyTie(mirror, puntos, D);
                list_entities.Add(plateNumberLine);
                LwPolyline plateNumberLine2 = plateNumberLine.Clone() as LwPolyline;

                for (int i = 0; i < plateNumberLine2.Vertexes.Count; i++) {
                    plateNumberLine2.Vertexes[i].Position = plateNumberLine2.Vertexes[i].Position - column_elevation_pos;
                }
                ties_check(plateNumberLine2, tiesize);

                // The moved copy goes to elevation_sections even though the main entity is only
                // returned, so each call still changes that shared list.
                elevation_sections.Add(plateNumberLine2);
            }
            // The list is newly made on each call, and its order is dimensions first, then the
            // tie.
            return list_entities;
        }
        /// <summary>
        /// Draws a tie around p1 to p4 with each corner pushed out diagonally by N. Both hooks
        /// start at p1. It reads mirror, ganchoStribos, despiecetextpoints and despieceobj from the
        /// class instead of taking them as parameters.
        /// </summary>
        public void CreateRombo(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4, double N, string tiesize, bool dimenciones) {
            double D = data.rebardata.Diameters[Array.IndexOf(data.rebardata.MyName, tiesize)];

            List<Vector2> puntos = new List<Vector2>();
            
            // The hooks here are vertical: each rises Math.Sqrt(ganchoStribos * ganchoStribos *
            // 2), which is ganchoStribos·√2, above its root. For ganchoStribos = 5 the rise is
            // about 7.07. Each root is D/2 beyond the corner point in X.
            puntos.Add(p1 + new Vector2(-N- D/2, D/2 - N + Math.Sqrt(ganchoStribos * ganchoStribos*2)));
            puntos.Add(p1 + new Vector2(-N - D/2, D/2 - N));
            // Each corner gets two points N apart in X or Y. So p1 becomes (-N,-N) and (N,-N)
            // around it, and likewise for p2 to p4.
            puntos.Add(p1 + new Vector2(-N, -N));
            puntos.Add(p1 + new Vector2(N, -N));
            puntos.Add(p2 + new Vector2(N, -N));
            puntos.Add(p2 + new Vector2(N, N));
            puntos.Add(p3 + new Vector2(N, N));
            puntos.Add(p3 + new Vector2(-N, N));
            puntos.Add(p4 + new Vector2(-N, N));
            puntos.Add(p4 + new Vector2(-N, -N));
            // Passing the p1 corner again lets the second hook start beside the first.
            puntos.Add(p1 + new Vector2(-N, -N));
            puntos.Add(p1 + new Vector2(N, -N));
            puntos.Add(p1 + new Vector2(N + D /2 , D /2 - N));
            puntos.Add(p1 + new Vector2(N + D/2, D/2 - N + Math.Sqrt(ganchoStribos * ganchoStribos*2)));

            // In detail mode one dimension is drawn from N beyond p3 to N before p4. A label point
            // at p1 is raised by text_offset, and a 0 is appended to despieceobj alongside it.
            if (dimenciones) {
                doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, puntos, D));
                doc.AddEntity(getDrawingComponent.LineMedida(p3 + new Vector2(N, N), p4 + new Vector2(-N, -N), parameters.dimension_offset, parameters.section_text_height));
                despiecetextpoints.Add(p1 + new Vector2(0, parameters.text_offset));
                despieceobj.Add(0);
            } else {
                // Without dimensions, the tie follows the same path as CreateTie: it is drawn,
                // then a copy moved by column_elevation_pos is checked and stored.
                LwPolyline plateNumberLine = getDrawingComponent.CreatePolyTie(mirror, puntos, D);
                doc.AddEntity(plateNumberLine);
                LwPolyline plateNumberLine2 = plateNumberLine.Clone() as LwPolyline;
                
                for (int i = 0; i < plateNumberLine2.Vertexes.Count; i++) {
                    plateNumberLine2.Vertexes[i].Position = plateNumberLine2.Vertexes[i].Position - column_elevation_pos;
                }
                ties_check(plateNumberLine2, tiesize);
                
                elevation_sections.Add(plateNumberLine2);
            }
        }

        
        /// <summary>
        /// Returns the tie count along a member of length lenght. It counts the bottom end zone
        /// (Long0B, spacing TieSpacing1), the top end zone (Long0T, spacing TieSpacing3) and the
        /// middle (TieSpacing2), and changes the shared Long0T, Long0B and Long1.
        /// </summary>
        public int Calculos_Tie(double distPrimerTie, double lenght, double width, double height, double TieSpacing1, double TieSpacing2, double TieSpacing3, bool column) {
            

            if (column) {
                // The use_tie_spacing setting only caps each spacing: the end zones at S0 and the
                // middle at S1. Smaller design spacings are kept.
                if (parameters.Column_use_tie_spacing) {
                    if (TieSpacing1 > parameters.column_S0) TieSpacing1 = parameters.column_S0;
                    if (TieSpacing2 > parameters.column_S1) TieSpacing2 = parameters.column_S1;
                    if (TieSpacing3 > parameters.column_S0) TieSpacing3 = parameters.column_S0;
                }
                // The ignore setting runs after the cap, so when both are on, the fixed spacings
                // always win.
                if (parameters.Column_Ignore_desing_results) {
                    TieSpacing1 = parameters.column_S0;
                    TieSpacing2 = parameters.column_S1;
                    TieSpacing3 = parameters.column_S0;
                }
            } else {
                if (parameters.Beam_use_tie_spacing) {
                    if (TieSpacing1 > parameters.beam_S0) TieSpacing1 = parameters.beam_S0;
                    if (TieSpacing2 > parameters.beam_S1) TieSpacing2 = parameters.beam_S1;
                    if (TieSpacing3 > parameters.beam_S0) TieSpacing3 = parameters.beam_S0;
                }
                if (parameters.Beam_Ignore_desing_results) {
                    TieSpacing1 = parameters.beam_S0;
                    TieSpacing2 = parameters.beam_S1;
                    TieSpacing3 = parameters.beam_S0;
                }
            }
            int NTies = 0;

            double auxLong;
            double posicion0T, posicion0B;

            // Long0T and Long0B are added to, not reset. The result depends on their values on
            // entry. Both get the same longitud amount, worked out from the length left after the
            // existing end zones.
            double auxLong0T = Long0T + Long0B;
            Long0T += getDrawingComponent.longitud(lenght - auxLong0T, width, height);
            Long0B += getDrawingComponent.longitud(lenght - auxLong0T, width, height);

            // For example, lenght = 300 with both zones growing from 0 to 50 leaves Long1 = 200.
            Long1 = lenght - Long0B - Long0T;

            posicion0B = 0;
            posicion0T = 0;
            List<int> nstribos = new List<int>();


            // The end zones overlap when together they are longer than the member.
            if (Long0T + Long0B > lenght) {
                
                // With equal end spacings, the whole length becomes one middle zone at that
                // spacing. Both start positions are set to distPrimerTie so the middle counting
                // begins there.
                if(TieSpacing1 == TieSpacing3) {
                    TieSpacing2 = TieSpacing1;
                    Long0B = 0;
                    Long0T = 0;
                    posicion0B = distPrimerTie;
                    posicion0T = distPrimerTie;
                    Long1 = lenght;
                } else {
                    // With different end spacings, each end takes half the length and there is no
                    // middle zone.
                    Long0T = lenght/2;
                    Long0B = Long0T;
                    Long1 = 0;
                }

            }

            // Positions are rounded to 3 decimals so float build-up does not add or drop a tie at
            // the zone edge. For distPrimerTie = 5, Long0B = 50 and TieSpacing1 = 10, ties fall at
            // 5, 15, 25, 35 and 45: a count of 5, with posicion0B = 45. A zone of 0 places no tie
            // and keeps the preset position.
            for (double i = distPrimerTie; Math.Round(i, 3) < Long0B; i += TieSpacing1) {
                posicion0B = Math.Round(i, 3);
                NTies++;
            }
            nstribos.Add(NTies);
            NTies = 0;
            // The top zone is counted from the top end the same way, so posicion0T is a distance
            // from the top, not a coordinate from the bottom.
            for (double j = distPrimerTie; Math.Round(j, 3) < Long0T; j += TieSpacing3) {
                posicion0T = Math.Round(j, 3);
                NTies++;
            }
            nstribos.Add(NTies);
            NTies = 0;



            // This is the open gap between the last bottom tie and the last top tie.
            auxLong = Math.Round((lenght - posicion0B - posicion0T), 3);

            // No middle zone, from the halves case.
            if (Long1 == 0) {
                // One extra tie goes at the middle of the gap only when the gap is larger than the
                // larger end spacing. It counts toward whichever end zone its position falls in.
                if (auxLong > Math.Max(TieSpacing1, TieSpacing3)) {
                    posicion0B += auxLong / 2;
                    if (posicion0B < Long0B) {
                        nstribos[0]++;
                    } else {
                        nstribos[1]++;
                    }
                }
                // auxLong = 0 still lets the closing loop run once. It adds one more tie if
                // posicion0B is below lenght - posicion0T.
                auxLong = 0;
            } else {

                // auxLong is the gap in middle spacings, less one. For gap = 95 and TieSpacing2 =
                // 20 it is 3.75.
                auxLong = Math.Round(auxLong / TieSpacing2 - 1, 3);
                // ((auxLong + 1) - Math.Floor(auxLong)) * TieSpacing2 is the gap left after
                // Math.Floor(auxLong) full middle spacings. For 3.75 and 20 it is 35. That is
                // never less than TieSpacing2 when the spacing is positive, so this branch is
                // taken only when TieSpacing2 is no larger than the smaller end spacing. The first
                // middle tie then moves by the mean of that leftover and that end spacing.
                if (Math.Round(((auxLong + 1) - Math.Floor(auxLong)) * TieSpacing2, 3) <= Math.Min(TieSpacing1, TieSpacing3)) {
                    posicion0B = Math.Round(posicion0B + (((auxLong + 1) - Math.Floor(auxLong)) * TieSpacing2 + Math.Min(TieSpacing1, TieSpacing3)) / 2, 3);
                } else {
                    // If half the leftover fits within the smaller end spacing, the first middle
                    // tie moves by half of it. For a gap of 80 at spacing 20, the leftover is 20
                    // and the shift is 10.
                    if (Math.Round(((auxLong + 1) - Math.Floor(auxLong)) * TieSpacing2 / 2, 3) <= Math.Min(TieSpacing1, TieSpacing3)) {
                        posicion0B = Math.Round(posicion0B + ((auxLong + 1) - Math.Floor(auxLong)) * TieSpacing2 / 2, 3);
                    } else {
                        // Otherwise one more tie is placed one bottom spacing further up. The gap
                        // in middle spacings is then worked out again from the new position.
                        posicion0B = Math.Round(posicion0B + TieSpacing1, 3);
                        NTies++;
                        auxLong = Math.Round((lenght - posicion0B - posicion0T) / TieSpacing2 - 1, 3);

                        // If more than one middle spacing is still left, the first middle tie
                        // moves by half the new leftover. For gap 95, spacings 10 and 20, the new
                        // gap of 85 gives 3.25, leaving 25, so the shift is 12.5.
                        if (auxLong > 1) {
                            posicion0B = Math.Round(posicion0B + ((auxLong + 1) - Math.Floor(auxLong)) * TieSpacing2 / 2, 3);
                        } else {
                            // If one middle step would reach the point TieSpacing3 short of the
                            // last top tie, the position goes to that point and no tie is counted
                            // here.
                            if (posicion0B + TieSpacing2 >= lenght - posicion0T - TieSpacing3) {
                                posicion0B = Math.Round(lenght - posicion0T - TieSpacing3, 3);
                            } else {

                                // Otherwise one tie is counted midway, and the position is moved
                                // on to the point TieSpacing3 short of the last top tie.
                                posicion0B = Math.Round(posicion0B + (lenght - posicion0B - posicion0T - TieSpacing3) / 2, 3);
                                NTies++;
                                posicion0B = Math.Round(lenght - posicion0T - TieSpacing3, 3);
                            }
                            auxLong = 0;
                        }
                        // A whole-number auxLong is raised by one so the loop below makes one more
                        // pass.
                        if (auxLong == Math.Floor(auxLong)) auxLong++;
                    }
                }
            }
            // The loop runs Math.Floor(auxLong) + 1 times for auxLong ≥ 0. Each pass adds a tie
            // one middle spacing up only while posicion0B is still below the last top tie, so
            // passes past that point add nothing.
            for (int i = 0; i <= auxLong; i++) {
                if (posicion0B < lenght - posicion0T) {
                    posicion0B = Math.Round(posicion0B + TieSpacing2, 3);
                    NTies++;
                }
            }
            // With both end zones at zero, 2 is added to the middle count, as when the
            // equal-spacing overlap case set them to zero.
            if (Long0T == 0 && Long0B == 0) NTies += 2;
            nstribos.Add(NTies);
            // The list holds the bottom, top and middle counts in that order. The extra ties from
            // the no-middle case were already added to the first two entries.
            NTies = nstribos.Sum();
            return NTies;
        }

        /// <summary>
        /// These three overrides return the base result unchanged and add no behaviour of their
        /// own.
        /// </summary>
        public override string ToString() {
            return base.ToString();
        }

        public override bool Equals(object obj) {
            return base.Equals(obj);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}

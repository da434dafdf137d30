/*
 * Builds a six-vertex bent-bar polyline from two anchor points p1 and p2, a clearance N and the
 * shared hook length ganchoStribos. All three methods compute the same vertex list for the chosen
 * orientation, pass it with a diameter and the class's mirror flag to CreatePolyTie, and measure
 * the bar up to vertex 4. They differ in where the result goes: returned to the caller, added to
 * doc, or copied into elevation_sections. Whenever a dimension is produced, a label point is
 * appended to despiecetextpoints together with a 0 in despieceobj, so the two lists stay
 * index-aligned.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using System.Collections.Generic;

namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// Returns the polyline and its dimension when dimencion is true; otherwise the returned
        /// list stays empty and the polyline goes to doc and to elevation_sections instead.
        /// </summary>
        public List<EntityObject> CreatePercha_entities(bool orientacion, Vector2 p1, Vector2 p2, double N, string tiesize, bool dimencion)
        {
            List<EntityObject> perchaInner = new List<EntityObject>();
            List<Vector2> ini_pos = new List<Vector2>();
            // The bar diameter is found by position: the index of tiesize in MyName selects the
            // matching entry of Diameters, so both must list sizes in the same order; a name that
            // is not found gives index -1 and the lookup throws.
            double D = data.rebardata.Diameters[System.Array.IndexOf(data.rebardata.MyName, tiesize)];//diametro varilla
            if (orientacion)
            {
                // Vertex 1 lies N away from p1 along the down-left diagonal, each axis moved by
                // N/√2 (N = 4 gives 2.83), and vertex 0 adds a hook of ganchoStribos up-left from
                // it. Vertices 2 to 4 run N right of p1, N right of p2, then N above p2, and
                // vertex 5 ends the second hook ganchoStribos·√2 to the left.
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) / 2)), p1.Y - (System.Math.Sqrt((N * N) / 2))) + new Vector2(-ganchoStribos, ganchoStribos));
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) / 2)), p1.Y - (System.Math.Sqrt((N * N) / 2))));
                ini_pos.Add(new Vector2(p1.X + N, p1.Y + 0));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + 0));
                ini_pos.Add(new Vector2(p2.X + 0, p2.Y + N));
                ini_pos.Add(new Vector2(p2.X + -System.Math.Sqrt(ganchoStribos * ganchoStribos * 2), p2.Y + N));
            }
            else
            {
                // Here vertex 1 moves N·√2 on each axis (N = 4 gives 5.66), so it sits 2N up-left
                // of p1, and its hook goes up-right by ganchoStribos; the run passes N below p1
                // and p2, then N right of p2, and the last hook rises ganchoStribos·√2.
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) * 2)), p1.Y + (System.Math.Sqrt((N * N) * 2))) + new Vector2(ganchoStribos, ganchoStribos));
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) * 2)), p1.Y + (System.Math.Sqrt((N * N) * 2))));
                ini_pos.Add(new Vector2(p1.X + 0, p1.Y - (N)));
                ini_pos.Add(new Vector2(p2.X + 0, p2.Y - (N)));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + 0));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + System.Math.Sqrt(ganchoStribos * ganchoStribos * 2)));
            }
            if (dimencion)
            {
                perchaInner.Add(getDrawingComponent.CreatePolyTie(mirror, ini_pos, D));
                // The dimension runs from vertex 4 to a point offset N past p1, so it spans the
                // full outer length: with p1.Y = 0, p2.Y = 30 and N = 4 the vertical dimension
                // measures 38. The horizontal case negates the offset to place it on the other
                // side.
                if (orientacion)
                    perchaInner.Add(getDrawingComponent.LineMedida(new Vector2(ini_pos[4].X, p1.Y - N), ini_pos[4], parameters.dimension_offset, parameters.section_text_height));
                else
                    perchaInner.Add(getDrawingComponent.LineMedida(new Vector2(p1.X - N, ini_pos[4].Y), ini_pos[4], -parameters.dimension_offset, parameters.section_text_height));

                // The label point is centred between the X values of vertices 1 and 4 and raised
                // text_offset above vertex 1; the 0 pushed next keeps despieceobj paired with this
                // list by index.
                despiecetextpoints.Add(new Vector2((ini_pos[1].X + ini_pos[4].X) / 2, ini_pos[1].Y + parameters.text_offset));
                despieceobj.Add(0);
            }
            else
            {
                LwPolyline perchaelv = getDrawingComponent.CreatePolyTie(mirror, ini_pos, D);
                doc.AddEntity(perchaelv);
                // The clone is shifted by column_elevation_pos so the copy that is checked and
                // stored is relative to that position, while the entity already in doc keeps its
                // drawing coordinates.
                LwPolyline lwp = perchaelv.Clone() as LwPolyline;
                for (int i = 0; i < lwp.Vertexes.Count; i++)
                {
                    lwp.Vertexes[i].Position -= this.column_elevation_pos;
                }
                ties_check(lwp, tiesize);
                elevation_sections.Add(lwp);
            }
            return perchaInner;

        }

        /// <summary>
        /// Same geometry as the overload above, but the diameter and text height come from the
        /// caller, and the polyline and dimension are always returned without touching doc.
        /// </summary>
        public List<EntityObject> CreatePercha_entities(bool orientacion, Vector2 p1, Vector2 p2, double N, double restdiam, double textheight)
        {
            List<EntityObject> perchaInner = new List<EntityObject>();
            List<Vector2> ini_pos = new List<Vector2>();
            if (orientacion)
            {
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) / 2)), p1.Y - (System.Math.Sqrt((N * N) / 2))) + new Vector2(-ganchoStribos, ganchoStribos));
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) / 2)), p1.Y - (System.Math.Sqrt((N * N) / 2))));
                ini_pos.Add(new Vector2(p1.X + N, p1.Y + 0));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + 0));
                ini_pos.Add(new Vector2(p2.X + 0, p2.Y + N));
                ini_pos.Add(new Vector2(p2.X + -System.Math.Sqrt(ganchoStribos * ganchoStribos * 2), p2.Y + N));
            }
            else
            {
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) * 2)), p1.Y + (System.Math.Sqrt((N * N) * 2))) + new Vector2(ganchoStribos, ganchoStribos));
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) * 2)), p1.Y + (System.Math.Sqrt((N * N) * 2))));
                ini_pos.Add(new Vector2(p1.X + 0, p1.Y - (N)));
                ini_pos.Add(new Vector2(p2.X + 0, p2.Y - (N)));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + 0));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + System.Math.Sqrt(ganchoStribos * ganchoStribos * 2)));
            }
            perchaInner.Add(getDrawingComponent.CreatePolyTie(mirror, ini_pos, restdiam));
            if (orientacion)
                perchaInner.Add(getDrawingComponent.LineMedida(new Vector2(ini_pos[4].X, p1.Y - N), ini_pos[4], parameters.dimension_offset, textheight));
            else
                perchaInner.Add(getDrawingComponent.LineMedida(new Vector2(p1.X - N, ini_pos[4].Y), ini_pos[4], -parameters.dimension_offset, textheight));

            despiecetextpoints.Add(new Vector2((ini_pos[1].X + ini_pos[4].X) / 2, ini_pos[1].Y + parameters.text_offset));
            despieceobj.Add(0);
            return perchaInner;
        }

        /// <summary>
        /// Draws the same polyline and dimension straight into doc instead of returning them.
        /// </summary>
        public void CreatePercha(bool orientacion, Vector2 p1, Vector2 p2, double N, double restdiam, double textheight)
        {
            List<Vector2> ini_pos = new List<Vector2>();
            if (orientacion)
            {
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) / 2)), p1.Y - (System.Math.Sqrt((N * N) / 2))) + new Vector2(-ganchoStribos, ganchoStribos));
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) / 2)), p1.Y - (System.Math.Sqrt((N * N) / 2))));
                ini_pos.Add(new Vector2(p1.X + N, p1.Y + 0));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + 0));
                ini_pos.Add(new Vector2(p2.X + 0, p2.Y + N));
                ini_pos.Add(new Vector2(p2.X + -System.Math.Sqrt(ganchoStribos * ganchoStribos * 2), p2.Y + N));
            }
            else
            {
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) * 2)), p1.Y + (System.Math.Sqrt((N * N) * 2))) + new Vector2(ganchoStribos, ganchoStribos));
                ini_pos.Add(new Vector2(p1.X + (-System.Math.Sqrt((N * N) * 2)), p1.Y + (System.Math.Sqrt((N * N) * 2))));
                ini_pos.Add(new Vector2(p1.X + 0, p1.Y - (N)));
                ini_pos.Add(new Vector2(p2.X + 0, p2.Y - (N)));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + 0));
                ini_pos.Add(new Vector2(p2.X + N, p2.Y + System.Math.Sqrt(ganchoStribos * ganchoStribos * 2)));
            }
            doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, ini_pos, restdiam));
            if (orientacion)
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(ini_pos[4].X, p1.Y - N), ini_pos[4], parameters.dimension_offset, textheight));
            else
                doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X - N, ini_pos[4].Y), ini_pos[4], -parameters.dimension_offset, textheight));

            // The label position and its 0 marker are recorded exactly as in the returning
            // overloads, keeping the two lists aligned.
            despiecetextpoints.Add(new Vector2((ini_pos[1].X + ini_pos[4].X) / 2, ini_pos[1].Y + parameters.text_offset));
            despieceobj.Add(0);
        }
    }
}

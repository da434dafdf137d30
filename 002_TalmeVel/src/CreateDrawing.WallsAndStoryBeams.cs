/*
 * Draws a wall section detail, its pier results box, a plan of the pier legs, and story walls and
 * beams into the shared DXF document doc. Entities are built by getDrawingComponent, and offsets
 * and text sizes come from parameters. Createsectiondesigner_wall plots the section designer
 * shapes and rebars shifted by posdetalle and tracks their bounding box. It uses that box to place
 * the results box and then places the leg plan relative to the pos_wall field. Finally it moves
 * pos_wall up so the next detail stacks above this one. The Create_Story_Wall and
 * Create_Beam_Story overloads turn a segment and a width into an offset outline or a pair of
 * lines, and DataRead keeps text and dimension templates taken from another document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;
using netDxf.Tables;
using netDxf.Collections;
using System.Windows.Forms;
using System.Drawing;
using Linetype = netDxf.Tables.Linetype;
namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// Draws one section designer figure at posdetalle plus its pier results, with index_story
        /// and index_pier selecting the entry in data.planosdata.pier_Results. It reads and then
        /// advances the pos_wall field, so calls must run in the order the details should stack.
        /// </summary>
        public void Createsectiondesigner_wall(Vector2 posdetalle, SectionDesignerfigures sectionDesigner, int index_pier, int index_story, Wall wall)
        {
            // Used as the number of decimal places for every rounded value in the results, not as
            // a table index.
            int index_tabla = 3;
            // The bounding box starts inverted at ±9E+08 so the first point sets it. It is kept in
            // the figure's own coordinates, without posdetalle, which is added only when placing
            // the box.
            double xmax = -9E+08;
            double xmin = 9E+08;
            double ymax = -9E+08;
            double ymin = 9E+08;
            // These are parallel lists: barslabel holds each distinct bar size once, and num_bars
            // at the same index holds its tally.
            List<string> barslabel = new List<string>();
            List<int> num_bars = new List<int>();
            foreach (SDPoly keySD in sectionDesigner.polys)
            {
                LwPolyline pol = new LwPolyline();
                foreach (Vector2 vec2 in keySD.contorno)
                {
                    if (xmin > vec2.X) xmin = vec2.X;
                    if (xmax < vec2.X) xmax = vec2.X;
                    if (ymin > vec2.Y) ymin = vec2.Y;
                    if (ymax < vec2.Y) ymax = vec2.Y;
                    pol.Vertexes.Add(new LwPolylineVertex(vec2 + posdetalle));
                }
                pol.IsClosed = true;
                pol.Layer = getDrawingComponent.layers[7];
                doc.AddEntity(pol);
                for (int i = 0; i < keySD.cornerbarpos.Count; i++)
                {
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, keySD.cornerbarpos[i] + posdetalle, keySD.cornerbardiam[i], "Rebar"));
                    // Only corner bars add to the tally here; the edge bars drawn below are not
                    // counted.
                    if (barslabel.Contains(keySD.cornerbarsize[i]))
                        num_bars[barslabel.IndexOf(keySD.cornerbarsize[i])] += 1;
                    else
                    {
                        barslabel.Add(keySD.cornerbarsize[i]);
                        num_bars.Add(1);
                    }
                    Vector2 corner = keySD.cornerbarpos[i];
                    Vector2 edge;
                    // Each edge runs from this corner to the next, and the last corner closes back
                    // to the first, so the corners form a loop.
                    if (i < keySD.cornerbarpos.Count - 1)
                    {
                        edge = keySD.cornerbarpos[i + 1] - keySD.cornerbarpos[i];
                    }
                    else
                    {
                        edge = keySD.cornerbarpos[0] - keySD.cornerbarpos[i];
                    }
                    // Spreads edgebarnumber[i] bars evenly, strictly between the two corners. With
                    // 2 bars they fall at 1/3 and 2/3 of the edge; with 0 none are drawn.
                    for (int j = 1; j < (keySD.edgebarnumber[i] + 1); j++)
                    {
                        Vector2 cor = corner + edge * j / (keySD.edgebarnumber[i] + 1) + posdetalle;                      
                        doc.AddEntity(getDrawingComponent.CreateFillCircle(data, cor, keySD.edgebardiam[i], "Rebar"));
                    }
                }
            }
            foreach (SDRectRebar keySD in sectionDesigner.rectRebars)
            {
                
                // Uses the same corner and edge placement as for polygons, but the box grows only
                // from corner bars because no outline is drawn for these.
                for (int i = 0; i < keySD.cornerbarpos.Count; i++)
                {
                    if (xmin > keySD.cornerbarpos[i].X) xmin = keySD.cornerbarpos[i].X;
                    if (xmax < keySD.cornerbarpos[i].X) xmax = keySD.cornerbarpos[i].X;
                    if (ymin > keySD.cornerbarpos[i].Y) ymin = keySD.cornerbarpos[i].Y;
                    if (ymax < keySD.cornerbarpos[i].Y) ymax = keySD.cornerbarpos[i].Y;
                    
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, keySD.cornerbarpos[i] + posdetalle, keySD.cornerbardiam[i], "Rebar"));
                    if (barslabel.Contains(keySD.cornerbarsize[i]))
                        num_bars[barslabel.IndexOf(keySD.cornerbarsize[i])] += 1;
                    else
                    {
                        barslabel.Add(keySD.cornerbarsize[i]);
                        num_bars.Add(1);
                    }
                    Vector2 corner = keySD.cornerbarpos[i];
                    Vector2 edge;
                    if (i < keySD.cornerbarpos.Count - 1)
                    {
                        edge = keySD.cornerbarpos[i + 1] - keySD.cornerbarpos[i];
                    }
                    else
                    {
                        edge = keySD.cornerbarpos[0] - keySD.cornerbarpos[i];
                    }
                    for (int j = 1; j < (keySD.edgebarnumber[i] + 1); j++)
                    {
                        Vector2 cor = corner + edge * j / (keySD.edgebarnumber[i] + 1) + posdetalle;                      
                        doc.AddEntity(getDrawingComponent.CreateFillCircle(data, cor, keySD.edgebardiam[i], "Rebar"));
                    }
                }
            }
            foreach (SDCircularRebar keySD in sectionDesigner.circrebars)
            {
                // radius is half of bar plus tie diameter and serves as the tie's outward offset
                // from the bar circle and as the hook size. posTie insets the bar centres from the
                // outer diameter by one tie diameter plus half a bar.
                double radius = (keySD.bardiam + keySD.tiediam) / 2;
                double posTie = keySD.tiediam + (keySD.bardiam) / 2;
                double hookTie = radius;
                double rad = (keySD.diametro) / 2;
                // rotacion is in degrees. It is converted to radians here for the bar angles,
                // while Rotar_vector below receives the degree value itself.
                double rotationAngle = Math.PI * keySD.rotacion / 180;
                Vector2 centro = keySD.posicion + posdetalle;
                // The box takes the full outer circle, not only the bars.
                if (xmin > keySD.posicion.X - rad) xmin = keySD.posicion.X - rad;
                if (xmax < keySD.posicion.X + rad) xmax = keySD.posicion.X + rad;
                if (ymin > keySD.posicion.Y - rad) ymin = keySD.posicion.Y - rad;
                if (ymax < keySD.posicion.Y + rad) ymax = keySD.posicion.Y + rad;
                // A circular set adds all of its numberbar bars to its size tally at once.
                if (barslabel.Contains(keySD.barsize))
                    num_bars[barslabel.IndexOf(keySD.barsize)] += keySD.numberbar;
                else
                {
                    barslabel.Add(keySD.barsize);
                    num_bars.Add(keySD.numberbar);
                }
                List<Vector2> hookpoint = new List<Vector2>();
                // Steps by 2π/numberbar starting from the rotation angle; for example, 8 bars are
                // placed 45° apart on a circle of radius rad - posTie.
                for (double angle2 = 0 + rotationAngle; angle2 < 2 * Math.PI + rotationAngle; angle2 = angle2 + 2 * Math.PI / keySD.numberbar)
                {
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, centro + new Vector2(Math.Cos(angle2), Math.Sin(angle2)) * (rad - posTie), keySD.bardiam, "Rebar"));
                }
                // These are seven tie points, each rotated and then moved to the centre. They run
                // from a hook tail to a hook tip below the axis, to the point at +x, across to -x,
                // back to +x, then through the mirrored hook above. sqrt(2·ganchoStribos²) is the
                // diagonal of a ganchoStribos square and sets how far the hook tail reaches back.
                hookpoint.Add(centro + getDrawingComponent.Rotar_vector(new Vector2(rad - posTie + radius - Math.Sqrt(ganchoStribos * ganchoStribos * 2) - hookTie, -hookTie), keySD.rotacion));
                hookpoint.Add(centro + getDrawingComponent.Rotar_vector(new Vector2(rad - posTie + radius - hookTie, -hookTie), keySD.rotacion));
                hookpoint.Add(centro + getDrawingComponent.Rotar_vector(new Vector2(rad - posTie + radius, 0), keySD.rotacion));
                hookpoint.Add(centro + getDrawingComponent.Rotar_vector(new Vector2(-rad + posTie - radius, 0), keySD.rotacion));
                hookpoint.Add(centro + getDrawingComponent.Rotar_vector(new Vector2(rad - posTie + radius, 0), keySD.rotacion));
                hookpoint.Add(centro + getDrawingComponent.Rotar_vector(new Vector2(rad - posTie + radius - hookTie, hookTie), keySD.rotacion));
                hookpoint.Add(centro + getDrawingComponent.Rotar_vector(new Vector2(rad - posTie + radius - Math.Sqrt(ganchoStribos * ganchoStribos * 2) - hookTie, hookTie), keySD.rotacion));
                doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, hookpoint, keySD.tiediam));
            }
            foreach (SDLineRebar keySD in sectionDesigner.lineRebars)
            {
                // Both endpoints feed the box whether or not bars are drawn at them.
                Vector2 dis = keySD.p2 - keySD.p1;
                if (xmin > keySD.p1.X) xmin = keySD.p1.X;
                if (xmax < keySD.p1.X) xmax = keySD.p1.X;
                if (ymin > keySD.p1.Y) ymin = keySD.p1.Y;
                if (ymax < keySD.p1.Y) ymax = keySD.p1.Y;
                if (xmin > keySD.p2.X) xmin = keySD.p2.X;
                if (xmax < keySD.p2.X) xmax = keySD.p2.X;
                if (ymin > keySD.p2.Y) ymin = keySD.p2.Y;
                if (ymax < keySD.p2.Y) ymax = keySD.p2.Y;
                if (barslabel.Contains(keySD.barsize))
                    num_bars[barslabel.IndexOf(keySD.barsize)] += keySD.barnumber;
                else
                {
                    barslabel.Add(keySD.barsize);
                    num_bars.Add(keySD.barnumber);
                }
                // nbLoop counts the points along the line including both ends, so the loop below
                // draws only interior bars. With endbar and barnumber 4, the ends are drawn here
                // and the loop adds bars at 1/3 and 2/3, four in all. Without endbar, nbLoop is 6
                // and four bars fall at 1/5 to 4/5, none at the ends.
                int nbLoop;
                if (keySD.endbar)
                {
                    nbLoop = keySD.barnumber;
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, keySD.p1 + posdetalle, keySD.bardiam, "Rebar"));
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, keySD.p2 + posdetalle, keySD.bardiam, "Rebar"));
                }
                else nbLoop = keySD.barnumber + 2;


                for (int i = 1; i < nbLoop - 1; i++)
                {
                    Vector2 gg = keySD.p1 + dis * i / (nbLoop - 1) + posdetalle;
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, gg, keySD.bardiam, "Rebar"));
                }

            }
            // Each single bar adds one circle and one to its size tally.
            foreach (SDRebar keySD in sectionDesigner.rebars)
            {
                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, keySD.posicion + posdetalle, keySD.bardiam, "Rebar"));
                if (xmin > keySD.posicion.X) xmin = keySD.posicion.X;
                if (xmax < keySD.posicion.X) xmax = keySD.posicion.X;
                if (ymin > keySD.posicion.Y) ymin = keySD.posicion.Y;
                if (ymax < keySD.posicion.Y) ymax = keySD.posicion.Y;
                if (barslabel.Contains(keySD.barsize))
                    num_bars[barslabel.IndexOf(keySD.barsize)] += 1;
                else
                {
                    barslabel.Add(keySD.barsize);
                    num_bars.Add(1);
                }
            }
            #region tablas

            string piername;
            string story;
            string section;
            double dcratio;
            double shearav;
            // These are whole-pier values for the box header, rounded to index_tabla decimals.
            piername = data.planosdata.pier_Results[index_story].Pier_name[index_pier];
            story = data.planosdata.storys[index_story];
            section = data.planosdata.pier_Results[index_story].PierSec[index_pier];
            dcratio = Math.Round(data.planosdata.pier_Results[index_story].DCRatio[index_pier], index_tabla);
            shearav = Math.Round(data.planosdata.pier_Results[index_story].ShearAv[index_pier], index_tabla);
            // Sets the top-left corner of the results box: left of and above the figure by the
            // parameter offsets, plus two text lines per leg so warnings and errors have room.
            // pos_col2 is the bottom-right corner.
            Vector2 pos_col = posdetalle + new Vector2(xmin - parameters.column_left_box_offset, ymax + parameters.column_up_box_offset + data.planosdata.pier_Results[index_story].PierLeg[index_pier].PierLeg.Count * parameters.section_text_height * 2);
            Vector2 pos_col2 = posdetalle + new Vector2(xmax + parameters.column_right_box_offset, ymin - parameters.column_down_box_offset);
            // Cleared by any leg warning or error; the leg table is then not drawn and the
            // messages take its place.
            bool nowarning = true;
            List<List<string>> col_table = new List<List<string>>();
            col_table.Add(new List<string>
            {
                "Pier Leg",
                "D/C Ratio",
                "Shear Rebar (cm²/m)",
                "BZ Left",
                "BZ Right",
            });
            // The box is reset here and reused to span the pier leg endpoints, which place the leg
            // plan below.
            xmax = -9E+08; xmin = 9E+08; ymax = -9E+08; ymin = 9E+08;
            List<Vector2> p1 = new List<Vector2>();
            List<Vector2> p2 = new List<Vector2>();
            // Builds one table row per pier leg and collects each leg's end points in p1 and p2.
            for (int i = 0; i < data.planosdata.pier_Results[index_story].PierLeg[index_pier].PierLeg.Count; i++)
            {
                List<string> rovtriss_temp = new List<string>();
                string label = data.planosdata.pier_Results[index_story].PierLeg[index_pier].PierLeg[i];
                double shearav_temp = Math.Round(data.planosdata.pier_Results[index_story].PierLeg[index_pier].ShearAv[i], index_tabla);
                double dcratio_temp = Math.Round(data.planosdata.pier_Results[index_story].PierLeg[index_pier].DCRatio[i], index_tabla);
                double shearRebarL = Math.Round(data.planosdata.pier_Results[index_story].PierLeg[index_pier].BZoneL[i], index_tabla);
                double shearRebarR = Math.Round(data.planosdata.pier_Results[index_story].PierLeg[index_pier].BZoneR[i], index_tabla);
                p1.Add(data.planosdata.pier_Results[index_story].PierLeg[index_pier].p1[i]);
                p2.Add(data.planosdata.pier_Results[index_story].PierLeg[index_pier].p2[i]);
                if (xmin > p1.Last().X) xmin = p1.Last().X; if (xmax < p1.Last().X) xmax = p1.Last().X; if (ymin > p1.Last().Y) ymin = p1.Last().Y; if (ymax < p1.Last().Y) ymax = p1.Last().Y;
                if (xmin > p2.Last().X) xmin = p2.Last().X; if (xmax < p2.Last().X) xmax = p2.Last().X; if (ymin > p2.Last().Y) ymin = p2.Last().Y; if (ymax < p2.Last().Y) ymax = p2.Last().Y;
                rovtriss_temp.Add(label);
                rovtriss_temp.Add(dcratio_temp.ToString());
                rovtriss_temp.Add(shearav_temp.ToString());
                // A zero boundary zone value is shown as a dash.
                rovtriss_temp.Add(shearRebarL == 0 ? "-" : shearRebarL.ToString());
                rovtriss_temp.Add(shearRebarR == 0 ? "-" : shearRebarR.ToString());
                string wwarning = data.planosdata.pier_Results[index_story].PierLeg[index_pier].warning[i];
                string werrors = data.planosdata.pier_Results[index_story].PierLeg[index_pier].errors[i];
                if (wwarning != "No Message")
                {
                    wwarning = wwarning.Substring(0, wwarning.IndexOf(" at ")) + " " + label + ".";
                    nowarning = false;
                    doc.AddEntity(getDrawingComponent.NormalText(new Vector2((pos_col.X + pos_col2.X) / 2, pos_col.Y - parameters.section_text_height * (i * 2 + 1)), wwarning,
                       parameters.section_text_height));
                }
                if (werrors != "No Message")
                {
                    werrors = werrors.Substring(0, werrors.IndexOf(" at ")) + " " + label + ".";
                    nowarning = false;
                    doc.AddEntity(getDrawingComponent.NormalText(new Vector2((pos_col.X + pos_col2.X) / 2, pos_col.Y - parameters.section_text_height * (i * 2 + 2)), werrors,
                       parameters.section_text_height));
                }
                col_table.Add(rovtriss_temp);
            }

            //createStoryWall
            Vector2 pos_temp = pos_wall - new Vector2(xmax + pos_col2.X - pos_col.X + parameters.wall_detail_space, ymin);
            Create_Story_Wall(wall.p1, wall.p2, "", wall.thickness, pos_temp);
            List<string> uniqPiers = new List<string>();
            // Row 0 is the header, so row i matches leg i-1 in p1 and p2. Labels are cut from
            // "Leg" onward, which each label must contain, and each distinct cut label is drawn
            // once, at the midpoint of the first leg carrying it.
            for (int i=1; i<col_table.Count; i++)
            {
                string temp = col_table[i][0];
                temp = temp.Substring(temp.IndexOf("Leg"));
                if (!uniqPiers.Contains(temp))
                {
                    uniqPiers.Add(temp);
                    doc.AddEntity(getDrawingComponent.ShowText((p1[i - 1] + p2[i - 1]) / 2 + pos_temp, temp, parameters.plant_text_height_, temp.Length* parameters.plant_text_height_));                  
                }  
            }
            
            // The box with the pier totals is drawn in every case; only the per-leg table depends
            // on nowarning.
            doc.AddEntity(getDrawingComponent.countour_box(pos_col, pos_col2, story, piername, section,
               "D/C Ratio: " + dcratio, "", "Shear Rebar: " + shearav + " cm²/m", "", "", ""));
            if (nowarning)
            {
                doc.AddEntity(getDrawingComponent.countour_box_table(pos_col, pos_col2,
                   col_table, parameters.section_text_height));
            }
            // Moves pos_wall above the box top by wall_detail_space, the down offset and four text
            // heights, so the next call draws higher up.
            pos_wall = new Vector2(pos_wall.X, pos_col.Y + parameters.wall_detail_space + parameters.column_down_box_offset + parameters.section_text_height * 4);
            #endregion   
        }
        /// <summary>
        /// Keeps clones of the template document's MText and Dimension entities for
        /// getDrawingComponent. Each loop pass overwrites the field, so only the last of each kind
        /// is kept, and an empty collection leaves the field as it was.
        /// </summary>
        public void DataRead(DxfDocument doc)
        {
            foreach (MText m in doc.MTexts)
            {
                getDrawingComponent.textCopy = (MText)m.Clone();
            }
            foreach (Dimension d in doc.Dimensions)
            {
                getDrawingComponent.dimensionCopy = (Dimension)d.Clone();
            }
        }      
        /// <summary>
        /// Fills one rectangle per segment from p1[i] to p2[i] with width[i], shifted by
        /// positionStory. p2 and width need at least as many items as p1.
        /// </summary>
        public void Create_Story_Wall(List<Vector2> p1, List<Vector2> p2, string label, List<double> width, Vector2 positionStory)
        {
            for (int i = 0; i < p1.Count; i++)
            {
                // The GetAngle result is treated as degrees. (-sin, cos) is the unit normal on the
                // left of the segment direction, and it is scaled below to half the width.
                double beta = Math.PI * getDrawingComponent.GetAngle(p1[i], p2[i]) / 180;
                double sen = Math.Sin(beta);
                double cos = Math.Cos(beta);

                List<Vector2> contour = new List<Vector2>();
                // The contour goes p2 and p1 on the left side, then p1 and p2 on the right, then
                // p2 again to close. For p1 (0,0), p2 (4,0) and width 0.2 at angle 0, this gives
                // (4,0.1), (0,0.1), (0,-0.1), (4,-0.1), (4,0.1).
                contour.Add(p2[i] + new Vector2(sen * (-width[i] / 2), cos * (width[i] / 2)) + positionStory);
                contour.Add(p1[i] + new Vector2(sen * (-width[i] / 2), cos * (width[i] / 2)) + positionStory);
                contour.Add(p1[i] - new Vector2(sen * (-width[i] / 2), cos * (width[i] / 2)) + positionStory);
                contour.Add(p2[i] - new Vector2(sen * (-width[i] / 2), cos * (width[i] / 2)) + positionStory);
                contour.Add(p2[i] + new Vector2(sen * (-width[i] / 2), cos * (width[i] / 2)) + positionStory);
                doc.AddEntity(getDrawingComponent.createfillpoly(contour, getDrawingComponent.layers[21]));

                // The label sits at the middle of the left edge, which is (2,0.1) in the example
                // above.
                doc.AddEntity(getDrawingComponent.ShowText((contour[0] + contour[1]) / 2, label, parameters.plant_text_height_));
            }         
        }
        /// <summary>
        /// Single-segment version that draws the same closed contour as lines instead of a fill.
        /// </summary>
        public void Create_Story_Wall(Vector2 p1, Vector2 p2, string label, double width, Vector2 pos)
        {
            double beta = Math.PI * getDrawingComponent.GetAngle(p1, p2) / 180;
            double sen = Math.Sin(beta);
            double cos = Math.Cos(beta);

            List<Vector2> contour = new List<Vector2>();
            contour.Add(p2 + new Vector2(sen * (-width / 2), cos * (width / 2)) + pos);
            contour.Add(p1 + new Vector2(sen * (-width / 2), cos * (width / 2)) + pos);
            contour.Add(p1 - new Vector2(sen * (-width / 2), cos * (width / 2)) + pos);
            contour.Add(p2 - new Vector2(sen * (-width / 2), cos * (width / 2)) + pos);
            contour.Add(p2 + new Vector2(sen * (-width / 2), cos * (width / 2)) + pos);
            doc.AddEntity(getDrawingComponent.CreateListLine(contour, 0, getDrawingComponent.layers[21]));
            doc.AddEntity(getDrawingComponent.ShowText((contour[0] + contour[1]) / 2, label, parameters.plant_text_height_));
        }
        /// <summary>
        /// Scales the points and widths by scala before offsetting, but adds positionStory
        /// unscaled. No text is placed by this overload.
        /// </summary>
        public void Create_Story_Wall(List<Vector2> po1, List<Vector2> po2, string label, List<double> widths, Vector2 positionStory, double scala)
        {
            for (int i = 0; i < po1.Count; i++)
            {
                Vector2 p1 = po1[i] * scala;
                Vector2 p2 = po2[i] * scala;
                double width = widths[i] * scala;
                double beta = Math.PI * getDrawingComponent.GetAngle(p1, p2) / 180;
                double sen = Math.Sin(beta);
                double cos = Math.Cos(beta);

                List<Vector2> contour = new List<Vector2>();
                contour.Add(p2 + new Vector2(sen * (-width / 2), cos * (width / 2)) + positionStory);
                contour.Add(p1 + new Vector2(sen * (-width / 2), cos * (width / 2)) + positionStory);
                contour.Add(p1 - new Vector2(sen * (-width / 2), cos * (width / 2)) + positionStory);
                contour.Add(p2 - new Vector2(sen * (-width / 2), cos * (width / 2)) + positionStory);
                contour.Add(p2 + new Vector2(sen * (-width / 2), cos * (width / 2)) + positionStory);
                doc.AddEntity(getDrawingComponent.createfillpoly(contour, getDrawingComponent.layers[21]));
            }           
        }

        /// <summary>
        /// Unlike the walls, width here is the full offset to each side, so the two side lines are
        /// 2·width apart. A zero or negative width draws only the axis.
        /// </summary>
        public void Create_Beam_Story(Vector2 p1, Vector2 p2, string label, double width)
        {
            double beta = Math.PI * getDrawingComponent.GetAngle(p1, p2) / 180;
            double sen = Math.Sin(beta);
            double cos = Math.Cos(beta);
            Vector2 pm = (p1 + p2) / 2;
            if (width > 0)
            {
                // The side lines go on layer 1 and the axis on layer 0.
                var line1 = getDrawingComponent.CreateLine(p1 + new Vector2(sen * -width, cos * width), p2 + new Vector2(sen * -width, cos * width), getDrawingComponent.layers[1]);
                var line2 = getDrawingComponent.CreateLine(p1 - new Vector2(sen * -width, cos * width), p2 - new Vector2(sen * -width, cos * width), getDrawingComponent.layers[1]);
                doc.AddEntity(line1);
                doc.AddEntity(line2);
                var line3 = getDrawingComponent.CreateLine(p1, p2, getDrawingComponent.layers[0]);
                doc.AddEntity(line3);
            }
            else
            {
                var line1 = getDrawingComponent.CreateLine(p1, p2, getDrawingComponent.layers[1]);
                doc.AddEntity(line1);
            }
            // The label goes twice the width out on the left side. For zero width it uses an
            // offset built from x_position_labels and y_position_labels along the normal.
            if (width > 0)
            {
                doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[10], pm + new Vector2(sen * (-width * 2), cos * (width * 2)), label,
                   parameters.plant_text_height_));
            }
            else
            {
                doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[10], pm + new Vector2(sen * -parameters.x_position_labels, cos * parameters.y_position_labels), label,
                   parameters.plant_text_height_));
            }
        }
        /// <summary>
        /// Scales only the width by scala, not the points. color is set on the axis line or on the
        /// single line, not on the side lines.
        /// </summary>
        public void Create_Beam_Story(Vector2 p1, Vector2 p2, string label, double width,double scala, AciColor color)
        {
            width = width * scala;
            double beta = Math.PI * getDrawingComponent.GetAngle(p1, p2) / 180;
            double sen = Math.Sin(beta);
            double cos = Math.Cos(beta);
            Vector2 pm = (p1 + p2) / 2;
            if (width > 0)
            {
                var line1 = getDrawingComponent.CreateLine(p1 + new Vector2(sen * -width, cos * width), p2 + new Vector2(sen * -width, cos * width), getDrawingComponent.layers[1]);
                var line2 = getDrawingComponent.CreateLine(p1 - new Vector2(sen * -width, cos * width), p2 - new Vector2(sen * -width, cos * width), getDrawingComponent.layers[1]);
                doc.AddEntity(line1);
                doc.AddEntity(line2);
                var line3 = getDrawingComponent.CreateLine(p1, p2, getDrawingComponent.layers[0]);
                line3.Color = color;
                doc.AddEntity(line3);
            }
            else
            {
                var line1 = getDrawingComponent.CreateLine(p1, p2, getDrawingComponent.layers[1]);
                line1.Color = color;
                doc.AddEntity(line1);
            }
            // An empty label draws no text. For zero width, both the label offset and the text
            // height are scaled by 4·scala.
            if (label != "")
            { 
                if (width > 0)
                {
                    doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[10], pm + new Vector2(sen * (-width * 2), cos * (width * 2)), label,
               parameters.plant_text_height_));
                }
                else
                {
                    doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[10], pm + new Vector2(sen * -parameters.x_position_labels, cos * parameters.y_position_labels)*scala*4, label,
               parameters.plant_text_height_*scala*4));
                }
            }
        }
    }
}

/*
 * Draws column elevations into the DXF document and builds a story plan view with chosen beams
 * highlighted. Column and Column_portico stack the column segments downward from move, one per
 * entry of altura. For each segment they draw the outline, a section block, labels and a tie zone,
 * then draw a footing under the last segment. Along the way they collect one list of points for
 * each column face, thin those lists so the laps on the two faces fall at different heights, and
 * pass each list to RebarColumn, which draws that face's longitudinal bars. ViweBeamPlanSelecetion
 * scales one story's walls, beams and column blocks to fit the gap between stories, drawing named
 * beams in yellow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using netDxf.Blocks;
using System.Web.Script.Serialization;

namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// Draws one column elevation with beam stubs at every segment that has a beam. All
        /// per-segment lists of column_elevation (altura, height_beam, l1–l3, s1–s3, section_names,
        /// name) are read at the same index, so each list needs at least altura.Count entries.
        /// </summary>
        public void Column(Column_Elevation column_elevation, Vector2 move) {
            double width = 0;
            double height_beam = 0;

            double height_column = 0;
            double H_column = 0;

            double height_part_completed = 0;

            // Serves both as the rebar cover passed to RebarColumn and as the inset of the tie
            // zone from each column face.
            double width_exceding_sapata = 0.05;

            double l3 = 0;
            double l2 = 0;
            double l1 = 0;

            double s1 = 0;
            double s2 = 0;
            double s3 = 0;

            // Footing depth; the footing outline drops by this amount and the bottom bars anchor
            // relative to it.
            double espesorSapata = 0.4;

            // Full footing width; it is turned into the overhang on each side of the column only
            // once, at the last segment.
            double ancho_sapata = 2;


            // Half the footing depth. It shortens the first tie distance of the last segment and
            // sets how far above the footing bottom the bars end (0.4 / 2 = 0.2).
            double Offset = (espesorSapata / 2.0);

            // Vertical gap that places the top rebar start below the beam mid-height, and that
            // drops the right-face top hook so it sits apart from the left one.
            double tie_space = 0.03;
            // Length of the top rebar hook; it is clamped to the space between covers after the
            // loop.
            double topRebarGancho = 0.3;


            double primer_estribo = (parameters.first_tie_beam);


            double primer_estribo2 = (parameters.first_tie_beam);

            Vector2 stright = new Vector2(0, 0);

            Vector2 next = new Vector2(0, 0);

            // Rebar points for the left face (x = -width/2) and the right face (x = +width/2), in
            // drawing coordinates including move. Each list holds a top start point, one
            // mid-height point per segment, and the footing top.
            List<Vector2> Points_to_move = new List<Vector2>();
            List<Vector2> Points_to_move2 = new List<Vector2>();


            doc.AddEntity(getDrawingComponent.CreateGrid(move, parameters.beam_grid_length_beam, 0, column_elevation.grid_1, column_elevation.grid_2, parameters.beam_text_1_height));

            for (int i = 0; i < column_elevation.altura.Count; i++)
            {
                // The widest section across all segments is used for every segment, so the column
                // and the beam stub length H_column keep the same width over the whole height.
                width = column_elevation.width.Max();
                height_beam = column_elevation.height_beam[i];

                height_column = column_elevation.altura[i];
                H_column = column_elevation.width.Max();

                l3 = (double)column_elevation.l3[i];
                l2 = (double)column_elevation.l2[i];
                l1 = (double)column_elevation.l1[i];

                s1 = (double)column_elevation.s1[i];
                s2 = (double)column_elevation.s2[i];
                s3 = (double)column_elevation.s3[i];

                double angle = 90;




                // Segment-local frame: the origin is at the segment top on the axis, origen is the
                // right face, and the P points are the bottom corners of the segment.
                Vector2 origen = new Vector2(width / 2.0, 0);

                Vector2 origenNeg = -origen;
                Vector2 origenPos = origen;

                Vector2 P1negativa = -origen + new Vector2(0, -height_column);

                Vector2 P2positiva = origen + new Vector2(0, -height_column);


                // Offset that moves this segment below all segments already drawn; it is taken
                // before height_part_completed grows, so it marks this segment's top.
                Vector2 stright_part_completed = new Vector2(0, -height_part_completed);




                // Only the top segment gets a first tie offset, which clears its beam:
                // first_tie_beam plus two tie gaps plus half the beam depth. Lower segments start
                // at 0.
                if (i == 0) primer_estribo = parameters.first_tie_beam + tie_space * 2 + height_beam / 2; else primer_estribo = 0;
                // At the last segment the lower first tie is pulled up by Offset, for example 0.1
                // − 0.2 = −0.1 when first_tie_beam is 0.1.
                if (i == column_elevation.altura.Count - 1) primer_estribo2 = (parameters.first_tie_beam - Offset); else primer_estribo2 = parameters.first_tie_beam;


                //Vigas

                if (i == 0)
                {
                    // The top segment gets a closing line across the column top, and its rebar
                    // start points at tie_space plus half the beam depth below that top.
                    doc.AddEntity(getDrawingComponent.CreateLine(origenNeg + stright_part_completed + move, origenPos + stright_part_completed + move, getDrawingComponent.layers[24]));

                    Points_to_move.Add(origenNeg + new Vector2(0, -tie_space - height_beam / 2) + stright_part_completed + move);
                    Points_to_move2.Add(origenPos + new Vector2(0, -tie_space - height_beam / 2) + stright_part_completed + move);
                }

                // Beam stubs H_column long are drawn on both sides at the beam top and bottom only
                // when this segment has a beam depth.
                if (height_beam != 0)
                {
                    doc.AddEntity(getDrawingComponent.CreateLine(origenPos + stright_part_completed + move, origenPos + new Vector2(H_column, 0) + stright_part_completed + move, getDrawingComponent.layers[24]));
                    doc.AddEntity(getDrawingComponent.CreateLine(origenNeg + stright_part_completed + move, origenNeg + new Vector2(-H_column, 0) + stright_part_completed + move, getDrawingComponent.layers[24]));
                    doc.AddEntity(getDrawingComponent.CreateLine(origenPos + new Vector2(0, -height_beam) + stright_part_completed + move, origenPos + new Vector2(H_column, -height_beam) + stright_part_completed + move, getDrawingComponent.layers[24]));
                    doc.AddEntity(getDrawingComponent.CreateLine(origenNeg + new Vector2(0, -height_beam) + stright_part_completed + move, origenNeg + new Vector2(-H_column, -height_beam) + stright_part_completed + move, getDrawingComponent.layers[24]));


                    // Closes the outer ends of both beam stubs between their top and bottom lines.
                    doc.AddEntity(getDrawingComponent.CreateEdges(origenNeg + new Vector2(-H_column, 0) + stright_part_completed + move, origenNeg + new Vector2(-H_column, -height_beam) + stright_part_completed + move, getDrawingComponent.layers[24]));
                    doc.AddEntity(getDrawingComponent.CreateEdges(origenPos + new Vector2(H_column, 0) + stright_part_completed + move, origenPos + new Vector2(H_column, -height_beam) + stright_part_completed + move, getDrawingComponent.layers[24]));
                }

                // The column faces run from the beam bottom down to the segment bottom.
                doc.AddEntity(getDrawingComponent.CreateLine(P2positiva + stright_part_completed + move, origen + new Vector2(0, -height_beam) + stright_part_completed + move, getDrawingComponent.layers[24]));
                doc.AddEntity(getDrawingComponent.CreateLine(P1negativa + stright_part_completed + move, -origen + new Vector2(0, -height_beam) + stright_part_completed + move, getDrawingComponent.layers[24]));

                // Mid-height of the clear face below the beam on each side; for a height of 3 and
                // a beam of 0.5 this gives y = -(3 + 0.5) / 2 = -1.75 relative to the segment top.
                // These points are the candidate lap positions.
                Points_to_move.Add((P1negativa + stright_part_completed + move + (-origen + new Vector2(0, -height_beam) + stright_part_completed + move)) / 2.0);
                Points_to_move2.Add((P2positiva + stright_part_completed + move + (origen + new Vector2(0, -height_beam) + stright_part_completed + move)) / 2.0);

                // Places the section block at x = (width/2 + 2·width + width/2) / 2 = 1.5·width,
                // at the clear-face mid-height. This keeps it right of the column, beyond the beam
                // stub.
                Vector2 Puntomedio = ((origenPos + new Vector2((width) * 2.0, -height_beam) + P2positiva)) / 2.0 + stright_part_completed + move;
                // The section is found by matching section_names[i] against
                // section_frames_list.names, so both lists must share the same naming.
                doc.AddEntity(getDrawingComponent.Insertblock(doc, Puntomedio, section_frames_list.sections_Frames[section_frames_list.names.IndexOf(column_elevation.section_names[i])].blocks_sections, 0, getDrawingComponent.layers[8]));





                string nameSectionData = section_frames_list.sections_Frames[section_frames_list.names.IndexOf(column_elevation.section_names[i])].blocks_sections.Name;



                // The section name is shifted right by the column width plus half of its estimated
                // text length (character count × text height).
                doc.AddEntity(getDrawingComponent.ShowText((Puntomedio + new Vector2(width + ((nameSectionData.Length) * parameters.beam_text_2_height) / 2.0, 0)), nameSectionData, parameters.beam_text_2_height));
                // The column name sits at x = -width, mirroring the section block, at the same
                // mid-height.
                doc.AddEntity(getDrawingComponent.ShowText((((origenNeg + new Vector2(-width, -height_beam) + P1negativa) / 2.0 + stright_part_completed + move)), column_elevation.name[i], parameters.beam_text_2_height));

                // Accumulated height moves the next segment down; the footing below the last
                // segment also uses this total.
                height_part_completed += height_column;





                //tramos estribos

                if ((s1 != 0 || s2 != 0) || (s3 != 0))
                {
                    // Draws this segment's tie zone along the diagonal from the inset bottom-left
                    // corner to the inset top-right corner, using the first tie distances chosen
                    // above.
                    TripleLine(P1negativa + new Vector2(width_exceding_sapata, 0) + stright_part_completed + move, origenPos + new Vector2(-width_exceding_sapata, 0) + stright_part_completed + move,
                        s1, s2, s3,
                       l1, l3,
                       primer_estribo2, primer_estribo,
                        angle,
                        (width) * 1.5, parameters.column_View_tie_quantity, parameters.column_View_tie_space, parameters.column_dimencion_leangth,
                        true);
                }


                //Convertor Vertical bottomn
                if (i == column_elevation.altura.Count - 1)
                {
                    // The last rebar points are the segment bottom corners, which lie on the
                    // footing top where RebarColumn starts the anchorage.
                    Points_to_move.Add(P1negativa + stright_part_completed + move);
                    Points_to_move2.Add(P2positiva + stright_part_completed + move);


                    // Recomputed with the full height so the footing is drawn under the last
                    // segment, not at its top.
                    stright_part_completed = new Vector2(0, -height_part_completed);


                    // Converts the full footing width into the overhang past each face; with width
                    // 0.4 this is 2 / 2 − 0.2 = 0.8, so the footing spans x = ±1.0.
                    ancho_sapata /= 2.0;

                    ancho_sapata -= width / 2.0;


                    // Footing outline: top ledges out from each face, two vertical sides
                    // espesorSapata deep, and the bottom line.
                    doc.AddEntity(getDrawingComponent.CreateLine(origenPos + stright_part_completed + move, origen + new Vector2(ancho_sapata, 0) + stright_part_completed + move, getDrawingComponent.layers[24]));
                    doc.AddEntity(getDrawingComponent.CreateLine(origenNeg + stright_part_completed + move, -origen + new Vector2(-ancho_sapata, 0) + stright_part_completed + move, getDrawingComponent.layers[24]));

                    doc.AddEntity(getDrawingComponent.CreateLine(origen + new Vector2(ancho_sapata, 0) + stright_part_completed + move, origen + new Vector2(ancho_sapata, -espesorSapata) + stright_part_completed + move, getDrawingComponent.layers[24]));
                    doc.AddEntity(getDrawingComponent.CreateLine(-origen + new Vector2(-ancho_sapata, 0) + stright_part_completed + move, -origen + new Vector2(-ancho_sapata, -espesorSapata) + stright_part_completed + move, getDrawingComponent.layers[24]));

                    doc.AddEntity(getDrawingComponent.CreateLine(-origen + new Vector2(-ancho_sapata, -espesorSapata) + stright_part_completed + move, origen + new Vector2(ancho_sapata, -espesorSapata) + stright_part_completed + move, getDrawingComponent.layers[24]));
                }



            }




            // Thins the midpoints so the two faces lap at different heights. While the counts are
            // equal, the left list loses index i; otherwise the right list loses index i and i
            // stays. With two segments both lists are [T, M0, M1, B], and the result is left [T,
            // M1, B], right [T, M0, B].
            for (int i = 1; i < Points_to_move2.Count - 1; i++)
            {
                if (Points_to_move.Count == Points_to_move2.Count)
                {
                    Points_to_move.RemoveAt(i);
                }
                else
                {
                    Points_to_move2.RemoveAt(i);
                    i--;
                }

            }

            // Keeps the top hook inside the column; for width 0.3 and cover 0.05 it becomes 0.3 −
            // 0.1 = 0.2.
            if (topRebarGancho > width - width_exceding_sapata * 2) topRebarGancho = width - width_exceding_sapata * 2;



            // The left face is drawn with mirror true, so its bars are offset toward +x, into the
            // column; the right face uses false and is offset toward −x.
            RebarColumn(doc, Points_to_move,
                width_exceding_sapata, espesorSapata, topRebarGancho,
                true, tie_space, Offset);

            RebarColumn(doc, Points_to_move2,
              width_exceding_sapata, espesorSapata, topRebarGancho,
              false, tie_space, Offset);

            Points_to_move.Clear();
            Points_to_move2.Clear();
        }

        /// <summary>
        /// Same layout as Column, but the width comes from ancho, no beam stubs are drawn, and
        /// Offset is forwarded only to TripleLine; footing and rebar use offset_sapata instead.
        /// </summary>
        public void Column_portico(Column_Elevation column_elevation, Vector2 move, double Offset, double ancho) {
            double height_beam = 0;

            double height_column = 0;
            // Starts as the full footing width and becomes the side overhang at the last segment
            // (2 / 2 − ancho / 2).
            double H_column = 2;

            double height_part_completed = 0;

            double width_exceding_sapata = 0.05;

            double l3 = 0;
            double l2 = 0;
            double l1 = 0;

            double s1 = 0;
            double s2 = 0;
            double s3 = 0;

            double espesorSapata = 0.4;

            // Half the footing depth, used to lower the last first tie and to set where the bottom
            // bars end.
            double offset_sapata = espesorSapata / 2.0;



            double tie_space = 0.03;
            double topRebarGancho = 0.3;


            double primer_estribo = (parameters.first_tie_beam);


            double primer_estribo2 = (parameters.first_tie_beam);

            Vector2 stright = new Vector2(0, 0);

            Vector2 next = new Vector2(0, 0);

            List<Vector2> Points_to_move = new List<Vector2>();
            List<Vector2> Points_to_move2 = new List<Vector2>();


            doc.AddEntity(getDrawingComponent.CreateGrid(move, parameters.beam_grid_length_beam, 0, column_elevation.grid_1, column_elevation.grid_2, parameters.beam_text_1_height));

            for (int i = 0; i < column_elevation.altura.Count; i++)
            {
                height_beam = column_elevation.height_beam[i];
                height_column = column_elevation.altura[i];

                l3 = (double)column_elevation.l3[i];
                l2 = (double)column_elevation.l2[i];
                l1 = (double)column_elevation.l1[i];

                s1 = (double)column_elevation.s1[i];
                s2 = (double)column_elevation.s2[i];
                s3 = (double)column_elevation.s3[i];

                double angle = 90;




                Vector2 origen = new Vector2(ancho / 2.0, 0);

                Vector2 origenNeg = -origen;
                Vector2 origenPos = origen;

                Vector2 P1negativa = -origen + new Vector2(0, -height_column);

                Vector2 P2positiva = origen + new Vector2(0, -height_column);


                Vector2 stright_part_completed = new Vector2(0, -height_part_completed);




                // Same first tie rules as in Column: the top segment clears its beam, and the last
                // segment's lower tie is pulled up by half the footing depth.
                if (i == 0) primer_estribo = parameters.first_tie_beam + tie_space * 2 + height_beam / 2; else primer_estribo = 0;
                if (i == column_elevation.altura.Count - 1) primer_estribo2 = (parameters.first_tie_beam - offset_sapata); else primer_estribo2 = parameters.first_tie_beam;


                //Vigas

                if (i == 0)
                {
                    doc.AddEntity(getDrawingComponent.CreateLine(origenNeg + stright_part_completed + move, origenPos + stright_part_completed + move, getDrawingComponent.layers[24]));

                    Points_to_move.Add(origenNeg + new Vector2(0, -tie_space - height_beam / 2) + stright_part_completed + move);
                    Points_to_move2.Add(origenPos + new Vector2(0, -tie_space - height_beam / 2) + stright_part_completed + move);
                }



                // Only the faces below each beam are drawn here; no beam stub lines are added.
                doc.AddEntity(getDrawingComponent.CreateLine(P2positiva + stright_part_completed + move, origen + new Vector2(0, -height_beam) + stright_part_completed + move, getDrawingComponent.layers[24]));
                doc.AddEntity(getDrawingComponent.CreateLine(P1negativa + stright_part_completed + move, -origen + new Vector2(0, -height_beam) + stright_part_completed + move, getDrawingComponent.layers[24]));

                Points_to_move.Add((P1negativa + stright_part_completed + move + (-origen + new Vector2(0, -height_beam) + stright_part_completed + move)) / 2.0);
                Points_to_move2.Add((P2positiva + stright_part_completed + move + (origen + new Vector2(0, -height_beam) + stright_part_completed + move)) / 2.0);

                // Section block at x = 1.5·ancho, at the clear-face mid-height of the segment.
                Vector2 Puntomedio = ((origenPos + new Vector2(ancho * 2.0, -height_beam) + P2positiva)) / 2.0 + stright_part_completed + move;

                doc.AddEntity(getDrawingComponent.Insertblock(doc, Puntomedio, section_frames_list.sections_Frames[section_frames_list.names.IndexOf(column_elevation.section_names[i])].blocks_sections, 0, getDrawingComponent.layers[8]));





                string nameSectionData = section_frames_list.sections_Frames[section_frames_list.names.IndexOf(column_elevation.section_names[i])].blocks_sections.Name;



                doc.AddEntity(getDrawingComponent.ShowText(Puntomedio + new Vector2(ancho + ((nameSectionData.Length * parameters.beam_text_2_height) * 0.5), 0),
                    nameSectionData,
                    parameters.beam_text_2_height));

                doc.AddEntity(getDrawingComponent.ShowText(((origenNeg + new Vector2(-ancho, -height_beam) + P1negativa) / 2.0 + stright_part_completed + move),
                    column_elevation.name[i],
                    parameters.beam_text_2_height));

                height_part_completed += height_column;


                //tramos estribos

                if ((s1 != 0 || s2 != 0) || (s3 != 0))
                {
                    // Uses the TripleLine overload that takes Offset and four flags instead of the
                    // view width and tie counts passed by Column.
                    TripleLine(P1negativa + new Vector2(width_exceding_sapata, 0) + stright_part_completed + move, origenPos + new Vector2(-width_exceding_sapata, 0) + stright_part_completed + move,
                        s1, s2, s3,
                       l1, l3,
                       primer_estribo2, primer_estribo,
                        angle,
                        Offset, false, true, false, true);
                }


                //Convertor Vertical bottomn
                if (i == column_elevation.altura.Count - 1)
                {

                    Points_to_move.Add(P1negativa + stright_part_completed + move);
                    Points_to_move2.Add(P2positiva + stright_part_completed + move);


                    stright_part_completed = new Vector2(0, -height_part_completed);


                    // Runs once, at the last segment, so the overhang is computed a single time.
                    H_column /= 2.0;

                    H_column -= ancho / 2.0;


                    doc.AddEntity(getDrawingComponent.CreateLine(origenPos + stright_part_completed + move, origen + new Vector2(H_column, 0) + stright_part_completed + move, getDrawingComponent.layers[24]));
                    doc.AddEntity(getDrawingComponent.CreateLine(origenNeg + stright_part_completed + move, -origen + new Vector2(-H_column, 0) + stright_part_completed + move, getDrawingComponent.layers[24]));

                    doc.AddEntity(getDrawingComponent.CreateLine(origen + new Vector2(H_column, 0) + stright_part_completed + move, origen + new Vector2(H_column, -espesorSapata) + stright_part_completed + move, getDrawingComponent.layers[24]));
                    doc.AddEntity(getDrawingComponent.CreateLine(-origen + new Vector2(-H_column, 0) + stright_part_completed + move, -origen + new Vector2(-H_column, -espesorSapata) + stright_part_completed + move, getDrawingComponent.layers[24]));

                    doc.AddEntity(getDrawingComponent.CreateLine(-origen + new Vector2(-H_column, -espesorSapata) + stright_part_completed + move, origen + new Vector2(H_column, -espesorSapata) + stright_part_completed + move, getDrawingComponent.layers[24]));
                }



            }

            // Same staggering of lap points as in Column, so the left and right faces keep
            // different midpoints.
            for (int i = 1; i < Points_to_move2.Count - 1; i++)
            {
                if (Points_to_move.Count == Points_to_move2.Count)
                {
                    Points_to_move.RemoveAt(i);
                }
                else
                {
                    Points_to_move2.RemoveAt(i);
                    i--;
                }

            }

            // Clamps the top hook to the clear width between covers for this width.
            if (topRebarGancho > ancho - width_exceding_sapata * 2) topRebarGancho = ancho - width_exceding_sapata * 2;



            RebarColumn(doc, Points_to_move,
                width_exceding_sapata, espesorSapata, topRebarGancho,
                true, tie_space, offset_sapata);

            RebarColumn(doc, Points_to_move2,
              width_exceding_sapata, espesorSapata, topRebarGancho,
              false, tie_space, offset_sapata);

            Points_to_move.Clear();
            Points_to_move2.Clear();
        }


        /// <summary>
        /// Draws one face's longitudinal bars through consecutive pointMid entries, at cover from
        /// the face. sentido is +1 or −1 and flips every x offset, so one routine serves both
        /// faces. The list needs at least two points: a top start and the footing top.
        /// </summary>
        public void RebarColumn(DxfDocument doc, List<Vector2> pointMid,
            double cover, double espesorSapata,
            double topRebarGancho, bool mirror, double distSeparacion2,
            double disBotSolape) {

            // Lap tail length, bottom hook length, and the small jog that separates lapping bars.
            double largoSolape = 0.2;
            double largoGanchoBot = 0.2;
            double desfaseSolape = 0.02;

            int sentido = mirror ? 1 : -1;

            //hierros
            for (int i = 0; i < pointMid.Count; i++)
            {
                // The last point has no following point; its anchorage into the footing is drawn
                // after the loop.
                if (i == pointMid.Count - 1) continue;

                if (i == 0)
                {
                    // The non-mirrored face starts distSeparacion2 lower, so the two top hooks do
                    // not overlap.
                    double inicioY = mirror ? 0 : -distSeparacion2;

                    doc.AddEntity(getDrawingComponent.CreateLine(pointMid[i] + new Vector2(cover * sentido, inicioY), pointMid[i] + new Vector2(cover * sentido + topRebarGancho * sentido, inicioY), getDrawingComponent.layers[2]));

                    // The first bar gets a horizontal hook inward at its start, then runs down to
                    // desfaseSolape above the next point.
                    doc.AddEntity(getDrawingComponent.CreateLine(pointMid[i] + new Vector2(cover * sentido, inicioY), pointMid[i + 1] + new Vector2(cover * sentido, desfaseSolape), getDrawingComponent.layers[2]));
                }
                else
                {
                    doc.AddEntity(getDrawingComponent.CreateLine(pointMid[i] + new Vector2(cover * sentido, 0), pointMid[i + 1] + new Vector2(cover * sentido, desfaseSolape), getDrawingComponent.layers[2]));
                }

                // Every interior point gets a lap. The upper bar jogs inward by desfaseSolape and
                // continues largoSolape (0.2) down, overlapping the next bar, which starts at that
                // point on the cover line. The footing-top point gets no lap.
                if (i != pointMid.Count - 2)
                {
                    doc.AddEntity(getDrawingComponent.CreateLine(pointMid[i + 1] + new Vector2((cover + desfaseSolape) * sentido, 0), pointMid[i + 1] + new Vector2(cover * sentido, desfaseSolape), getDrawingComponent.layers[2]));

                    doc.AddEntity(getDrawingComponent.CreateLine(pointMid[i + 1] + new Vector2((cover + desfaseSolape) * sentido, 0), pointMid[i + 1] + new Vector2((cover + desfaseSolape) * sentido, -largoSolape), getDrawingComponent.layers[2]));
                }
            }

            // Continues the bar from the footing top down to −espesorSapata + disBotSolape; with
            // 0.4 and 0.2 this ends 0.2 below the footing top.
            doc.AddEntity(getDrawingComponent.CreateLine(pointMid[pointMid.Count - 1] + new Vector2(cover * sentido, desfaseSolape), pointMid[pointMid.Count - 1] + new Vector2(cover * sentido, -espesorSapata + disBotSolape), getDrawingComponent.layers[2]));

            // Bottom hook of largoGanchoBot pointing away from the column: for the left face x
            // goes to cover − 0.2 = −0.15.
            doc.AddEntity(getDrawingComponent.CreateLine(pointMid[pointMid.Count - 1] + new Vector2(cover * sentido, -espesorSapata + disBotSolape), pointMid[pointMid.Count - 1] + new Vector2((cover - largoGanchoBot) * sentido, -espesorSapata + disBotSolape), getDrawingComponent.layers[2]));
        }

        /// <summary>
        /// Draws one story's plan scaled to fit the space between stories. It relies on the fields
        /// maxX, minX, maxY and minY being set for this story before the call.
        /// </summary>
        public void ViweBeamPlanSelecetion(int story_index, Vector2 positionStory, List<string> names) {


            double Escala_real_imagen = 0.2;


            double m = 5;
            // Plan width may use the story spacing less m, and plan height may use m units.
            double M = parameters.space_betweenn_story - m;


            // The smaller of the two ratios is kept so both limits hold; for spacing 25, an x
            // range of 40 and a y range of 20, this gives min(20/40, 5/20) = 0.25.
            Escala_real_imagen = M / (maxX - minX);
            Escala_real_imagen = Math.Min(m / (maxY - minY), Escala_real_imagen);


            // Shifts the plan left by its scaled width plus beam_plan_space and down by
            // maxY·scale, so a point at maxY lands on positionStory.y.
            positionStory += new Vector2(-(maxX - minX + parameters.beam_plan_space / Escala_real_imagen), -maxY) * Escala_real_imagen;






            for (int j = 0; j < data.planosdata.wallselements[story_index].pier.Count; j++)
            {
                index1 = data.sectionDesigner.nameSDpier.IndexOf(data.planosdata.wallselements[story_index].pier[j]);

                Create_Story_Wall(data.planosdata.wallselements[story_index].wall[j].p1, data.planosdata.wallselements[story_index].wall[j].p2, data.planosdata.wallselements[story_index].pier[j], data.planosdata.wallselements[story_index].wall[j].thickness,
                     positionStory, Escala_real_imagen);
            }

            for (int k = 0; k < data.planosdata.beamsconcreteelements[story_index].beam.Count; k++)
            {
                for (int i = 0; i < data.planosdata.beamsconcreteelements[story_index].beam[k].label.Count; i++)
                {
                    index1 = Array.IndexOf(data.frame_Data.MyName, data.planosdata.beamsconcreteelements[story_index].beam[k].unique[i]);

                    // In groups whose name contains "beam", only the middle label (index Count/2,
                    // for example 2 of 5) carries the group name and the others are empty. Other
                    // groups use each label.
                    string name = data.planosdata.beamsconcreteelements[story_index].names[k].Contains("beam") ? i == data.planosdata.beamsconcreteelements[story_index].beam[k].label.Count / 2 ? data.planosdata.beamsconcreteelements[story_index].names[k] : "" : data.planosdata.beamsconcreteelements[story_index].beam[k].label[i];


                    // The text is shown only for selected names. The line turns yellow when either
                    // the label or its group name is in names.
                    Create_Beam_Story(new Vector2(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1]) * Escala_real_imagen + positionStory,
                        new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) * Escala_real_imagen + positionStory,
                        names.Contains(name) ? name : "",
                        0,
                        Escala_real_imagen, ((names.Contains(name) || names.Contains(data.planosdata.beamsconcreteelements[story_index].names[k])) ? AciColor.Yellow : AciColor.ByLayer));

                }
            }

            // Each column is drawn by inserting a prebuilt fill block for its section, if one
            // exists.
            for (int i = 0; i < data.planosdata.columnsconcreteelements[story_index].unique.Count; i++)
            {
                index1 = Array.IndexOf(data.frame_Data.MyName, data.planosdata.columnsconcreteelements[story_index].unique[i]);
                index2 = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[index1]);
                index3 = data.column_Rebar.Name.FindIndex(n => n == data.frame_Data.PropName[index1]);
                index4 = data.column_resultsJson.ColumnName.FindIndex(n => n == data.planosdata.columnsconcreteelements[story_index].unique[i]);

                List<string> blockNames = doc.Blocks.Names.ToList();

                // The section name gets "-fill" appended, and each character that DXF block names
                // cannot hold is replaced by '-', so it matches the name the block was stored
                // under.
                string blockName = data.frame_Data.PropName[index1] + "-fill";
                blockName = blockName.Replace('\\', '-');
                blockName = blockName.Replace('<', '-');
                blockName = blockName.Replace('>', '-');
                blockName = blockName.Replace('/', '-');
                blockName = blockName.Replace('?', '-');
                blockName = blockName.Replace('"', '-');
                blockName = blockName.Replace(':', '-');
                blockName = blockName.Replace(';', '-');
                blockName = blockName.Replace('*', '-');
                blockName = blockName.Replace('|', '-');
                blockName = blockName.Replace(',', '-');
                blockName = blockName.Replace('=', '-');
                blockName = blockName.Replace('`', '-');

                // A column whose block is not found is skipped.
                int blockIndex = blockNames.IndexOf(blockName);

                if (blockIndex != -1)
                {
                    // The block is taken at the position its name had in doc.Blocks.Names, so this
                    // relies on both enumerations having the same order.
                    Block block = doc.Blocks.ElementAt(blockIndex);

                    doc.AddEntity(getDrawingComponent.Insertblock(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) * Escala_real_imagen + positionStory,
                        block, data.frame_Data.Angle[index1] - 90, getDrawingComponent.layers[7], Escala_real_imagen));
                }
            }

            // Remaining plain beams are drawn unlabeled, in layer colour.
            for (int k = 0; k < data.planosdata.beamelement[story_index].unique.Count; k++)
            {
                index1 = Array.IndexOf(data.frame_Data.MyName, data.planosdata.beamelement[story_index].unique[k]);

                Create_Beam_Story(new Vector2(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1]) * Escala_real_imagen + positionStory,
                    new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) * Escala_real_imagen + positionStory,
                    "",
                    0,
                    Escala_real_imagen, AciColor.ByLayer);
            }
        }
    }
}

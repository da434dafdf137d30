/*
 * Draws a circular column's cross-section into the DXF document and records its quantities for
 * later steps. CreateColunmCicle places the section, its bars and a tie twice: once in place and
 * once around the origin for a reusable block. It then computes end and middle tie spacings and
 * writes a labelled box. Finally it updates shared concrete totals, the per-section registry and
 * the per-plan-position elevation stack. TripleLine lays tie lines across a horizontal span in
 * three zones whose lengths come from the shared fields Long0B, Long1 and Long0T, and returns the
 * tie count of each zone. Both rely on fields such as index1, index2, index4, data, parameters and
 * doc being set before they are called.
 */
using netDxf.Entities;
using netDxf;
using System;
using System.Collections.Generic;
using System.Linq;
namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// Draws one circular column section at position and registers it. radio is the column
        /// radius; cover, RCdiam and REstdiam set where bars and tie sit. N_Rebar is the bar count
        /// and must be positive for the bar loop to advance. tieSize must appear in
        /// data.rebardata.MyName. The frame, section and design results are picked through the
        /// fields index1, index2 and index4, not through the arguments.
        /// </summary>
        public void CreateColunmCicle(Vector2 position, double radio, double cover, double RCdiam, double REstdiam, double N_Rebar, string label, string RCname, string Story, string section, string tieSize)
        {
            // Both lists are rebuilt on every call. elevation_sections collects the origin-centred
            // copy of each entity for the section block. ties_sections is read later, when the
            // section is first registered.
            elevation_sections = new List<EntityObject>();
            ties_sections = new List<string>();
            column_elevation_pos = position;
            double Ang;
            List<Vector2> tiepoints = new List<Vector2>();
            // VT and barradeesquina both equal half of bar plus tie diameter, the offset from a
            // bar centre to the tie centreline. DistCoverColumnaEstribo is the distance from the
            // column face to a bar centre, so bars sit on a circle of radius radio -
            // DistCoverColumnaEstribo.
            double VT = (RCdiam + REstdiam) / 2;
            double DistCoverColumnaEstribo = cover + REstdiam + RCdiam / 2;
            double barradeesquina = (RCdiam + REstdiam) / 2;

            doc.AddEntity(getDrawingComponent.ShowText(position + new Vector2(0, -parameters.text_offset / 2 - radio), N_Rebar.ToString() + "ø" + RCname, parameters.section_text_height));

            doc.AddEntity(getDrawingComponent.CreateCicle(position, radio, getDrawingComponent.layers[7]));
            doc.AddEntity(getDrawingComponent.LineMedida(position + new Vector2(0, radio), position + new Vector2(0, -radio), parameters.dimension_offset + radio, parameters.section_text_height));

            // These repeat the three entities drawn above, but around the origin, so the block
            // built from elevation_sections does not depend on where this section was drawn.
            elevation_sections.Add(getDrawingComponent.ShowText(new Vector2(0, -parameters.text_offset / 2 - radio), N_Rebar.ToString() + "ø" + RCname, parameters.section_text_height));
            elevation_sections.Add(getDrawingComponent.CreateCicle(Vector2.Zero, radio, getDrawingComponent.layers[7]));
            elevation_sections.Add(getDrawingComponent.LineMedida(new Vector2(0, radio), new Vector2(0, -radio), parameters.dimension_offset + radio, parameters.section_text_height));
            // Bars are spaced evenly by angle, starting on the positive X axis. With N_Rebar = 8
            // the step is π/4, so bars fall at 0°, 45° and so on up to 315°. Each bar is drawn at
            // position and again at the origin.
            for (Ang = 0; Ang < 2 * Math.PI; Ang = Ang + 2 * Math.PI / N_Rebar)
            {
                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, position + new Vector2(Math.Cos(Ang), Math.Sin(Ang)) * (radio - DistCoverColumnaEstribo), RCdiam, "Rebar"));
                elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, new Vector2(Math.Cos(Ang), Math.Sin(Ang)) * (radio - DistCoverColumnaEstribo), RCdiam, "Rebar"));
            }
            // With x = radio - DistCoverColumnaEstribo + VT, b = barradeesquina and g =
            // ganchoStribos, the points run through these relative positions: the hook end (x - b
            // - g√2, -b), then (x - b, -b), then (x, 0), then across to (-x, 0) and back to (x,
            // 0), then (x - b, b) and the other hook end (x - b - g√2, b). Math.Sqrt(g*g*2) is
            // g√2. Both hooks therefore end near the right side.
            tiepoints.Add(new Vector2(position.X + radio - DistCoverColumnaEstribo + VT - Math.Sqrt(ganchoStribos * ganchoStribos * 2) - barradeesquina, position.Y - barradeesquina));
            tiepoints.Add(new Vector2(position.X + radio - DistCoverColumnaEstribo + VT - barradeesquina, position.Y - barradeesquina));
            tiepoints.Add(new Vector2(position.X + radio - DistCoverColumnaEstribo + VT, position.Y + 0));
            tiepoints.Add(new Vector2(position.X - radio + DistCoverColumnaEstribo - VT, position.Y + 0));
            tiepoints.Add(new Vector2(position.X + radio - DistCoverColumnaEstribo + VT, position.Y + 0));
            tiepoints.Add(new Vector2(position.X + radio - DistCoverColumnaEstribo + VT - barradeesquina, position.Y + barradeesquina));
            tiepoints.Add(new Vector2(position.X + radio - DistCoverColumnaEstribo + VT - Math.Sqrt(ganchoStribos * ganchoStribos * 2) - barradeesquina, position.Y + barradeesquina));

            LwPolyline tie = getDrawingComponent.CreatePolyTie(mirror, tiepoints, REstdiam);
            doc.AddEntity(tie);

            // The clone is moved by -column_elevation_pos, which equals position, so the block
            // copy is centred on the origin like the other block entities. The drawn tie stays
            // where it is.
            LwPolyline tieCopy = tie.Clone() as LwPolyline;
            for (int i = 0; i < tieCopy.Vertexes.Count; i++)
            {
                tieCopy.Vertexes[i].Position = tieCopy.Vertexes[i].Position - column_elevation_pos;
            }
            ties_check(tieCopy, tieSize);
            elevation_sections.Add(tieCopy);
            // A second tie is drawn beside the section as a separate tie detail, shifted right by
            // one diameter plus Space_Between_Ties_Pices. The dimension below spans its full
            // height, from -x to +x.
            List<Vector2> tiepoints2 = new List<Vector2>();
            foreach (Vector2 p in tiepoints)
            {
                tiepoints2.Add(p + new Vector2(radio * 2 + parameters.Space_Between_Ties_Pices, 0));
            }
            doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, tiepoints2, REstdiam));

            doc.AddEntity(getDrawingComponent.LineMedida(position + new Vector2(0, -radio + DistCoverColumnaEstribo - VT) + new Vector2(radio * 2 + parameters.Space_Between_Ties_Pices, 0)
                , position + new Vector2(0, radio - DistCoverColumnaEstribo + VT) + new Vector2(radio * 2 + parameters.Space_Between_Ties_Pices, 0),
                parameters.dimension_offset + radio - DistCoverColumnaEstribo + VT, parameters.section_text_height));

            // The box encloses both section and tie detail. Its right edge sits at the detail's
            // right side, position.X + 3·radio + Space_Between_Ties_Pices -
            // DistCoverColumnaEstribo + VT, plus column_right_box_offset. The left and top sides
            // are the circle edges plus their offsets.
            Vector2 up_left = position + new Vector2(-radio - parameters.column_left_box_offset, radio + parameters.column_up_box_offset);
            Vector2 bot_right = position + new Vector2(3 * radio + parameters.Space_Between_Ties_Pices - DistCoverColumnaEstribo + VT + parameters.column_right_box_offset, -radio - DistCoverColumnaEstribo + VT - parameters.column_down_box_offset);


            // Array.IndexOf returns -1 when tieSize is not in MyName, so Areas[j] then throws.
            int j = Array.IndexOf(data.rebardata.MyName, tieSize);
            // Long2B uses mode 0 with the first shear result (listData[0]); Long23 uses mode -1
            // with the second (listData[1]). The leg count passed is the smaller of
            // (estribosH1+estribosH2)·2 and (estribosW1+estribosW2)·2, but never below 2. The
            // top-end spacing Long32T reuses Long2B.
            double Long2B = getDrawingComponent.espaciamientoestriboscol(0, radio * 2, radio * 2, Math.Max(2, Math.Min(((estribosH1 + estribosH2) * 2), ((estribosW1 + estribosW2) * 2))), data.rebardata.Areas[j], data.column_resultsJson.Acerocortante[index4].listData[0], RCdiam, RCdiam);
            double Long23 = getDrawingComponent.espaciamientoestriboscol(-1, radio * 2, radio * 2, Math.Max(2, Math.Min(((estribosH1 + estribosH2) * 2), ((estribosW1 + estribosW2) * 2))), data.rebardata.Areas[j], data.column_resultsJson.Acerocortante[index4].listData[1], RCdiam, RCdiam);
            double Long32T = Long2B;
            Long0T = data.frame_Data.lenghtoffsetJ[index1];
            Long0B = data.frame_Data.lenghtoffsetI[index1];
            int TieN = Calculos_Tie(parameters.first_tie_beam, Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]), new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1]))
                , radio * 2, radio * 2, Long2B, Long23, Long32T, true);
            // Rounding to three decimals here means the box labels and the values stored in the
            // elevation lists carry the same numbers.
            Long0B = Math.Round(Long0B, 3);
            Long1 = Math.Round(Long1, 3);
            Long0T = Math.Round(Long0T, 3);
            Long2B = Math.Round(Long2B, 3); Long23 = Math.Round(Long23, 3); Long32T = Math.Round(Long32T, 3);
            doc.AddEntity(getDrawingComponent.countour_box(up_left, bot_right, label, Story, section,
                "L0B=" + Long0B.ToString(), " S0B=" + Long2B.ToString(),
                "L1=" + Long1.ToString(), " S1=" + Long23.ToString(),
                "L0T=" + Long0T.ToString(), " S0T=" + Long32T.ToString()));
            // The tie label shows TieN, the tie size and the hook length g√2, which is not
            // rounded.
            doc.AddEntity(getDrawingComponent.ShowText(position + new Vector2(radio * 2 + parameters.Space_Between_Ties_Pices, -parameters.text_offset / 2 - radio), TieN.ToString() + "ø" + tieSize + " Hook=" + Math.Sqrt(ganchoStribos * ganchoStribos * 2), parameters.section_text_height));

            // Warnings and errors print only when their first string is non-empty, so each texto
            // must hold at least one entry. Lines are centred in the box and interleaved downward:
            // warning i sits (2i+1) text heights below the top and error i sits (2i+2) below it.
            // For example, warnings land at 1h and 3h and errors at 2h and 4h, so the two lists
            // never share a line.
            if (data.column_resultsJson.warning[index4].texto[0] != "")
            {
                for (int i = 0; i < data.column_resultsJson.warning[index4].texto.Count; i++)
                {
                    doc.AddEntity(getDrawingComponent.NormalText(new Vector2((up_left.X + bot_right.X) / 2, up_left.Y - parameters.section_text_height * (i * 2 + 1)), data.column_resultsJson.warning[index4].texto[i], parameters.section_text_height));
                }
            }
            if (data.column_resultsJson.errors[index4].texto[0] != "")
            {
                for (int i = 0; i < data.column_resultsJson.errors[index4].texto.Count; i++)
                {
                    doc.AddEntity(getDrawingComponent.NormalText(new Vector2((up_left.X + bot_right.X) / 2, up_left.Y - parameters.section_text_height * (i * 2 + 2)), data.column_resultsJson.errors[index4].texto[i], parameters.section_text_height));
                }
            }
            // Concrete totals are keyed by section name through id_concrete and concrete, which
            // share indices. height holds the diameter and width stays 0. Volume is d²π/4 times
            // length, so d = 0.5 and L = 3 give about 0.589. Later frames with the same section
            // add their length, and vol and peso are recomputed from the new total.
            if (!volumetria_completa.id_concrete.Contains(section))
            {
                volumetria_completa.id_concrete.Add(section);
                Volumetria_concreto temp = new Volumetria_concreto();
                temp.height = radio * 2;
                temp.width = 0;
                temp.name = section;
                temp.lenght = Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]), new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1]));
                temp.vol = temp.height * temp.height * Math.PI / 4 * temp.lenght;
                temp.peso = temp.vol * parameters.pesoconcreto;
                volumetria_completa.concrete.Add(temp);
            }
            else
            {
                int ind = volumetria_completa.id_concrete.IndexOf(section);
                volumetria_completa.concrete[ind].lenght = volumetria_completa.concrete[ind].lenght + Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]), new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1]));
                volumetria_completa.concrete[ind].vol = volumetria_completa.concrete[ind].height * volumetria_completa.concrete[ind].height * Math.PI / 4 * volumetria_completa.concrete[ind].lenght;
                volumetria_completa.concrete[ind].peso = volumetria_completa.concrete[ind].vol * parameters.pesoconcreto;
            }
            // Only the first frame of a section registers it: the diameter is stored as width with
            // height 0, and area is πr². Each name in ties_sections must already exist in
            // volumetria_completa.id_ties, since its index is used directly. Ties are cloned so
            // the section keeps its own copies. Later frames with the same section still draw but
            // do not rebuild the block.
            if (!section_frames_list.names.Contains(section))
            {
                section_frames_list.names.Add(section);
                Sections_Frame temp = new Sections_Frame();
                temp.name = section;
                temp.width = radio * 2;
                temp.height = 0;
                temp.area = Math.PI * radio * radio;
                foreach (string name_tie in ties_sections)
                {
                    int ind = volumetria_completa.id_ties.IndexOf(name_tie);
                    temp.ties.Add(volumetria_completa.ties[ind].Clone() as Volumetria_Ties);
                    temp.tienames.Add(name_tie);
                }

                // The block is built from this call's elevation_sections, which is why those
                // entities were drawn around the origin.
                temp.blocks_sections = getDrawingComponent.Createblock(elevation_sections, section);
                section_frames_list.sections_Frames.Add(temp);
            }

            // Elevations are grouped by the frame's top point in plan (Point2 X and Y), and
            // posiconcolumn_elevation holds those positions at the same indices as
            // column_elevation. Each Column_Elevation keeps parallel lists with one entry per
            // stacked frame. An entry holds the label, length, top Z, t2 width, section name, the
            // three zone lengths, the three spacings and the J end offset.
            if (!posiconcolumn_elevation.Contains(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1])))
            {
                posiconcolumn_elevation.Add(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]));
                column_elevation.Add(new Column_Elevation());
                column_elevation.Last().Posicion = new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]);
                column_elevation.Last().name.Add(label);
                column_elevation.Last().altura.Add(Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]), new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1])));
                column_elevation.Last().alturatotal.Add(data.frame_Data.Point2Z[index1]);
                column_elevation.Last().width.Add(data.frame_Section.t2[index2]);
                column_elevation.Last().section_names.Add(section);
                column_elevation.Last().l1.Add(Long0B);
                column_elevation.Last().l2.Add(Long1);
                column_elevation.Last().l3.Add(Long0T);
                column_elevation.Last().s1.Add(Long2B);
                column_elevation.Last().s2.Add(Long23);
                column_elevation.Last().s3.Add(Long32T);
                column_elevation.Last().height_beam.Add(data.frame_Data.lenghtoffsetJ[index1]);
            }
            else
            {
                int ind = posiconcolumn_elevation.IndexOf(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]));
                column_elevation[ind].name.Add(label);
                column_elevation[ind].altura.Add(Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]), new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1])));
                column_elevation[ind].alturatotal.Add(data.frame_Data.Point2Z[index1]);
                column_elevation[ind].width.Add(data.frame_Section.t2[index2]);
                column_elevation[ind].section_names.Add(section);
                column_elevation[ind].l1.Add(Long0B);
                column_elevation[ind].l2.Add(Long1);
                column_elevation[ind].l3.Add(Long0T);
                column_elevation[ind].s1.Add(Long2B);
                column_elevation[ind].s2.Add(Long23);
                column_elevation[ind].s3.Add(Long32T);
                column_elevation[ind].height_beam.Add(data.frame_Data.lenghtoffsetJ[index1]);
                // After appending, the new entry's top Z is compared with the entry before it. If
                // that one is lower, the new entry is inserted ahead of it and its copy at the end
                // is removed, a single-step move. Trace with alturatotal [6, 3] and new 9: after
                // Add it is [6, 3, 9] and n = 1; Insert gives [6, 9, 3, 9]; n becomes 3 and
                // RemoveAt gives [6, 9, 3]. All twelve lists get the same moves, so their indices
                // stay aligned.
                if (column_elevation[ind].alturatotal[column_elevation[ind].width.Count - 2] < column_elevation[ind].alturatotal.Last() )
                {
                    int n = column_elevation[ind].width.Count - 2;
                    column_elevation[ind].name.Insert(n, column_elevation[ind].name.Last());
                    column_elevation[ind].altura.Insert(n, column_elevation[ind].altura.Last());
                    column_elevation[ind].alturatotal.Insert(n, column_elevation[ind].alturatotal.Last());
                    column_elevation[ind].width.Insert(n, column_elevation[ind].width.Last());
                    column_elevation[ind].section_names.Insert(n, column_elevation[ind].section_names.Last());
                    column_elevation[ind].l1.Insert(n, column_elevation[ind].l1.Last());
                    column_elevation[ind].l2.Insert(n, column_elevation[ind].l2.Last());
                    column_elevation[ind].l3.Insert(n, column_elevation[ind].l3.Last());
                    column_elevation[ind].s1.Insert(n, column_elevation[ind].s1.Last());
                    column_elevation[ind].s2.Insert(n, column_elevation[ind].s2.Last());
                    column_elevation[ind].s3.Insert(n, column_elevation[ind].s3.Last());
                    column_elevation[ind].height_beam.Insert(n, column_elevation[ind].height_beam.Last());
                    n = n + 2;
                    column_elevation[ind].name.RemoveAt(n);
                    column_elevation[ind].altura.RemoveAt(n);
                    column_elevation[ind].alturatotal.RemoveAt(n);
                    column_elevation[ind].width.RemoveAt(n);
                    column_elevation[ind].section_names.RemoveAt(n);
                    column_elevation[ind].l1.RemoveAt(n);
                    column_elevation[ind].l2.RemoveAt(n);
                    column_elevation[ind].l3.RemoveAt(n);
                    column_elevation[ind].s1.RemoveAt(n);
                    column_elevation[ind].s2.RemoveAt(n);
                    column_elevation[ind].s3.RemoveAt(n);
                    column_elevation[ind].height_beam.RemoveAt(n);
                }
            }
        }

        /// <summary>
        /// Draws vertical tie lines across the span from topLeft.X to bottomRight.X and returns
        /// three counts: start zone, end zone, middle. Zone lengths come from the fields Long0B and
        /// Long0T, and Long1 is rewritten here as the remainder; all three change when the end
        /// zones don't fit. The flags choose what each dimension label shows. column picks the
        /// column or beam spacing settings.
        /// </summary>
        public List<int> TripleLine(Vector2 topLeft, Vector2 bottomRight, double TieSpacing1, double TieSpacing2, double TieSpacing3, double distPrimerTie, double cover, bool View_tie_quantity, bool iew_tie_space, bool dimencion_leangth, bool column)
        {

            // With use_tie_spacing on, spacings are capped at the configured S0 for both ends and
            // S1 for the middle. With Ignore_desing_results on, they are replaced by those values
            // outright. The replacement runs second, so it wins when both are on.
            if (column)
            {
                if (parameters.Column_use_tie_spacing)
                {
                    if (TieSpacing1 > parameters.column_S0) TieSpacing1 = parameters.column_S0;
                    if (TieSpacing2 > parameters.column_S1) TieSpacing2 = parameters.column_S1;
                    if (TieSpacing3 > parameters.column_S0) TieSpacing3 = parameters.column_S0;
                }
                if (parameters.Column_Ignore_desing_results)
                {
                    TieSpacing1 = parameters.column_S0;
                    TieSpacing2 = parameters.column_S1;
                    TieSpacing3 = parameters.column_S0;
                }
            }
            else
            {
                if (parameters.Beam_use_tie_spacing)
                {
                    if (TieSpacing1 > parameters.beam_S0) TieSpacing1 = parameters.beam_S0;
                    if (TieSpacing2 > parameters.beam_S1) TieSpacing2 = parameters.beam_S1;
                    if (TieSpacing3 > parameters.beam_S0) TieSpacing3 = parameters.beam_S0;
                }
                if (parameters.Beam_Ignore_desing_results)
                {
                    TieSpacing1 = parameters.beam_S0;
                    TieSpacing2 = parameters.beam_S1;
                    TieSpacing3 = parameters.beam_S0;
                }
            }

            double totallenght = Math.Round(bottomRight.X - topLeft.X, 3);
            int TieNumber1 = 0;
            double tie1x = 0;
            double tie2x = 0;
            Long1 = totallenght - Long0B - Long0T;
            List<int> nroestribos = new List<int>();
            // When the two end zones together exceed the span, there are two cases. If the end
            // spacings are equal, everything collapses into one middle zone at that spacing, with
            // one tie drawn distPrimerTie in from each end. If they differ, the span is split
            // evenly into two end zones with no middle.
            if (Long0T + Long0B > totallenght)
            {
                if (TieSpacing1 == TieSpacing3)
                {
                    TieSpacing2 = TieSpacing1;
                    Long0B = 0;
                    Long0T = 0;
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + distPrimerTie, topLeft.Y), new Vector2(topLeft.X + distPrimerTie, bottomRight.Y), getDrawingComponent.layers[20]));
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(bottomRight.X - distPrimerTie, topLeft.Y), new Vector2(bottomRight.X - distPrimerTie, bottomRight.Y), getDrawingComponent.layers[20]));
                    tie1x = distPrimerTie;
                    tie2x = distPrimerTie;
                    Long1 = totallenght;
                }
                else
                {
                    Long0T = totallenght / 2;
                    Long0B = Long0T;
                    Long1 = 0;
                }
            }
            // Start-zone ties step from distPrimerTie by TieSpacing1 while the rounded position
            // stays below Long0B, and tie1x keeps the last one. With distPrimerTie 0.05, spacing
            // 0.1 and Long0B 0.5, ties fall at 0.05 through 0.45, five in all, leaving tie1x =
            // 0.45. Comparing the rounded position keeps small float drift from changing the count
            // at the limit.
            for (double n = distPrimerTie; Math.Round(n, 3) < Long0B; n = n + TieSpacing1)
            {
                tie1x = Math.Round(n, 3);
                doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + tie1x, topLeft.Y), new Vector2(topLeft.X + tie1x, bottomRight.Y), getDrawingComponent.layers[19]));
                TieNumber1++;
            }
            nroestribos.Add(TieNumber1);
            TieNumber1 = 0;
            // The end zone mirrors this from bottomRight.X inward with TieSpacing3, so tie2x is
            // measured from the right end.
            for (double n = distPrimerTie; Math.Round(n, 3) < Long0T; n = n + TieSpacing3)
            {
                tie2x = Math.Round(n, 3);
                doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(bottomRight.X - tie2x, topLeft.Y), new Vector2(bottomRight.X - tie2x, bottomRight.Y), getDrawingComponent.layers[19]));
                TieNumber1++;
            }
            nroestribos.Add(TieNumber1);
            TieNumber1 = 0;
            // restoLeangth is the gap between the last start-zone tie and the last end-zone tie,
            // which the middle zone has to fill.
            double restoLeangth = Math.Round(totallenght - tie1x - tie2x, 3);

            double Middle_Section_Remaining_Space;
            // With no middle zone, one extra tie goes at the centre of the gap, but only if the
            // gap is wider than the larger end spacing. It is counted in whichever end zone its
            // position falls into.
            if (Long1 == 0)
            {
                if (restoLeangth > Math.Max(TieSpacing1, TieSpacing3))
                {
                    tie1x = tie1x + restoLeangth / 2;
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + tie1x, topLeft.Y), new Vector2(topLeft.X + tie1x, bottomRight.Y), getDrawingComponent.layers[19]));
                    if (tie1x < Long0B)
                        nroestribos[0]++;
                    else
                        nroestribos[1]++;
                }
                Middle_Section_Remaining_Space = 0;
            }
            else
            {
                // M is gap/TieSpacing2 - 1. The leftover, (M + 1 - floor(M))·TieSpacing2, lies
                // between one and two middle spacings. If it fits within the smaller end spacing,
                // the first middle tie shifts by half of leftover plus that spacing; if half fits,
                // it shifts by half the leftover. Example: gap 2.05, TieSpacing2 0.2, end spacings
                // 0.15 give M = 9.25 and leftover 0.25. Half of it, 0.125, fits, so ten ties start
                // 0.125 in and end 0.125 short.
                Middle_Section_Remaining_Space = Math.Round(restoLeangth / TieSpacing2 - 1, 3);
                if (Math.Round((Middle_Section_Remaining_Space + 1 - Math.Floor(Middle_Section_Remaining_Space)) * TieSpacing2, 3) <= Math.Min(TieSpacing1, TieSpacing3))
                {
                    tie1x = Math.Round(tie1x + ((Middle_Section_Remaining_Space + 1 - Math.Floor(Middle_Section_Remaining_Space)) * TieSpacing2 + Math.Min(TieSpacing1, TieSpacing3)) / 2, 3);
                }
                else if (Math.Round((Middle_Section_Remaining_Space + 1 - Math.Floor(Middle_Section_Remaining_Space)) * TieSpacing2 / 2, 3) <= Math.Min(TieSpacing1, TieSpacing3))
                {
                    tie1x = Math.Round(tie1x + (Middle_Section_Remaining_Space + 1 - Math.Floor(Middle_Section_Remaining_Space)) * TieSpacing2 / 2, 3);
                }
                else
                {
                    // Otherwise one tie is added one start-zone spacing past tie1x, and M is
                    // recomputed from the smaller gap. If more than one spacing remains, the start
                    // shift is again half the leftover. If not, tie1x jumps to one end spacing
                    // before tie2x, first adding a midway tie when a full middle spacing would not
                    // reach that point.
                    tie1x = Math.Round(tie1x + TieSpacing1, 3);
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + tie1x, topLeft.Y), new Vector2(topLeft.X + tie1x, bottomRight.Y), getDrawingComponent.layers[20]));
                    TieNumber1++;
                    Middle_Section_Remaining_Space = Math.Round((totallenght - tie1x - tie2x) / TieSpacing2 - 1, 3);

                    if (Middle_Section_Remaining_Space > 1)
                        tie1x = Math.Round(tie1x + (Middle_Section_Remaining_Space + 1 - Math.Floor(Middle_Section_Remaining_Space)) * TieSpacing2 / 2, 3);
                    else
                    {
                        if (tie1x + TieSpacing2 >= totallenght - tie2x - TieSpacing3)
                            tie1x = Math.Round(totallenght - tie2x - TieSpacing3, 3);
                        else
                        {
                            tie1x = Math.Round(tie1x + (totallenght - tie1x - tie2x - TieSpacing3) / 2, 3);
                            doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + tie1x, topLeft.Y), new Vector2(topLeft.X + tie1x, bottomRight.Y), getDrawingComponent.layers[20]));
                            TieNumber1++;
                            tie1x = Math.Round(totallenght - tie2x - TieSpacing3, 3);
                        }
                        Middle_Section_Remaining_Space = 0;

                    }
                    // A whole-number M is raised by one, giving the loop below one more pass. For
                    // example, M = 0 after the short-gap case gives two passes.
                    if (Middle_Section_Remaining_Space == Math.Floor(Middle_Section_Remaining_Space))
                        Middle_Section_Remaining_Space++;
                }
            }
            // Middle ties step by TieSpacing2 from tie1x. Each pass draws only while tie1x is
            // still left of the last end-zone tie at totallenght - tie2x, so extra passes add
            // nothing beyond it.
            for (int i = 0; i <= Middle_Section_Remaining_Space; i++)
            {
                if (tie1x < totallenght - tie2x)
                {
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + tie1x, topLeft.Y), new Vector2(topLeft.X + tie1x, bottomRight.Y), getDrawingComponent.layers[20]));
                tie1x = Math.Round(tie1x + TieSpacing2, 3);
                TieNumber1++;
                }
            }

            // Labels sit above the span, offset by offset_column plus cover. An end label can show
            // its count, the bar name from parameters.tiebeamname and its spacing. "\X<>" adds the
            // dimension-text line split, then <>, which DXF replaces with the measured length.
            Vector2 pos = topLeft + new Vector2(0, parameters.offset_column + cover);
            string text1 = ""; string text2 = ""; string text3 = "";

            if (View_tie_quantity)
            {
                text1 = "(" + nroestribos[0].ToString() + ") ø" + parameters.tiebeamname;
                text3 = "(" + nroestribos[1].ToString() + ") ø" + parameters.tiebeamname;
            }
            else
            {
                text1 = "ø" + parameters.tiebeamname;
                text3 = "ø" + parameters.tiebeamname;
            }
            if (iew_tie_space)
            {
                text1 += "@" + TieSpacing1;
                text3 += "@" + TieSpacing3;
            }
            if (dimencion_leangth)
            {
                text1 += "\\X<>";
                text3 += "\\X<>";
            }
            // End dimensions are drawn only when both end zones are non-zero. Otherwise the middle
            // count grows by two, matching the two ties drawn distPrimerTie from each end in the
            // collapsed case.
            if ((Long0T != 0) & (Long0B != 0))
            {
                doc.AddEntity(getDrawingComponent.LineMedidatext(pos, pos + new Vector2(Long0B, 0), parameters.offset_dimensions, text1, parameters.beam_text_2_height));
                doc.AddEntity(getDrawingComponent.LineMedidatext(pos + new Vector2(Long0B + Long1, 0), new Vector2(bottomRight.X, pos.Y), parameters.offset_dimensions, text3, parameters.beam_text_2_height));
            }
            else
                TieNumber1 = TieNumber1 + 2;
            nroestribos.Add(TieNumber1);
            if (View_tie_quantity)
            {
                text2 = "(" + nroestribos[2].ToString() + ") ø" + parameters.tiebeamname;
            }
            else
            {
                text2 = "ø" + parameters.tiebeamname;
            }
            if (iew_tie_space)
            {
                text2 += "@" + TieSpacing2;
            }
            if (dimencion_leangth)
            {
                text2 += "\\X<>";
            }
            // The middle dimension spans from Long0B to Long0B + Long1 and is skipped when there
            // is no middle zone.
            if (Long1 != 0)
            {
                doc.AddEntity(getDrawingComponent.LineMedidatext(pos + new Vector2(Long0B, 0), pos + new Vector2(Long0B + Long1, 0), parameters.offset_dimensions, text2, parameters.beam_text_2_height));
            }
            // The list order is start zone, end zone, middle.
            return nroestribos;
        }

    }
}

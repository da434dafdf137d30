/*
 * Builds the DXF entities for a beam elevation along a row of columns. It also builds one
 * cross-section detail for each new combination of beam width, depth and torsion-bar count. Column
 * positions are walked left to right, and interior points whose support width is zero are skipped,
 * so each span runs between two real supports. For each span, tie spacings come from spacing
 * limits tightened by the per-station shear steel in data.Beam_Rebar, and are drawn with the beam
 * outline and its label. Along the way the shared fields p1torsion, p2torsion and barrastorsion
 * collect paired start and end points of torsion bar runs, while mirror, Long0T and Long0B are
 * overwritten.
 */
using System;
using System.Collections.Generic;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using netDxf.Header;
using System.Linq;

namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// p, Col_width and the beam arrays V, P, wf, hf, namef, unique and label are indexed in
        /// parallel by column position, so each must be at least as long as p. The result holds the
        /// elevation entities at index 0 and the cross-section details at index 1.
        /// </summary>
        public List<List<EntityObject>> DrawBean_porticos(List<Vector2> p, List<double> Col_width, beamelevation beam, double cover)
        {            
            List<EntityObject> BeamListMain = new List<EntityObject>();
            List<EntityObject> BeamListSecond = new List<EntityObject>();
            List<List<EntityObject>> BeamLists = new List<List<EntityObject>>();

            // The support width at a node is the larger of the column width and the joint box
            // width, so the beam faces start at whichever is wider.
            double c_width = Math.Max(Col_width[0],beam.wf[0]), c_width_next = 0;

            //Draw Head
            if (beam.V[0] > parameters.beam_maximun_height_without)
                p1torsion.Add(new Vector2(p[0].X - c_width / 2 + cover, p[0].Y - cover));
            // Closes the left end of the beam with a vertical line at the outer face of the first
            // support, from the top down to depth V[0].
            BeamListMain.Add(getDrawingComponent.CreateLine(p[0] + new Vector2(-c_width / 2, 0), p[0] + new Vector2(-c_width / 2, -beam.V[0]),getDrawingComponent.layers[17]));

            // by is the bar count on one vertical face of the section, corners included. The two
            // counters give the row and column of the next cross-section detail, and
            // estribosecciones holds the key of each detail already drawn.
            int by = 3, seccion_section_counter = 0, seccion_column_counter = 0;
            List<String> estribosecciones = new List<String>();
            List<Vector2> margenesPHorizontal = new List<Vector2>();

            //Draw simmetrical
            for (int i = 0; i < p.Count; i++)
            {
                // j moves past interior points whose support width is zero, so the span from i
                // reaches the next real support; the last point is never skipped. Setting i = j -
                // 1 at the end of the body makes the next pass start at j. Example: with support
                // widths 40, 0, 0, 40, the span from point 0 ends at point 3.
                int j = i + 1;
                c_width = Math.Max(Col_width[i], beam.wf[i]);

                //Name position change, increase j while the next column is zero
                while(j < p.Count - 1)
                {
                    c_width_next = Math.Max(Col_width[j], beam.wf[j]);
                    if (c_width_next == 0){ j++; }
                    else{break;}
                }

                //Create joint
                if (beam.namef[i] != "")
                {
                    // A joint box wf wide and hf tall, centred on the column line and hanging from
                    // the beam top, is drawn only for nodes with a non-empty name.
                    BeamListMain.Add(getDrawingComponent.CreateFillBox(new Vector2(p[i].X, p[i].Y - beam.hf[i] / 2), beam.wf[i], beam.hf[i], AciColor.Default, AciColor.Red, beam.namef[i], 0, getDrawingComponent.layers[1]));
                }

                //Check for next beam
                if (j < p.Count)
                {
                    c_width_next = Math.Max(Col_width[j], beam.wf[j]);
                    // Section and rebar rows are looked up by the frame's unique name. A frame
                    // missing from frame_Data.MyName leaves i1 at -1, and PropName[-1] then
                    // throws. A missing rebar row only sets index to -1, which skips the shear and
                    // torsion lookups below.
                    int i1 = Array.IndexOf(data.frame_Data.MyName, beam.unique[i]);
                    int prop_seccion = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[i1]);
                    int index = data.Beam_Rebar.FrameName.FindIndex(n => n == beam.unique[i]);

                    // Each end of the span gets a zone of twice the depth plus first_tie_beam, and
                    // Long1 is what remains between the two zones once half of each support width
                    // is removed. Example: supports 500 apart, V = 50, first_tie_beam = 5 and
                    // widths 40 and 40 give Long0 = 105 and Long1 = 500 - 210 - 40 = 250.
                    Long0T = 2 * beam.V[i] + parameters.first_tie_beam;
                    Long0B = 2 * beam.V[i] + parameters.first_tie_beam;
                    Long1 = beam.P[j] - beam.P[i] - Long0T - Long0B - (c_width / 2) - (c_width_next / 2);

                    //Tie separations
                    double minestribo1 = Math.Min((beam.V[i] - data.frame_Section.Mcoverbot[prop_seccion]) / 4,
                        Math.Min(8 * parameters.barradiam.Max(), Math.Min(24 * parameters.tiebeamdiam, parameters.max_spacing_ties)));
                    // The end-zone limit is the smallest of: a quarter of the depth less bottom
                    // cover, eight times the largest bar diameter, 24 tie diameters, and
                    // max_spacing_ties. The middle zone allows half the depth less cover, capped
                    // at max_spacing_ties. The far end zone starts equal to the near one.
                    double minestribo2 = Math.Min((beam.V[i] - data.frame_Section.Mcoverbot[prop_seccion]) / 2, parameters.max_spacing_ties);
                    double minestribo3 = minestribo1;

                    //Tie situation - Check
                    if (index != -1)
                    {
                        // Each rebar station is placed in a zone by comparing its location with
                        // Long0B and Long0B + Long1. The spacing that supplies that station's
                        // shear demand, two legs of tiebeamarea over Acerocortante, can only lower
                        // that zone's limit. Example: tiebeamarea 0.71 with a demand of 0.05 gives
                        // 28.4.
                        for (int k = 0; k < data.Beam_Rebar.location[index].listData.Count; k++)
                        {
                            if (data.Beam_Rebar.location[index].listData[k] <= Long0B)
                            { minestribo1 = Math.Min(minestribo1, 2 * parameters.tiebeamarea / data.Beam_Rebar.Acerocortante[index].listData[k]); }
                            else if (data.Beam_Rebar.location[index].listData[k] <= Long0B + Long1) 
                            {
                                minestribo2 = Math.Min(minestribo2, 2 * parameters.tiebeamarea / data.Beam_Rebar.Acerocortante[index].listData[k]);
                            }
                            else 
                            { minestribo3 = Math.Min(minestribo3, 2 * parameters.tiebeamarea / data.Beam_Rebar.Acerocortante[index].listData[k]); }
                        }
                    }

                    minestribo1 = getDrawingComponent.redondearabajo(minestribo1, 2);
                    minestribo2 = getDrawingComponent.redondearabajo(minestribo2, 2);
                    minestribo3 = getDrawingComponent.redondearabajo(minestribo3, 2);

                    //Ties - Draw
                    BeamListMain.AddRange(TripleLine_entities(p[i] + new Vector2(c_width / 2, -cover), p[j] + new Vector2(-c_width_next / 2, cover - beam.V[i]),
                        minestribo1, minestribo2, minestribo3, parameters.first_tie_beam, cover, parameters.offset_column * 1.5, false, parameters.beam_View_tie_space, false, false));

                    // The top and bottom edges run between the inner faces of the two supports at
                    // depth V[i]. The label below midspan shows the section width t2 by the depth.
                    BeamListMain.Add(getDrawingComponent.CreateLine(p[i] + new Vector2(c_width / 2, 0), p[j] + new Vector2(-c_width_next / 2, 0), getDrawingComponent.layers[17]));
                    BeamListMain.Add(getDrawingComponent.CreateLine(p[i] + new Vector2(c_width / 2, -beam.V[i]), p[j] + new Vector2(-c_width_next / 2, -beam.V[i]), getDrawingComponent.layers[17]));
                    BeamListMain.Add(getDrawingComponent.ShowText((p[i] + p[j]) / 2 + new Vector2(0, -beam.V[i] - parameters.offset_beam_name), beam.label[i] + "(" + data.frame_Section.t2[prop_seccion] + "x" + beam.V[i] + ")", parameters.beam_text_1_height)); 
                    by = 3;

                    // by defaults to 3, and stays 3 when there is no rebar row. Otherwise the
                    // largest longitudinal torsion steel is scaled by V / (2V + 2 t2), the share
                    // on one vertical face, then divided by the bar area; two corner bars are
                    // added. Example: steel 12, V = 60, t2 = 30 and bar area 2 give a ratio of 2
                    // and by = 4.
                    if(index!=-1)by = (int)Math.Max(by, getDrawingComponent.redondeararriba(data.Beam_Rebar.Acerolongtorsion[index].listData.Max() * beam.V[i] / (beam.V[i] * 2 + data.frame_Section.t2[prop_seccion] * 2) / parameters.torcionarearebar, 0) +2);

                    // The key combines width, depth and by, so spans repeating all three reuse the
                    // first detail, and seccion_area is -1 only for a new combination.
                    int seccion_area = estribosecciones.IndexOf(data.frame_Section.t2[prop_seccion] + "X" + beam.V[i] + "X" + by);

                    // barrastorsion starts with the first span's count. A later change in depth or
                    // bar count against the previous entry closes the open torsion run and opens a
                    // new one, but only when the new depth exceeds beam_maximun_height_without.
                    if (i == 0) barrastorsion.Add(by);
                    else if (beam.V[i - 1] != beam.V[i] || barrastorsion.Last() != by)
                    {
                        // An end point is added only while p1torsion holds more points than
                        // p2torsion, which keeps starts and ends paired; it sits on the column
                        // line at the previous depth less cover.
                        if(p1torsion.Count>p2torsion.Count)p2torsion.Add(new Vector2(p[i].X, p[i].Y + cover - beam.V[i - 1]));
                        
                        if (beam.V[i] > parameters.beam_maximun_height_without)
                        {
                            p1torsion.Add(new Vector2(p[i].X, p[i].Y - cover));
                            barrastorsion.Add(by);
                        }
                    }

                    //Create second list frames - Cross section - 
                    if (seccion_area == -1)
                    {
                        ties_sections = new List<String>();
                        // Details are laid out as a grid to the right of the last column. Each
                        // column step adds beam_offset_section plus a section width, and each row
                        // step moves down by beam_offset_section plus a depth.
                        Vector2 location_of_cross_section = p[p.Count - 1] + new Vector2(Col_width.Last() / 2 + parameters.beam_offset_section * (seccion_column_counter + 1) + data.frame_Section.t2[prop_seccion] * seccion_column_counter, -parameters.beam_offset_section * seccion_section_counter - beam.V[i] * seccion_section_counter);
                        // Once any detail exists, the last recorded width (doubled) and negative
                        // depth replace this span's own size in the grid step.
                        if (margenesPHorizontal.Count > 0) location_of_cross_section = p[p.Count - 1] + new Vector2(Col_width.Last() / 2 + parameters.beam_offset_section * (seccion_column_counter + 1) + margenesPHorizontal[margenesPHorizontal.Count - 1].X * seccion_column_counter * 2, -parameters.beam_offset_section * seccion_section_counter + margenesPHorizontal[margenesPHorizontal.Count - 1].Y * seccion_section_counter);

                        //Verificar numero de barras Superior y Dispersal
                        Vector2 armadura1 = location_of_cross_section + new Vector2(data.frame_Section.Mcovertop[prop_seccion], -data.frame_Section.Mcovertop[prop_seccion]);
                        // armadura1 to armadura4 are the corner bars at top-left, top-right,
                        // bottom-right and bottom-left, inset by the section covers.
                        Vector2 armadura2 = location_of_cross_section + new Vector2(data.frame_Section.t2[prop_seccion] - data.frame_Section.Mcovertop[prop_seccion], -data.frame_Section.Mcovertop[prop_seccion]);

                        //Inferior y dispersal
                        Vector2 armadura3 = location_of_cross_section + new Vector2(data.frame_Section.t2[prop_seccion] - data.frame_Section.Mcoverbot[prop_seccion], -beam.V[i] + data.frame_Section.Mcovertop[prop_seccion]);
                        Vector2 armadura4 = location_of_cross_section + new Vector2(data.frame_Section.Mcovertop[prop_seccion], -beam.V[i] + data.frame_Section.Mcoverbot[prop_seccion]);

                        BeamListSecond.Add(getDrawingComponent.CreatePolyConcrete(location_of_cross_section, location_of_cross_section + new Vector2(data.frame_Section.t2[prop_seccion], -beam.V[i]), getDrawingComponent.layers[1]));
                        BeamListSecond.Add(getDrawingComponent.LineMedida(location_of_cross_section, location_of_cross_section + new Vector2(data.frame_Section.t2[prop_seccion], 0), parameters.dimension_offset, parameters.beam_text_2_height));
                        BeamListSecond.Add(getDrawingComponent.LineMedida(location_of_cross_section, location_of_cross_section + new Vector2(0, -beam.V[i]), parameters.dimension_offset, parameters.beam_text_2_height));

                        //Draw Torsion rebar
                        if (beam.V[i] > parameters.beam_maximun_height_without)
                        {
                            // Intermediate bars on both vertical faces are spaced at the
                            // corner-to-corner height divided by by - 1, rising from the bottom
                            // corners. Only by - 2 are drawn per face, since the corners already
                            // exist. Example: by = 4 places two bars per face, at one third and
                            // two thirds of the height.
                            double torsiondistancia = Vector2.Distance(armadura1, armadura4);
                            for (int k = 1; k < by - 1; k++)
                            {
                                Vector2 locationTorsion = new Vector2(armadura4.X, armadura4.Y + k * torsiondistancia / (by - 1));
                                BeamListSecond.Add(getDrawingComponent.CreateFillCircle(data, locationTorsion, parameters.tocionDiamRebar, parameters.torcionNameRebar, getDrawingComponent.layers[18]));
                                locationTorsion = new Vector2(armadura3.X, armadura3.Y + k * torsiondistancia / (by - 1));
                                BeamListSecond.Add(getDrawingComponent.CreateFillCircle(data, locationTorsion, parameters.tocionDiamRebar, parameters.torcionNameRebar, getDrawingComponent.layers[18]));
                            }
                        }

                        //Draw lateral armaduras
                        if (data.frame_Section.t2[prop_seccion] >= parameters.beam_maximun_width_without_hook)
                        {
                            // Sections at least beam_maximun_width_without_hook wide get a middle
                            // top and bottom bar, joined by a hook drawn through the section.
                            double medio_seccion = data.frame_Section.t2[prop_seccion] / 2;
                            BeamListSecond.Add(getDrawingComponent.CreateFillCircle(data, new Vector2(location_of_cross_section.X + medio_seccion, location_of_cross_section.Y - data.frame_Section.Mcovertop[prop_seccion]), parameters.barradiam.Max(), "Rebar"));
                            BeamListSecond.Add(getDrawingComponent.CreateFillCircle(data, new Vector2(location_of_cross_section.X + medio_seccion, location_of_cross_section.Y - beam.V[i] + data.frame_Section.Mcovertop[prop_seccion]), parameters.barradiam.Max(), "Rebar"));

                            BeamListSecond.AddRange(CreatePercha_entities(true, new Vector2(location_of_cross_section.X + medio_seccion, location_of_cross_section.Y - beam.V[i] + data.frame_Section.Mcovertop[prop_seccion]),
                                new Vector2(location_of_cross_section.X + medio_seccion, location_of_cross_section.Y - data.frame_Section.Mcovertop[prop_seccion]), parameters.barradiam.Max() + parameters.tiebeamdiam / 2, parameters.tiebeamname, false));

                            // A second hook is placed to the right of the section, shifted by
                            // twice Space_Between_Ties_Pices plus twice the width, so it sits past
                            // both tie drawings.
                            BeamListSecond.AddRange(CreatePercha_entities(true, new Vector2(location_of_cross_section.X + medio_seccion + parameters.Space_Between_Ties_Pices * 2 + data.frame_Section.t2[prop_seccion] * 2, location_of_cross_section.Y - beam.V[i] + data.frame_Section.Mcovertop[prop_seccion]),
                                new Vector2(location_of_cross_section.X + medio_seccion + parameters.Space_Between_Ties_Pices * 2 + data.frame_Section.t2[prop_seccion] * 2, location_of_cross_section.Y - data.frame_Section.Mcovertop[prop_seccion]), parameters.barradiam.Max() + parameters.tiebeamdiam / 2, parameters.tiebeamdiam, parameters.beam_text_2_height));
                        }

                        //Draw cross section rebar
                        BeamListSecond.Add(getDrawingComponent.CreateFillCircle(data, armadura1, parameters.barradiam.Max(), "Rebar"));
                        BeamListSecond.Add(getDrawingComponent.CreateFillCircle(data, armadura2, parameters.barradiam.Max(), "Rebar"));
                        BeamListSecond.Add(getDrawingComponent.CreateFillCircle(data, armadura3, parameters.barradiam.Max(), "Rebar"));
                        BeamListSecond.Add(getDrawingComponent.CreateFillCircle(data, armadura4, parameters.barradiam.Max(), "Rebar"));
                        
                        //Draw Tie
                        mirror = 0;
                        // The tie corners lie half a tie diameter outside the bar positions and
                        // are given as bottom-left, bottom-right, top-right, top-left. mirror is a
                        // shared field, set before each call.
                        BeamListSecond.AddRange(CreateTie_entities(mirror, ganchoStribos, despiecetextpoints, new Vector2(location_of_cross_section.X + data.frame_Section.Mcovertop[prop_seccion] - parameters.tiebeamdiam / 2, location_of_cross_section.Y - beam.V[i] + data.frame_Section.Mcoverbot[prop_seccion] - parameters.tiebeamdiam / 2),
                                new Vector2(location_of_cross_section.X + data.frame_Section.t2[prop_seccion] - data.frame_Section.Mcoverbot[prop_seccion] + parameters.tiebeamdiam / 2, location_of_cross_section.Y - beam.V[i] + data.frame_Section.Mcovertop[prop_seccion] - parameters.tiebeamdiam / 2),
                                new Vector2(location_of_cross_section.X + data.frame_Section.t2[prop_seccion] - data.frame_Section.Mcovertop[prop_seccion] + parameters.tiebeamdiam / 2, location_of_cross_section.Y - data.frame_Section.Mcovertop[prop_seccion] + parameters.tiebeamdiam / 2),
                                new Vector2(location_of_cross_section.X + data.frame_Section.Mcovertop[prop_seccion] - parameters.tiebeamdiam / 2, location_of_cross_section.Y - data.frame_Section.Mcovertop[prop_seccion] + parameters.tiebeamdiam / 2), parameters.barradiam.Max() / 2, parameters.tiebeamname, false, parameters.beam_text_2_height));
                        
                        mirror = 1;

                        // A second tie, drawn with mirror 1 and the flag set, is placed one width
                        // plus Space_Between_Ties_Pices to the right of the section.
                        BeamListSecond.AddRange(CreateTie_entities(mirror, ganchoStribos, despiecetextpoints, new Vector2(location_of_cross_section.X + data.frame_Section.Mcovertop[prop_seccion] - parameters.tiebeamdiam / 2 + parameters.Space_Between_Ties_Pices + data.frame_Section.t2[prop_seccion], location_of_cross_section.Y - beam.V[i] + data.frame_Section.Mcoverbot[prop_seccion] - parameters.tiebeamdiam / 2),
                                new Vector2(location_of_cross_section.X + data.frame_Section.t2[prop_seccion] - data.frame_Section.Mcoverbot[prop_seccion] + parameters.tiebeamdiam / 2 + parameters.Space_Between_Ties_Pices + data.frame_Section.t2[prop_seccion], location_of_cross_section.Y - beam.V[i] + data.frame_Section.Mcovertop[prop_seccion] - parameters.tiebeamdiam / 2),
                                new Vector2(location_of_cross_section.X + data.frame_Section.t2[prop_seccion] - data.frame_Section.Mcovertop[prop_seccion] + parameters.tiebeamdiam / 2 + parameters.Space_Between_Ties_Pices + data.frame_Section.t2[prop_seccion], location_of_cross_section.Y - data.frame_Section.Mcovertop[prop_seccion] + parameters.tiebeamdiam / 2),
                                new Vector2(location_of_cross_section.X + data.frame_Section.Mcovertop[prop_seccion] - parameters.tiebeamdiam / 2 + parameters.Space_Between_Ties_Pices + data.frame_Section.t2[prop_seccion], location_of_cross_section.Y - data.frame_Section.Mcovertop[prop_seccion] + parameters.tiebeamdiam / 2), parameters.barradiam.Max() / 2, parameters.tiebeamname, true, parameters.beam_text_2_height));

                        // Details fill seccionesBeam rows before moving to the next column. With
                        // seccionesBeam = 3, the row counter runs 0, 1, 2 in column 0 and then
                        // restarts at 0 in column 1.
                        seccion_section_counter++;
                        if (seccion_section_counter >= parameters.seccionesBeam)
                        {
                            seccion_column_counter++;
                            seccion_section_counter = 0;
                        }

                        // Size and key are recorded after drawing, so later spans use this detail
                        // both for grid spacing and for reuse.
                        margenesPHorizontal.Add(new Vector2(data.frame_Section.t2[prop_seccion], - beam.V[i]));
                        estribosecciones.Add(data.frame_Section.t2[prop_seccion] + "X" + beam.V[i] + "X" + by);
                    }
                }
                else
                {
                    // When no support follows point i, the right end is closed at its outer face
                    // from depth V[0] to depth V[i].
                    BeamListMain.Add(getDrawingComponent.CreateLine(p[i] + new Vector2(c_width / 2, -beam.V[0]), p[i] + new Vector2(c_width / 2, -beam.V[i]), getDrawingComponent.layers[17]));
                }
                i = j - 1;
            }
            if (p1torsion.Count>p2torsion.Count)
            {
                // A torsion run still open after the last span ends at the outer face of the last
                // column, inset by cover, at depth beam.V[V.Count - 2]; V therefore needs at least
                // two entries here.
                p2torsion.Add(new Vector2(p[p.Count - 1].X + Col_width.Last() / 2 - cover, p[p.Count - 1].Y + cover - beam.V[beam.V.Count - 2]));
            }
            BeamLists.Add(BeamListMain);
            BeamLists.Add(BeamListSecond);
            return BeamLists;
        }
    }
}

/*
 * Draws a beam's top longitudinal reinforcement into the DXF document held in doc. The continuous
 * bar runs from the first to the last node in p. When it is longer than one stock length, it is
 * cut into lapped pieces, and each lap is pulled back out of the zone beside a support. Additional
 * bars then come from the X positions in padc: end bars anchored at the beam ends and interior
 * bars taken in pairs. Their ends are moved clear of support faces, and they are dimensioned or
 * labelled from adic. A nonzero despiece shifts everything by that amount, drops the anchor
 * extension and adds hook and length texts. The despieceOffset field carries across calls and
 * lowers the additional bars of later calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using static TalmeVel.Program;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Tables;
using netDxf.Header;
using netDxf.Objects;
using Text = netDxf.Entities.Text;

namespace TalmeVel
{
    internal partial class CreateDrawing
    {
        /// <summary>
        /// p holds the beam's nodes from left to right, and every beam array used here (wf, C1, C2,
        /// V, namef, murof1, murof2) is indexed in step with p. padc and adic are List objects
        /// changed in place, so the caller sees the adjusted positions and labels afterwards.
        /// </summary>
        public void DrawBeanTopCRebar(List<Vector2> p, double OffetBeamCol, beamelevation beam, double cover, double offSetDespiece, List<double> padc, double despiece, string barrascorridastop, List<string> adic, List<double> areaadic)
        {
            // The literal defaults are replaced at once by parameters.longRebar and
            // parameters.longSolape. c is the vertical step, 0.03 downward here, that separates a
            // new piece from the previous one through a lap.
            double longRebar = 400000; double longSolape = 0.3; double c = -0.03; bool increasecompression = true;
            longRebar = this.parameters.longRebar; longSolape = this.parameters.longSolape;
            double rebarOffset = 0;

            // Additional bars are lengthened by anchorHook at their inner ends only when despiece
            // is zero; with a nonzero despiece the extension is zero.
            double anchorHook = parameters.beam_rebar_anchor_lenght;
            if (despiece != 0) anchorHook = 0;

            // The start sits at the left face of the first node (half the larger of wf and C2),
            // moved in by 1.5 covers and down by OffetBeamCol plus one cover, then shifted by
            // despiece.
            Vector2 startPoint = p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2.0 + cover * 1.5, -OffetBeamCol - cover + despiece);
            // The end sits at the right face of the last node, moved in by one cover. Besides the
            // start's vertical offsets, it is also lowered by V at the last node.
            Vector2 endPoint = p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2.0 - cover, -OffetBeamCol - beam.V[p.Count - 1] - cover + despiece);

            if (despiece != 0)
            {
                this.doc.AddEntity(getDrawingComponent.NormalText(startPoint + new Vector2(parameters.offset_hook_text, -parameters.hook_90 / 2), "(" + parameters.hook_90.ToString() + ")", parameters.beam_text_2_height));
                this.doc.AddEntity(getDrawingComponent.NormalText(endPoint + new Vector2(-parameters.offset_hook_text, -parameters.hook_90 / 2), "(" + parameters.hook_90.ToString() + ")", parameters.beam_text_2_height));
            }

            // One bar suffices when its length plus both 90-degree hooks fits in a stock length.
            // Vector2.Distance is the straight-line distance, so any height difference between
            // start and end counts too.
            if (Vector2.Distance(startPoint, endPoint) + parameters.hook_90 * 2 <= longRebar)
            {
                List<Vector2> points1 = new List<Vector2>();
                points1.Add(startPoint + new Vector2(0, -parameters.hook_90));
                points1.Add(startPoint);
                points1.Add(endPoint);
                points1.Add(endPoint + new Vector2(0, -parameters.hook_90));

                this.doc.AddEntity(beam_long_rebar_add(points1, 0, getDrawingComponent.layers[4]));

                if (barrascorridastop != "")
                {
                    // The label gives the horizontal run between the two hook corners, rounded to
                    // two decimals, and sits below the bar by offset_beam_name.
                    double length_supp = Math.Abs(Math.Round(points1[2].X - points1[1].X, 2));
                    this.doc.AddEntity(getDrawingComponent.NormalText((points1[1] + points1[2]) / 2 + new Vector2(0, -parameters.offset_beam_name), barrascorridastop + "(L = " + length_supp + ")", parameters.beam_text_1_height));
                }
            }
            else
            {
                // startpos remembers the last support already passed, so each later search over
                // supports begins there instead of at 1.
                int startpos = 1;
                List<Vector2> points1 = new List<Vector2>();
                points1.Add(startPoint + new Vector2(0, -parameters.hook_90));
                points1.Add(startPoint);
                // The first piece ends one stock length less its hook from the start. With
                // longRebar 6, hook_90 0.3 and a start at X 0, the proposed lap point is 5.7.
                startPoint += new Vector2(longRebar - parameters.hook_90, 0);

                for (int i = 1; i < p.Count; i++)
                {
                    // murof is half the largest of C1, murof1, C2, murof2 and wf at node i, and
                    // serves as the distance from p[i] to that support's face.
                    double murof = Math.Max(Math.Max(beam.C1[i], beam.murof1[i]), Math.Max(Math.Max(beam.C2[i], beam.murof2[i]), beam.wf[i])) / 2;

                    // A lap may not fall in the zone around support i. The zone runs from 2·V[i-1]
                    // + first_tie_beam + murof before p[i] to 2·V[i] + first_tie_beam + longSolape
                    // + murof after it. With p[1].X 5, both V 0.25, first_tie_beam 0.05, murof 0.2
                    // and longSolape 0.3, the zone is 4.25 to 6.05. A proposed end at 5.7
                    // therefore moves back to 4.25, and the search stops.
                    if (p[i].X - beam.V[i - 1] * 2 - parameters.first_tie_beam - murof < startPoint.X && startPoint.X < p[i].X + beam.V[i] * 2 + parameters.first_tie_beam + longSolape + murof)
                    {
                        startPoint = new Vector2(p[i].X - (beam.V[i - 1] * 2 + parameters.first_tie_beam + murof), startPoint.Y);
                        startpos = i; break;
                    }
                    else
                    {
                        // Outside every zone the piece keeps its full length, but startpos still
                        // advances past each support the end has crossed.
                        if (startPoint.X > p[i].X)
                        {
                            startpos = i;
                        }
                    }
                }

                points1.Add(startPoint);

                this.doc.AddEntity(beam_long_rebar_add(points1, 0, getDrawingComponent.layers[4]));

                // Stock pieces, full unless a lap is pulled back out of a support's zone, are added
                // while more than one stock length, less a hook, remains to the end point. The last
                // piece is drawn after the loop with the end hook.
                while (startPoint.X < endPoint.X - longRebar + parameters.hook_90)
                {
                    points1.Clear();
                    // Each new piece starts one lap length behind the previous end and |c| lower,
                    // so the two bars run side by side through the lap.
                    points1.Add(startPoint + new Vector2(-longSolape, c));
                    if (increasecompression)
                    {
                        points1.Add(points1[0] + new Vector2(longSolape, 0));
                        // After the lap the piece steps back up to the main line at 45 degrees.
                        // With c -0.03, longSolape 0.3 and a previous end at (X, Y), the points
                        // are (X-0.3, Y-0.03), (X, Y-0.03) and (X+0.03, Y).
                        points1.Add(points1[1] + new Vector2(Math.Abs(c), -c));
                        // The next proposed end is one stock length from the lap start, back on
                        // the main line. A lap point at 4.25 with longSolape 0.3 and longRebar 6
                        // proposes 9.95.
                        startPoint = points1[0] + new Vector2(longRebar, -c);
                    }
                    else
                    {
                        startPoint = points1[0] + new Vector2(longRebar, 0);
                        c *= -1;
                    }

                    // Supports from startpos onward are checked against the new proposed end. The
                    // loop stops at the first support the end has not yet passed.
                    for (int i = startpos; i < p.Count; i++)
                    {
                        double murof = Math.Max(Math.Max(beam.C1[i], beam.murof1[i]), Math.Max(Math.Max(beam.C2[i], beam.murof2[i]), beam.wf[i])) / 2;

                        double a = beam.V[i - 1] * 2 + parameters.first_tie_beam + murof;

                        // A pull-back is considered only once the end has entered the zone before
                        // support i.
                        if (p[i].X - a < startPoint.X)
                        {
                            int ij = i + 1;
                            while (ij < p.Count - 1)
                            {
                                if (beam.namef[ij] == "" && beam.C1[ij] == 0 && beam.C2[ij] == 0)
                                {
                                    ij++;
                                }
                                else
                                {
                                    break;
                                }
                            }

                            a = beam.V[i] * 2 + parameters.first_tie_beam + longSolape + murof;
                            // A later lap inside the zone is pulled back to its start, as the
                            // first one is, where that start still lies past the previous lap.
                            if (startPoint.X < p[i].X + a && p[i].X - (beam.V[i - 1] * 2 + parameters.first_tie_beam + murof) > points1[0].X + longSolape)
                            {
                                startPoint = new Vector2(p[i].X - (beam.V[i - 1] * 2 + parameters.first_tie_beam + murof), startPoint.Y);
                            }
                        }

                        // startpos moves to each support the end has already passed, so the next
                        // piece's search skips the spans behind it.
                        if (p[i].X < startPoint.X)
                        {
                            startpos = i;
                        }
                        else
                        {
                            break;
                        }
                    }

                    points1.Add(startPoint);
                    this.doc.AddEntity(beam_long_rebar_add(points1, 0, getDrawingComponent.layers[4]));
                }

                // The last piece starts with the same lap and step as the others and finishes with
                // a 90-degree hook at endPoint.
                points1.Clear();
                points1.Add(startPoint + new Vector2(-longSolape, c));
                if (increasecompression)
                {
                    points1.Add(points1[0] + new Vector2(longSolape, 0));
                    points1.Add(points1[1] + new Vector2(Math.Abs(c), -c));
                }
                points1.Add(endPoint);
                points1.Add(endPoint + new Vector2(0, -parameters.hook_90));

                this.doc.AddEntity(beam_long_rebar_add(points1, 0, getDrawingComponent.layers[4]));

            }

            // despieceOffset is a field, not a local, and keeps growing across calls. Every
            // additional bar below subtracts it from its Y, so bars drawn after this increment sit
            // lower.
            despieceOffset += offSetDespiece;

            // padc holds X positions, and 0 marks an absent bar. padc[0] is where the left end bar
            // stops, padc[Count-1] is where the right end bar starts, and the pairs (1,2), (3,4)
            // and so on bound interior bars. adic holds the labels: adic[0] for the left bar,
            // adic[k] for the pair ending at index 2k, and the last entry for the right bar.
            // areaadic gives the areas used to choose a label when bars merge.
            if (padc.Sum() != 0)
            {
                if (despiece == 0)
                {
                    // a is the clearance, beam_min_rebar_distace_from_column, kept between an
                    // additional bar's end and a support face. The same assignment pattern recurs
                    // throughout this block.
                    double a = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[0] * 2 + parameters.first_tie_beam); a = parameters.beam_min_rebar_distace_from_column;
                    // Anchorage extends the left end bar rightward and the right end bar leftward
                    // by anchorHook, both toward mid-beam.
                    if (padc[0] != 0) padc[0] += anchorHook;
                    if (padc[padc.Count - 1] != 0) padc[padc.Count - 1] -= anchorHook;

                    // When the first interior bar starts within the first support's half width
                    // plus clearance plus anchorHook, it is folded into the left end bar. padc[0]
                    // takes the pair's right end, and the pair and its label are removed. For
                    // example, p[0].X 0, half width 0.2, clearance 0.5 and anchorHook 0.4 give a
                    // limit of 1.1, so a pair starting at 0.9 merges.
                    if (padc[1] < p[0].X + Math.Max(Math.Max(beam.C1[0], beam.wf[0]), beam.C2[0]) / 2 + a + anchorHook && padc.Count > 2)
                    {
                        padc[0] = padc[2];
                        // The merged bar keeps the label with the larger areaadic; on equal areas
                        // the interior label wins.
                        if (Math.Max(areaadic[0], areaadic[1]) == areaadic[1]) adic[0] = adic[1];
                        adic.RemoveAt(1);
                        padc.RemoveAt(2);
                        padc.RemoveAt(1);
                    }

                    if (padc.Count > 2)
                    {
                        a = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[p.Count - 2] * 2 + parameters.first_tie_beam); a = parameters.beam_min_rebar_distace_from_column;
                        // This is the mirrored merge on the right. If the last pair's right end
                        // reaches past the last support's face less clearance and anchorHook, the
                        // right end bar starts at that pair's left end. The pair and its label are
                        // then dropped.
                        if (padc[padc.Count - 2] > p[p.Count - 1].X - Math.Max(Math.Max(beam.C1[p.Count - 1], beam.wf[p.Count - 1]), beam.C2[p.Count - 1]) / 2 - a - anchorHook)
                        {
                            padc[padc.Count - 1] = padc[padc.Count - 3];
                            // The larger-area label wins here too, and the pair's label wins on a
                            // tie.
                            if (Math.Max(areaadic[areaadic.Count - 1], areaadic[areaadic.Count - 2]) == areaadic[areaadic.Count - 2]) adic[adic.Count - 1] = adic[adic.Count - 2];
                            adic.RemoveAt(adic.Count - 2);
                            padc.RemoveAt(padc.Count - 3);
                            padc.RemoveAt(padc.Count - 2);
                        }
                    }

                    // Walks the spans that hold the end bars' cut points. ij skips over nodes with
                    // an empty namef and zero C1 and C2, so each span runs between real supports i
                    // and ij.
                    for (int i = 0; i < p.Count - 1; i++)
                    {
                        int ij = i + 1;
                        while (ij < p.Count - 1)
                        {
                            if (beam.namef[ij] == "" && beam.C1[ij] == 0 && beam.C2[ij] == 0)
                            {
                                ij++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The left end bar's end lies in this span and is nonzero.
                        if (padc[0] >= p[i].X && padc[0] <= p[ij].X && padc[0] != 0)
                        {
                            a = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ij - 1] * 2 + parameters.first_tie_beam); a = parameters.beam_min_rebar_distace_from_column;
                            // An end within clearance of the far support's face is carried past
                            // that support, to its other face plus clearance.
                            if (padc[0] > p[ij].X - Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2 - a)
                            {
                                a = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ij] * 2 + parameters.first_tie_beam); a = parameters.beam_min_rebar_distace_from_column;
                                padc[0] = p[ij].X + Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2 + a;
                                // Past the last node, the bar would cover the whole beam. Both
                                // padc ends get the same value, the right end less two covers,
                                // which the equality check below reads as one full-length bar. The
                                // larger-area label moves to adic[0], and the right label is
                                // emptied.
                                if (padc[0] > p[p.Count - 1].X)
                                {
                                    padc[0] = p[p.Count - 1].X + Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2;
                                    padc[padc.Count - 1] = p[p.Count - 1].X + Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2;
                                    if (Math.Max(areaadic[0], areaadic[areaadic.Count - 1]) == areaadic[areaadic.Count - 1]) adic[0] = adic[adic.Count - 1];
                                    adic[adic.Count - 1] = "";
                                }
                                else
                                {
                                    if (despiece == 0)
                                    {
                                        // The dimension runs from the face of the support just
                                        // crossed to the moved end.
                                        this.doc.AddEntity(getDrawingComponent.LineMedidatext(p[ij] + new Vector2(Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2, -OffetBeamCol), new Vector2(padc[0], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }
                                }
                            }
                            else
                            {
                                // Otherwise the end is held at least the clearance beyond support
                                // i's face and is dimensioned from that face.
                                a = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[i] * 2 + parameters.first_tie_beam); a = parameters.beam_min_rebar_distace_from_column;
                                if (padc[0] < p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 + a)
                                {
                                    padc[0] = p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 + a;
                                }

                                if (despiece == 0)
                                {
                                    this.doc.AddEntity(getDrawingComponent.LineMedidatext(p[i] + new Vector2(Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2, -OffetBeamCol), new Vector2(padc[0], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                }
                            }
                        }

                        // The right end bar's start lies in this span and is handled in mirror.
                        if (padc[padc.Count - 1] >= p[i].X && padc[padc.Count - 1] <= p[ij].X && padc[padc.Count - 1] != 0)
                        {
                            a = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[i] * 2 + parameters.first_tie_beam); a = parameters.beam_min_rebar_distace_from_column;
                            // A start within clearance of support i's face moves before that
                            // support, to its near face less clearance.
                            if (padc[padc.Count - 1] < p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 + a)
                            {
                                // At i 0, beam.V[i-1] throws, and the empty catch leaves a at the
                                // clearance just set, which is the value the try would also give.
                                try
                                {
                                    a = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[i - 1] * 2 + parameters.first_tie_beam); a = parameters.beam_min_rebar_distace_from_column;
                                }
                                catch
                                {

                                };
                                padc[padc.Count - 1] = p[i].X - Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 - a;
                                // A start moved before the first node means the bar spans the
                                // whole beam. Both ends get the left end plus two covers as the
                                // full-length marker, the right label keeps the larger-area text,
                                // and adic[0] is emptied.
                                if (padc[padc.Count - 1] < p[0].X)
                                {
                                    padc[0] = p[0].X - Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2;
                                    padc[padc.Count - 1] = p[0].X - Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2;
                                    if (Math.Max(areaadic[0], areaadic[areaadic.Count - 1]) == areaadic[0]) adic[adic.Count - 1] = adic[0];
                                    adic[0] = "";
                                }
                                else
                                {
                                    if (despiece == 0)
                                    {
                                        this.doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[padc.Count - 1], p[p.Count - 1].Y - OffetBeamCol), p[i] + new Vector2(-Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2, -OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }
                                }
                            }
                            else
                            {
                                // Otherwise the start is kept at least clearance before support
                                // ij's face and is dimensioned to that face.
                                a = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ij - 1] * 2 + parameters.first_tie_beam); a = parameters.beam_min_rebar_distace_from_column;
                                if (padc[padc.Count - 1] > p[ij].X - Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2 - a)
                                {
                                    padc[padc.Count - 1] = p[ij].X - Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2 - a;
                                }

                                if (despiece == 0)
                                {
                                    this.doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[padc.Count - 1], p[p.Count - 1].Y - OffetBeamCol), p[ij] + new Vector2(-Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2, -OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                }
                            }
                        }

                        // Resumes the loop at ij, so each span starts at a real support.
                        i = ij - 1;
                    }
                }

                // Equal nonzero first and last values, whether set by the full-length cases above
                // or passed in that way, mean one bar from end to end. It has 90-degree hooks and
                // lies two covers inside the outer faces.
                if (padc[0] == padc.Last() && padc[0] != 0 && padc.Last() != 0)
                {
                    List<Vector2> points3 = new List<Vector2>();
                    // Additional bars lie two covers below the bar line, shifted by despiece and
                    // lowered by despieceOffset and by the current rebarOffset.
                    points3.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2, -OffetBeamCol - cover * 2 - parameters.hook_90 + despiece - despieceOffset + rebarOffset));
                    points3.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2, -OffetBeamCol - cover * 2 + despiece - despieceOffset + rebarOffset));
                    points3.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2, -OffetBeamCol - cover * 2 + despiece - despieceOffset + rebarOffset));
                    points3.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2, -OffetBeamCol - cover * 2 - parameters.hook_90 + despiece - despieceOffset + rebarOffset));

                    doc.AddEntity(beam_long_rebar_add(points3, 0, getDrawingComponent.layers[5]));

                    if (despiece != 0)
                    {
                        doc.AddEntity(getDrawingComponent.NormalText((points3[0] + points3[1]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90.ToString() + ")", parameters.beam_text_2_height));
                        doc.AddEntity(getDrawingComponent.NormalText((points3[2] + points3[3]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90.ToString() + ")", parameters.beam_text_2_height));

                        double length_supp = Math.Abs(Math.Round(points3[2].X - points3[1].X, 2));
                        // The label comes from adic[0], or from the last label when the right-hand
                        // full-length case emptied adic[0].
                        if (adic[0] != "")
                        {
                            doc.AddEntity(getDrawingComponent.ShowText((points3[1] + points3[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[0] + "(L=" + length_supp + ")", parameters.beam_text_1_height));
                        }
                        else
                        {
                            doc.AddEntity(getDrawingComponent.ShowText((points3[1] + points3[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[adic.Count - 1] + "(L=" + length_supp + ")", parameters.beam_text_1_height));
                        }
                    }
                }
                else
                {
                    // The left end bar has a 90-degree hook at the beam's left end, runs straight
                    // to padc[0], and ends in a 45-degree hook turned down and back by hook_45.
                    if (padc[0] != 0)
                    {
                        List<Vector2> points2 = new List<Vector2>();
                        points2.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2, -OffetBeamCol - cover * 2 - parameters.hook_90 + despiece - despieceOffset + rebarOffset));
                        points2.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2, -OffetBeamCol - cover * 2 + despiece - despieceOffset + rebarOffset));
                        points2.Add(new Vector2(padc[0], p[0].Y - OffetBeamCol - cover * 2 + despiece - despieceOffset + rebarOffset));
                        points2.Add(new Vector2(padc[0] - parameters.hook_45, p[0].Y - OffetBeamCol - cover * 2 - parameters.hook_45 + despiece - despieceOffset + rebarOffset));

                        doc.AddEntity(beam_long_rebar_add(points2, 0, getDrawingComponent.layers[5]));

                        // rebarOffset alternates between 0 and -beam_Adicional_rebar_offset after
                        // each bar, so neighbouring bars sit on two levels: the first at 0, the
                        // next lowered, the third back at 0.
                        if (rebarOffset == 0) rebarOffset = -parameters.beam_Adicional_rebar_offset; else rebarOffset = 0;

                        if (despiece != 0)
                        {
                            doc.AddEntity(getDrawingComponent.NormalText((points2[0] + points2[1]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90.ToString() + ")", parameters.beam_text_2_height));

                            if (adic[0] != "")
                            {
                                double length_supp = Math.Abs(Math.Round(points2[2].X - points2[1].X, 2));
                                doc.AddEntity(getDrawingComponent.ShowText((points2[1] + points2[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[0] + "(L=" + length_supp + ")", parameters.beam_text_1_height));
                            }
                        }
                    }

                    // Interior bars take the pairs (padc[1], padc[2]), (padc[3], padc[4]) and so
                    // on, and the last element is left for the right end bar.
                    for (int i = 2; i < padc.Count - 1; i += 2)
                    {
                        // Each interior bar grows by anchorHook at both ends; the growth is zero
                        // when despiece is nonzero.
                        padc[i - 1] -= anchorHook;
                        padc[i] += anchorHook;

                        List<Vector2> points1 = new List<Vector2>();

                        if (despiece == 0)
                        {
                            for (int j = 0; j < p.Count - 1; j++)
                            {
                                int ij = j + 1;
                                while (ij < p.Count - 1)
                                {
                                    if (beam.namef[ij] == "" && beam.C1[ij] == 0 && beam.C2[ij] == 0)
                                    {
                                        ij++;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                // With a zero despiece, each end found inside a span is pushed
                                // clear of the support faces. A left end within clearance of
                                // support j's face moves to the other side of j, clearance before
                                // its left face, so the bar spans that support. For example, with
                                // p[j].X 0, half width 0.2 and clearance 0.5, an end at 0.4
                                // becomes -0.7. A left end near support ij is pulled back to
                                // clearance before ij's face.
                                if (padc[i - 1] >= p[j].X && padc[i - 1] <= p[ij].X)
                                {
                                    if (padc[i - 1] < p[j].X + Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2 + parameters.beam_min_rebar_distace_from_column)
                                    {
                                        padc[i - 1] = p[j].X - Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2 - parameters.beam_min_rebar_distace_from_column;
                                    }
                                    else
                                    {
                                        if (padc[i - 1] > p[ij].X - Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2 - parameters.beam_min_rebar_distace_from_column)
                                        {
                                            padc[i - 1] = p[ij].X - Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2 - parameters.beam_min_rebar_distace_from_column;
                                        }
                                    }
                                }


                                // The right end is handled in mirror. Near support j it moves to
                                // clearance past j's face. Near support ij it is carried across ij
                                // to clearance past ij's far face.
                                if (padc[i] >= p[j].X && padc[i] <= p[ij].X)
                                {
                                    if (padc[i] < p[j].X + Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2 + parameters.beam_min_rebar_distace_from_column)
                                    {
                                        padc[i] = p[j].X + Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2 + parameters.beam_min_rebar_distace_from_column;
                                    }
                                    else
                                    {
                                        if (padc[i] > p[ij].X - Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2 - parameters.beam_min_rebar_distace_from_column)
                                        {
                                            padc[i] = p[ij].X + Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2 + parameters.beam_min_rebar_distace_from_column;
                                        }
                                    }
                                }

                                j = ij - 1;
                            }
                        }
                        else
                        {
                            // With a nonzero despiece, end positions stay as they are and only
                            // dimension lines are added.
                            for (int j = 0; j < p.Count - 1; j++)
                            {
                                int ij = j + 1;
                                while (ij < p.Count - 1)
                                {
                                    if (beam.namef[ij] == "" && beam.C1[ij] == 0 && beam.C2[ij] == 0)
                                    {
                                        ij++;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                // When both ends lie in one span, the bar itself is dimensioned.
                                // Each end is also tied to its support face unless the
                                // neighbouring padc value lies on its side within the span:
                                // padc[i-2] must be before p[j] or zero, and padc[i+1] beyond
                                // p[ij] or zero.
                                if (padc[i - 1] >= p[j].X && padc[i - 1] <= p[ij].X && padc[i] >= p[j].X && padc[i] <= p[ij].X)
                                {
                                    doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[i - 1], p[0].Y - OffetBeamCol), new Vector2(padc[i], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));

                                    if (padc[i - 2] < p[j].X || padc[i - 2] == 0)
                                    {
                                        doc.AddEntity(getDrawingComponent.LineMedidatext(p[j] + new Vector2(Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2, -OffetBeamCol), new Vector2(padc[i - 1], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }
                                    if (padc[i + 1] > p[ij].X || padc[i + 1] == 0)
                                    {
                                        doc.AddEntity(getDrawingComponent.LineMedidatext(p[ij] + new Vector2(-Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2, -OffetBeamCol), new Vector2(padc[i], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }
                                }
                                else
                                {
                                    if (padc[i - 1] >= p[j].X && padc[i - 1] <= p[ij].X)
                                    {
                                        // Only for the first pair, the left end bar's end is
                                        // dimensioned to this bar's start when it lies past p[j].
                                        if (padc[i - 2] > p[j].X && padc[i - 2] != 0 && i == 2)
                                        {
                                            doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[i - 2], p[0].Y - OffetBeamCol), new Vector2(padc[i - 1], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                        }
                                        // A left end is dimensioned to support ij's face, across
                                        // the rest of its span.
                                        doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[i - 1], p[0].Y - OffetBeamCol), p[ij] + new Vector2(-Math.Max(Math.Max(beam.C1[ij], beam.wf[ij]), beam.C2[ij]) / 2, -OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }

                                    if (padc[i] >= p[j].X && padc[i] <= p[ij].X)
                                    {
                                        // When the next padc value is nonzero and still before
                                        // p[ij], the gap between this right end and it is
                                        // dimensioned.
                                        if (padc[i + 1] < p[ij].X && padc[i + 1] != 0)
                                        {
                                            doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[i], p[0].Y - OffetBeamCol), new Vector2(padc[i + 1], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                        }
                                        // A right end is dimensioned from support j's face.
                                        doc.AddEntity(getDrawingComponent.LineMedidatext(p[j] + new Vector2(Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2, -OffetBeamCol), new Vector2(padc[i], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }
                                }


                                j = ij - 1;
                            }
                        }

                        // The interior bar has 45-degree hooks turned down and inward at both
                        // ends, between the adjusted padc[i-1] and padc[i].
                        points1.Add(new Vector2(padc[i - 1] + parameters.hook_45, p[0].Y - OffetBeamCol - cover * 2 - parameters.hook_45 + despiece - despieceOffset + rebarOffset));
                        points1.Add(new Vector2(padc[i - 1], p[0].Y - OffetBeamCol - cover * 2 + despiece - despieceOffset + rebarOffset));
                        points1.Add(new Vector2(padc[i], p[0].Y - OffetBeamCol - cover * 2 + despiece - despieceOffset + rebarOffset));
                        points1.Add(new Vector2(padc[i] - parameters.hook_45, p[0].Y - OffetBeamCol - cover * 2 - parameters.hook_45 + despiece - despieceOffset + rebarOffset));
                        this.doc.AddEntity(beam_long_rebar_add(points1, 0, getDrawingComponent.layers[5]));

                        if (rebarOffset == 0) rebarOffset = -parameters.beam_Adicional_rebar_offset; else rebarOffset = 0;

                        if (despiece != 0)
                        {
                            double length_supp = Math.Abs(Math.Round(points1[2].X - points1[1].X, 2));
                            // Index i/2 picks the pair's label: i 2 reads adic[1], and i 4 reads
                            // adic[2].
                            doc.AddEntity(getDrawingComponent.ShowText((points1[1] + points1[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[i / 2] + "(L=" + length_supp + ")", parameters.beam_text_1_height));
                        }
                    }
                    // The right end bar mirrors the left one: a 90-degree hook at the beam's right
                    // end, a straight run back to the last padc value, and a 45-degree hook turned
                    // down and outward.
                    if (padc[padc.Count - 1] != 0)
                    {
                        List<Vector2> points2 = new List<Vector2>();
                        points2.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2, -OffetBeamCol - cover * 2 - parameters.hook_90 + despiece - despieceOffset + rebarOffset));
                        points2.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2, -OffetBeamCol - cover * 2 + despiece - despieceOffset + rebarOffset));
                        points2.Add(new Vector2(padc[padc.Count - 1], p[0].Y - OffetBeamCol - cover * 2 + despiece - despieceOffset + rebarOffset));
                        points2.Add(new Vector2(padc[padc.Count - 1] + parameters.hook_45, p[0].Y - OffetBeamCol - cover * 2 - parameters.hook_45 + despiece - despieceOffset + rebarOffset));

                        this.doc.AddEntity(beam_long_rebar_add(points2, 0, getDrawingComponent.layers[5]));

                        if (despiece != 0)
                        {
                            doc.AddEntity(getDrawingComponent.NormalText((points2[0] + points2[1]) / 2 - new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90.ToString() + ")", parameters.beam_text_2_height));
                            if (adic[adic.Count - 1] != "")
                            {
                                double length_supp = Math.Abs(Math.Round(points2[2].X - points2[1].X, 2));
                                doc.AddEntity(getDrawingComponent.ShowText((points2[1] + points2[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[adic.Count - 1] + "(L=" + length_supp + ")", parameters.beam_text_1_height));
                            }
                        }
                    }
                }
            }

            // The second increment leaves despieceOffset larger by twice offSetDespiece after each
            // call.
            despieceOffset += offSetDespiece;
        }
    }

}

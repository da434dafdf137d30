/*
 * Draws the bottom longitudinal reinforcement of a beam whose supports sit at the points in p, and
 * returns netDxf entities for the bars, their hook and length labels, and dimension lines. The
 * additional-bar positions in padc, and their labels in adic, are first adjusted in place against
 * the supports; then the end bars and the paired middle bars are drawn, then one continuous bar
 * between the outer columns. Dimension entities are collected separately and appended last.
 * Vertical placement depends on the member despieceOffset, which each call advances twice, so
 * consecutive calls stack their drawings further down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using netDxf.Units;

namespace TalmeVel
{
    internal partial class CreateDrawing
    {
        /// <summary>
        /// Expects p ordered by increasing X, with beam's per-point arrays indexed like p. padc
        /// holds X positions: padc[0] is where the left end bar stops, the last entry is where the
        /// right end bar starts, and each pair (j-1, j) for even j is a middle bar; adic[0],
        /// adic[j/2] and the last adic entry are their labels. padc and adic are changed in place,
        /// so the caller sees the adjusted values. When padc sums to non-zero and despiece is zero,
        /// padc needs at least two entries because padc[1] is read.
        /// </summary>
        public List<EntityObject> DrawBeanBotCRebar_porticos(List<Vector2> p, List<double> Col_width, double OffetBeamCol,
            beamelevation beam, double cover, double offSetDespiece, List<double> padc, double despiece,
            string barrascorridasbot, List<string> adic, List<double> areaadic)
        {
            // Receives every bar, label and dimension entity, and is the return value.
            List<EntityObject> entities = new List<EntityObject>();
            // Dimension entities are gathered here and added after every bar, so they come at the
            // end of the returned list.
            List<EntityObject> texto = new List<EntityObject>();
            // Polyline points of the continuous bottom bar, filled after all additional bars.
            List<Vector2> p0 = new List<Vector2>();
            // Vertical shift for additional bars; it starts at zero and alternates after each
            // drawn bar, except the right end bar.
            double ad = 0.0;
            // Extra length added to the additional bars at their cut points; it is zeroed when
            // despiece is non-zero, so that drawing keeps the positions as given.
            double long_anchamiento = parameters.beam_rebar_anchor_lenght;
            if (despiece != 0.0)
            {
                long_anchamiento = 0.0;
            }

            double dimensionOffset = 6.0 * OffetBeamCol / 3.0;
            // An all-zero padc means there are no additional bars, and only the continuous bar is
            // drawn.
            if (padc.Sum() != 0.0)
            {
                // Position adjustment and the end-bar dimensions happen only for despiece equal to
                // zero; the non-zero case keeps padc as given.
                if (despiece == 0.0)
                {
                    // A zero entry means there is no end bar on that side, so only non-zero ends
                    // are lengthened.
                    if (padc[0] != 0.0)
                    {
                        // Moves the left end bar's cut point right by the anchor length; for
                        // example, 2.0 with an anchor of 0.5 becomes 2.5.
                        padc[0] += long_anchamiento;
                    }

                    if (padc[padc.Count - 1] != 0.0)
                    {
                        // Mirrors the left case: the right end bar starts earlier, so it also
                        // grows by the anchor length.
                        padc[padc.Count - 1] -= long_anchamiento;
                    }

                    // If the first middle bar starts closer to the first support than half its
                    // widest size (beam.C1, beam.wf or beam.C2) plus the minimum distance and
                    // anchor, it is merged into the left end bar.
                    if (padc[1] < p[0].X + Math.Max(Math.Max(beam.C1[0], beam.wf[0]), beam.C2[0]) / 2.0 +
                        parameters.beam_min_rebar_distace_from_column + long_anchamiento && padc.Count > 2)
                    {
                        // After the merge, the left bar runs to the end of the merged middle bar.
                        // For example, padc [2.0, 0.3, 4.0, 8.0] becomes [4.0, 8.0] once entries 1
                        // and 2 are removed.
                        padc[0] = padc[2];
                        // The merged bar keeps the label whose area is larger; on a tie the middle
                        // bar's label wins.
                        if (Math.Max(areaadic[0], areaadic[1]) == areaadic[1])
                        {
                            adic[0] = adic[1];
                        }

                        // Removal order matters: index 2 is removed before index 1 so that the
                        // first removal does not shift the second.
                        adic.RemoveAt(1);
                        padc.RemoveAt(2);
                        padc.RemoveAt(1);
                    }

                    // Mirror of the left merge: padc[Count-2], the end of the last middle bar, is
                    // checked against the last support's limit.
                    if (padc[padc.Count - 2] > p[p.Count - 1].X - Math.Max(
                            Math.Max(beam.C1[p.Count - 1], beam.wf[p.Count - 1]), beam.C2[p.Count - 1]) / 2.0 -
                        parameters.beam_min_rebar_distace_from_column - long_anchamiento && padc.Count > 2)
                    {
                        // padc[Count-3] is the start of the last middle bar, which now becomes the
                        // start of the right end bar.
                        padc[padc.Count - 1] = padc[padc.Count - 3];
                        if (Math.Max(areaadic[areaadic.Count - 1], areaadic[areaadic.Count - 2]) ==
                            areaadic[areaadic.Count - 2])
                        {
                            adic[adic.Count - 1] = adic[adic.Count - 2];
                        }

                        // As on the left, the later index goes first, so both padc removals hit
                        // the intended entries.
                        adic.RemoveAt(adic.Count - 2);
                        padc.RemoveAt(padc.Count - 3);
                        padc.RemoveAt(padc.Count - 2);
                    }

                    // Walks the spans between supports and adjusts the two end cut points that
                    // fall inside each span.
                    for (int i = 0; i < p.Count - 1; i++)
                    {
                        int pos = i + 1;
                        // Points with an empty beam.namef and zero beam.C1 and beam.C2 are
                        // skipped, so a span runs from support i to the next such point, pos, or
                        // to the last point.
                        while (pos < p.Count - 1 && beam.namef[pos] == "" && beam.C1[pos] == 0.0 &&
                               beam.C2[pos] == 0.0)
                        {
                            pos++;
                        }

                        // The left bar's cut point lies in this span.
                        if (padc[0] >= p[i].X && padc[0] <= p[pos].X && padc[0] != 0.0)
                        {
                            // If the cut point is within half the widest size plus the minimum
                            // distance of the span's right support, it is pushed past that support
                            // instead. For example, with p[pos].X = 6.0, width 0.4 and distance
                            // 0.3, any cut beyond 5.5 moves to 6.5.
                            if (padc[0] > p[pos].X - Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) /
                                2.0 - parameters.beam_min_rebar_distace_from_column)
                            {
                                padc[0] = p[pos].X + Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) /
                                    2.0 + parameters.beam_min_rebar_distace_from_column;
                                // If the pushed point passes the last support, the left and right
                                // end bars merge into one bar with 90° hooks. Both ends get the
                                // same X so that the equality test further down draws a single
                                // full-length bar.
                                if (padc[0] > p[p.Count - 1].X)
                                {
                                    padc[0] = p[p.Count - 1].X + Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) /
                                        2.0 - cover * 2.0;
                                    padc[padc.Count - 1] = p[p.Count - 1].X +
                                        Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2.0 - cover * 2.0;
                                    // The larger area's label goes to adic[0], and the right label
                                    // is cleared, so the merged bar is labelled from adic[0].
                                    if (Math.Max(areaadic[0], areaadic[areaadic.Count - 1]) ==
                                        areaadic[areaadic.Count - 1])
                                    {
                                        adic[0] = adic[adic.Count - 1];
                                    }

                                    adic[adic.Count - 1] = "";
                                }
                                else if (despiece == 0.0)
                                {
                                    // Dimensions the distance from the right face of support pos
                                    // to the new cut point.
                                    texto.Add(getDrawingComponent.LineMedidatext(
                                        p[pos] + new Vector2(
                                            Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2.0,
                                            0.0 - dimensionOffset - beam.V[pos]), new Vector2(padc[0], p[0].Y - dimensionOffset - beam.V[pos]),
                                        0.0 - parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                }
                            }
                            else
                            {
                                // A cut point too close to the span's left support is moved out to
                                // that support's face plus the minimum distance.
                                if (padc[0] < p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2.0 +
                                    parameters.beam_min_rebar_distace_from_column)
                                {
                                    padc[0] = p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2.0 +
                                        parameters.beam_min_rebar_distace_from_column;
                                }

                                if (despiece == 0.0)
                                {
                                    // Dimensions the distance from the right face of support i to
                                    // the cut point.
                                    texto.Add(getDrawingComponent.LineMedidatext(
                                        p[i] + new Vector2(Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2.0,
                                            0.0 - dimensionOffset - beam.V[i]), new Vector2(padc[0], p[0].Y - dimensionOffset - beam.V[i]),
                                        0.0 - parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                }
                            }
                        }

                        // Same treatment for the right end bar's starting point.
                        if (padc[padc.Count - 1] >= p[i].X && padc[padc.Count - 1] <= p[pos].X &&
                            padc[padc.Count - 1] != 0.0)
                        {
                            // If it lies too close to the span's left support, it is moved to the
                            // far side of that support, p[i].X minus half width minus distance, so
                            // the bar crosses the support.
                            if (padc[padc.Count - 1] < p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) /
                                2.0 + parameters.beam_min_rebar_distace_from_column)
                            {
                                padc[padc.Count - 1] = p[i].X - Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) /
                                    2.0 - parameters.beam_min_rebar_distace_from_column;
                                // If that lands left of the first point, both end bars merge at
                                // the left hook position. This mirrors the right-hand merge, but
                                // the label moves into the last adic entry and adic[0] is cleared.
                                if (padc[padc.Count - 1] < p[0].X)
                                {
                                    padc[0] = p[0].X - Math.Max(beam.wf[0], beam.C2[0]) / 2.0 + cover * 2.0;
                                    padc[padc.Count - 1] = p[0].X - Math.Max(beam.wf[0], beam.C2[0]) / 2.0 + cover * 2.0;
                                    if (Math.Max(areaadic[0], areaadic[areaadic.Count - 1]) == areaadic[0])
                                    {
                                        adic[adic.Count - 1] = adic[0];
                                    }

                                    adic[0] = "";
                                }
                                else if (despiece == 0.0)
                                {
                                    // Dimensions from the moved start to the left face of support
                                    // i, using beam.V of the previous point for the height.
                                    texto.Add(getDrawingComponent.LineMedidatext(
                                        new Vector2(padc[padc.Count - 1],
                                            p[p.Count - 1].Y - dimensionOffset - beam.V[i - 1]), p[i] + new Vector2(
                                            0.0 - Math.Max(Math.Max(beam.C1[i], beam.wf[i]),
                                                beam.C2[i]) / 2.0, 0.0 - dimensionOffset - beam.V[i - 1]),
                                        0.0 - parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                }
                            }
                            else
                            {
                                // If the start lies too close to the span's right support, it is
                                // pulled back to that support's left face minus the minimum
                                // distance.
                                if (padc[padc.Count - 1] > p[pos].X - Math.Max(
                                        Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2.0 -
                                    parameters.beam_min_rebar_distace_from_column)
                                {
                                    padc[padc.Count - 1] = p[pos].X - Math.Max(
                                            Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2.0 -
                                        parameters.beam_min_rebar_distace_from_column;
                                }

                                if (despiece == 0.0)
                                {
                                    texto.Add(getDrawingComponent.LineMedidatext(
                                        new Vector2(padc[padc.Count - 1], p[p.Count - 1].Y - dimensionOffset - beam.V[i]),
                                        p[pos] + new Vector2(
                                            0.0 - Math.Max(
                                                Math.Max(beam.C1[pos], beam.wf[pos]),
                                                beam.C2[pos]) / 2.0, 0.0 - dimensionOffset - beam.V[i]),
                                        0.0 - parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                }
                            }
                        }

                        // Setting i to pos - 1 lets the loop's increment resume at pos, the
                        // support that ended this span.
                        i = pos - 1;
                    }
                }

                // Equal, non-zero ends only arise from a merge, so one bar with 90° hooks at both
                // outer columns replaces the two end bars. Its X uses the larger of beam.wf and
                // beam.C2 at each end rather than Col_width.
                if (padc[0] == padc.Last() && padc[0] != 0.0 && padc.Last() != 0.0)
                {
                    List<Vector2> pt = new List<Vector2>();
                    // Polyline order: left hook top, left bar level, right bar level, right hook
                    // top. The hooks rise by hook_90 above the bar level.
                    pt.Add(p[0] + new Vector2(0.0 - Math.Max(beam.wf[0], beam.C2[0]) / 2.0 + cover * 2.0, 0.0 -
                        OffetBeamCol + cover * 2.0 - beam.V[0] + parameters.hook_90 + despiece - despieceOffset + ad));
                    pt.Add(p[0] + new Vector2(0.0 - Math.Max(beam.wf[0], beam.C2[0]) / 2.0 + cover * 2.0, 0.0 -
                        OffetBeamCol + cover * 2.0 - beam.V[0] + despiece - despieceOffset + ad));
                    pt.Add(p[p.Count - 1] + new Vector2(
                        Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2.0 - cover * 2.0, 0.0 - OffetBeamCol +
                        cover * 2.0 - beam.V[0] + despiece - despieceOffset + ad));
                    pt.Add(p[p.Count - 1] + new Vector2(
                        Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2.0 - cover * 2.0, 0.0 - OffetBeamCol +
                        cover * 2.0 - beam.V[0] + parameters.hook_90 + despiece - despieceOffset + ad));
                    // The merged bar goes on layers[3], the same layer as every other additional
                    // bar.
                    entities.Add(beam_long_rebar_add(pt, 0.0, getDrawingComponent.layers[3]));
                    if (despiece != 0.0)
                    {
                        entities.Add(getDrawingComponent.NormalText((pt[0] + pt[1]) / 2.0 +
                            new Vector2(parameters.offset_hook_text, 0.0), "(" + parameters.hook_90 + ")",
                            parameters.beam_text_2_height));
                        entities.Add(getDrawingComponent.NormalText((pt[2] + pt[3]) / 2.0 +
                            new Vector2(parameters.offset_hook_text, 0.0), "(" + parameters.hook_90 + ")",
                            parameters.beam_text_2_height));
                        // The length label uses adic[0] when the merge moved the label there,
                        // otherwise the last entry.
                        if (adic[0] != "")
                        {
                            // The length is the horizontal distance between the hook bends,
                            // rounded to 2 places. For example, pt[1].X = -0.16 and pt[2].X = 5.84
                            // give "(L=6)".
                            double longi = Math.Abs(Math.Round(pt[2].X - pt[1].X, 2));
                            entities.Add(getDrawingComponent.ShowText(
                                (pt[1] + pt[2]) / 2.0 +
                                new Vector2(0.0, 0.0 - parameters.offset_beam_name),
                                adic[0] + "(L=" + longi + ")", parameters.beam_text_1_height));
                        }
                        else
                        {
                            entities.Add(getDrawingComponent.NormalText((pt[0] + pt[1]) / 2.0 +
                                new Vector2(0.0 - parameters.offset_hook_text, 0.0), "(" + parameters.hook_90 + ")",
                                parameters.beam_text_2_height));
                            if (adic[adic.Count - 1] != "")
                            {
                                double longi = Math.Abs(Math.Round(pt[2].X - pt[1].X, 2));
                                entities.Add(getDrawingComponent.ShowText(
                                    (pt[1] + pt[2]) / 2.0 + new Vector2(
                                        0.0, 0.0 - parameters.offset_beam_name),
                                    adic[adic.Count - 1] + "(L=" + longi + ")", parameters.beam_text_1_height));
                            }
                        }
                    }
                }
                else
                {
                    // The left end bar runs from a 90° hook at the first column's face, offset by
                    // Col_width[0] / 2 minus 2 * cover, to padc[0], where it ends with a hook_45
                    // bend going back left and up.
                    if (padc[0] != 0.0)
                    {
                        List<Vector2> p1 = new List<Vector2>();
                        p1.Add(p[0] + new Vector2(0.0 - Col_width[0] / 2.0 + cover * 2.0, 0.0 - OffetBeamCol +
                            cover * 2.0 - beam.V[0] + parameters.hook_90 + despiece - despieceOffset + ad));
                        p1.Add(p[0] + new Vector2(0.0 - Col_width[0] / 2.0 + cover * 2.0, 0.0 - OffetBeamCol +
                            cover * 2.0 - beam.V[0] + despiece - despieceOffset + ad));
                        p1.Add(new Vector2(padc[0],
                            p[0].Y - OffetBeamCol + cover * 2.0 - beam.V[0] + despiece - despieceOffset + ad));
                        p1.Add(new Vector2(padc[0] - parameters.hook_45,
                            p[0].Y - OffetBeamCol + cover * 2.0 - beam.V[0] + parameters.hook_45 + despiece -
                            despieceOffset + ad));
                        entities.Add(beam_long_rebar_add(p1, 0.0, getDrawingComponent.layers[3]));
                        // Toggles ad between 0 and beam_Adicional_rebar_offset. Consecutive
                        // additional bars alternate in height, so bars that overlap along the beam
                        // do not draw on top of each other.
                        ad = ((!(ad == 0.0)) ? 0.0 : parameters.beam_Adicional_rebar_offset);
                        if (despiece != 0.0)
                        {
                            entities.Add(getDrawingComponent.NormalText((p1[0] + p1[1]) / 2.0 +
                                new Vector2(parameters.offset_hook_text, 0.0), "(" + parameters.hook_90 + ")",
                                parameters.beam_text_2_height));
                            // An empty adic[0] gets no length label, only the hook text.
                            if (adic[0] != "")
                            {
                                double longi = Math.Abs(Math.Round(p1[2].X - p1[1].X, 2));
                                entities.Add(getDrawingComponent.ShowText(
                                    (p1[1] + p1[2]) / 2.0 +
                                    new Vector2(0.0, 0.0 - parameters.offset_beam_name),
                                    adic[0] + "(L=" + longi + ")", parameters.beam_text_1_height));
                            }
                        }
                    }

                    // Each pass draws the middle bar from padc[j-1] to padc[j]. With padc [2.0,
                    // 3.0, 5.0, 8.0], only j = 2 runs, drawing 3.0 to 5.0 and labelling it
                    // adic[1].
                    for (int j = 2; j < padc.Count; j += 2)
                    {
                        // Widens the pair by the anchor length on both sides. For example, [3.0,
                        // 5.0] with an anchor of 0.5 becomes [2.5, 5.5]; with despiece non-zero
                        // the anchor is zero.
                        padc[j - 1] -= long_anchamiento;
                        padc[j] += long_anchamiento;
                        if (despiece == 0.0)
                        {
                            for (int k = 0; k < p.Count - 1; k++)
                            {
                                int pos = k + 1;
                                while (pos < p.Count - 1 && beam.namef[pos] == "" && beam.C1[pos] == 0.0 &&
                                       beam.C2[pos] == 0.0)
                                {
                                    pos++;
                                }

                                // A start too close to the span's left support is moved to that
                                // support's far left side, so the bar crosses it. A start too
                                // close to the right support is pulled back before its face.
                                if (padc[j - 1] >= p[k].X && padc[j - 1] <= p[pos].X)
                                {
                                    if (padc[j - 1] < p[k].X + Math.Max(Math.Max(beam.C1[k], beam.wf[k]), beam.C2[k]) /
                                        2.0 + parameters.beam_min_rebar_distace_from_column)
                                    {
                                        padc[j - 1] = p[k].X - Math.Max(Math.Max(beam.C1[k], beam.wf[k]), beam.C2[k]) /
                                            2.0 - parameters.beam_min_rebar_distace_from_column;
                                    }
                                    else if (padc[j - 1] > p[pos].X - Math.Max(
                                             Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2.0 -
                                         parameters.beam_min_rebar_distace_from_column)
                                    {
                                        padc[j - 1] = p[pos].X - Math.Max(
                                                Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2.0 -
                                            parameters.beam_min_rebar_distace_from_column;
                                    }
                                }

                                // An end too close to the left support is moved just past its
                                // face. An end too close to the right support is pushed past that
                                // support, so the bar crosses it.
                                if (padc[j] >= p[k].X && padc[j] <= p[pos].X)
                                {
                                    if (padc[j] < p[k].X + Math.Max(Math.Max(beam.C1[k], beam.wf[k]), beam.C2[k]) / 2.0 +
                                        parameters.beam_min_rebar_distace_from_column)
                                    {
                                        padc[j] = p[k].X + Math.Max(Math.Max(beam.C1[k], beam.wf[k]), beam.C2[k]) / 2.0 +
                                            parameters.beam_min_rebar_distace_from_column;
                                    }
                                    else if (padc[j] > p[pos].X - Math.Max(
                                                 Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2.0 -
                                             parameters.beam_min_rebar_distace_from_column)
                                    {
                                        padc[j] = p[pos].X + Math.Max(
                                                Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2.0 +
                                            parameters.beam_min_rebar_distace_from_column;
                                    }
                                }

                                // Resumes the span walk at pos, as in the end-bar loop.
                                k = pos - 1;
                            }
                        }
                        else
                        {
                            for (int l = 0; l < p.Count - 1; l++)
                            {
                                int pos = l + 1;
                                while (pos < p.Count - 1 && beam.namef[pos] == "" && beam.C1[pos] == 0.0 &&
                                           beam.C2[pos] == 0.0)
                                {
                                    pos++;
                                }

                                // Both ends lie in one span: the bar length is dimensioned, plus
                                // the gaps to the support faces when no neighbouring bar sits in
                                // between. A previous or next value of zero means there is no end
                                // bar on that side.
                                if (padc[j - 1] >= p[l].X && padc[j - 1] <= p[pos].X && padc[j] >= p[l].X &&
                                    padc[j] <= p[pos].X)
                                {
                                    texto.Add(getDrawingComponent.LineMedidatext(
                                        new Vector2(padc[j - 1],
                                            p[0].Y - dimensionOffset - beam.V[l]), new Vector2(padc[j],
                                            p[0].Y - dimensionOffset - beam.V[l]), 0.0 - parameters.offset_dimensions, "<>",
                                        parameters.beam_text_2_height));
                                    if (padc[j - 2] < p[l].X || padc[j - 2] == 0.0)
                                    {
                                        texto.Add(getDrawingComponent.LineMedidatext(
                                            p[l] + new Vector2(Math.Max(Math.Max(beam.C1[l], beam.wf[l]), beam.C2[l]) /
                                                2.0, 0.0 - dimensionOffset - beam.V[l]), new Vector2(padc[j - 1],
                                                p[0].Y - dimensionOffset - beam.V[l]), 0.0 - parameters.offset_dimensions, "<>",
                                            parameters.beam_text_2_height));
                                    }

                                    // padc[j + 1] is the next pair's start, or the right end bar's
                                    // start for the last pair.
                                    if (padc[j + 1] > p[pos].X || padc[j + 1] == 0.0)
                                    {
                                        texto.Add(getDrawingComponent.LineMedidatext(
                                            p[pos] + new Vector2(0.0 - Math.Max(
                                                Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2.0,
                                                0.0 - dimensionOffset - beam.V[l]), new Vector2(padc[j], p[0].Y - dimensionOffset - beam.V[l]),
                                            0.0 - parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }
                                }
                                else
                                {
                                    // The bar spans supports: in the start's span, the dimension
                                    // runs from the start to the right support face. For the first
                                    // pair only, the gap back to the left bar's cut point is added
                                    // when that point lies in the span.
                                    if (padc[j - 1] >= p[l].X && padc[j - 1] <= p[pos].X)
                                    {
                                        if (padc[j - 2] > p[l].X && padc[j - 2] != 0.0 && j == 2)
                                        {
                                            texto.Add(getDrawingComponent.LineMedidatext(
                                                new Vector2(padc[j - 2], p[0].Y - dimensionOffset - beam.V[l]), new Vector2(
                                                    padc[j - 1], p[0].Y - dimensionOffset - beam.V[l]),
                                                0.0 - parameters.offset_dimensions, "<>",
                                                parameters.beam_text_2_height));
                                        }

                                        texto.Add(getDrawingComponent.LineMedidatext(
                                            new Vector2(padc[j - 1], p[0].Y - dimensionOffset - beam.V[l]),
                                            p[pos] + new Vector2(
                                                0.0 - Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]),
                                                    beam.C2[pos]) / 2.0, 0.0 - dimensionOffset - beam.V[l]),
                                            0.0 - parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }

                                    // In the end's span, the dimension runs from the left support
                                    // face to the bar end, plus the gap to the next cut point when
                                    // it falls inside the span before the support.
                                    if (padc[j] >= p[l].X && padc[j] <= p[pos].X)
                                    {
                                        if (padc[j + 1] < p[pos].X && padc[j + 1] != 0.0)
                                        {
                                            texto.Add(getDrawingComponent.LineMedidatext(
                                                new Vector2(padc[j], p[0].Y - dimensionOffset - beam.V[l]), new Vector2(
                                                    padc[j + 1], p[0].Y - dimensionOffset - beam.V[l]),
                                                0.0 - parameters.offset_dimensions, "<>",
                                                parameters.beam_text_2_height));
                                        }

                                        texto.Add(getDrawingComponent.LineMedidatext(
                                            p[l] + new Vector2(
                                                Math.Max(Math.Max(beam.C1[l], beam.wf[l]), beam.C2[l]) / 2.0,
                                                0.0 - dimensionOffset - beam.V[l]), new Vector2(padc[j],
                                                p[0].Y - dimensionOffset - beam.V[l]), 0.0 - parameters.offset_dimensions, "<>",
                                            parameters.beam_text_2_height));
                                    }
                                }

                                l = pos - 1;
                            }
                        }

                        // Both end hooks bend inward by hook_45 and rise by hook_45, and the
                        // polyline runs from left to right.
                        List<Vector2> p1 = new List<Vector2>();
                        p1.Add(new Vector2(padc[j - 1] + parameters.hook_45,
                            p[0].Y - OffetBeamCol + cover * 2.0 - beam.V[0] + parameters.hook_45 + despiece -
                            despieceOffset + ad));
                        p1.Add(new Vector2(padc[j - 1],
                            p[0].Y - OffetBeamCol + cover * 2.0 - beam.V[0] + despiece - despieceOffset + ad));
                        p1.Add(new Vector2(padc[j],
                            p[0].Y - OffetBeamCol + cover * 2.0 - beam.V[0] + despiece - despieceOffset + ad));
                        p1.Add(new Vector2(padc[j] - parameters.hook_45,
                            p[0].Y - OffetBeamCol + cover * 2.0 - beam.V[0] + parameters.hook_45 + despiece -
                            despieceOffset + ad));
                        entities.Add(beam_long_rebar_add(p1, 0.0, getDrawingComponent.layers[3]));
                        ad = ((!(ad == 0.0)) ? 0.0 : parameters.beam_Adicional_rebar_offset);
                        // In this mode every middle bar is labelled with adic[j/2] and its length
                        // between the bends, placed below the bar.
                        if (despiece != 0.0)
                        {
                            double longi = Math.Abs(Math.Round(p1[2].X - p1[1].X, 2));
                            entities.Add(getDrawingComponent.ShowText((p1[1] + p1[2]) / 2.0 -
                                new Vector2(0.0, parameters.offset_beam_name),
                                adic[j / 2] + "(L=" + longi + ")", parameters.beam_text_1_height));
                        }
                    }

                    // The right end bar mirrors the left one: a 90° hook at the last column's face
                    // and a hook_45 bend pointing right at its start.
                    if (padc[padc.Count - 1] != 0.0)
                    {
                        List<Vector2> pf = new List<Vector2>();
                        pf.Add(p[p.Count - 1] + new Vector2(
                            Col_width.Last() / 2.0 - cover * 2.0, 0.0 - OffetBeamCol + cover * 2.0 - beam.V[0] +
                            parameters.hook_90 + despiece - despieceOffset + ad));
                        pf.Add(p[p.Count - 1] + new Vector2(
                            Col_width.Last() / 2.0 - cover * 2.0, 0.0 - OffetBeamCol + cover * 2.0 - beam.V[0] +
                            despiece - despieceOffset + ad));
                        pf.Add(new Vector2(padc[padc.Count - 1],
                            p[0].Y - OffetBeamCol + cover * 2.0 - beam.V[0] + despiece - despieceOffset + ad));
                        pf.Add(new Vector2(padc[padc.Count - 1] + parameters.hook_45,
                            p[0].Y - OffetBeamCol + cover * 2.0 - beam.V[0] + parameters.hook_45 + despiece -
                            despieceOffset + ad));
                        entities.Add(beam_long_rebar_add(pf, 0.0, getDrawingComponent.layers[3]));
                        if (despiece != 0.0)
                        {
                            entities.Add(getDrawingComponent.NormalText((pf[0] + pf[1]) / 2.0 +
                                new Vector2(0.0 - parameters.offset_hook_text, 0.0), "(" + parameters.hook_90 + ")",
                                parameters.beam_text_2_height));
                            if (adic[adic.Count - 1] != "")
                            {
                                double longi = Math.Abs(Math.Round(pf[2].X - pf[1].X, 2));
                                entities.Add(getDrawingComponent.ShowText(
                                    (pf[1] + pf[2]) / 2.0 +
                                    new Vector2(0.0, 0.0 - parameters.offset_beam_name),
                                    adic[adic.Count - 1] + "(L=" + longi + ")", parameters.beam_text_1_height));
                            }
                        }
                    }
                }
            }

            // despieceOffset is lowered before the continuous bar, so it sits offSetDespiece below
            // the additional bars.
            despieceOffset += offSetDespiece;
            // The continuous bar is drawn right to left with cover rather than 2 * cover, so it
            // lies outside the additional bars. It ends at 1.5 * cover inside the right column
            // face and at cover inside the left one.
            p0.Add(p[p.Count - 1] + new Vector2(Col_width.Last() / 2.0 - cover * 1.5, 0.0 - OffetBeamCol + cover -
                beam.V[0] + parameters.hook_90 + despiece - despieceOffset));
            p0.Add(p[p.Count - 1] + new Vector2(Col_width.Last() / 2.0 - cover * 1.5, 0.0 - OffetBeamCol + cover -
                beam.V[0] + despiece - despieceOffset));
            p0.Add(p[0] + new Vector2(0.0 - Col_width[0] / 2.0 + cover, 0.0 - OffetBeamCol + cover - beam.V[0] +
                despiece - despieceOffset));
            p0.Add(p[0] + new Vector2(0.0 - Col_width[0] / 2.0 + cover, 0.0 - OffetBeamCol + cover - beam.V[0] +
                parameters.hook_90 + despiece - despieceOffset));
            // The continuous bar alone uses layers[2].
            entities.Add(beam_long_rebar_add(p0, 0.0, getDrawingComponent.layers[2]));
            if (barrascorridasbot != "")
            {
                double longi = Math.Abs(Math.Round(p0[2].X - p0[1].X, 2));
                // Its label goes above the bar, whereas additional-bar labels go below, and its
                // text is formatted as "(L = ...)" with spaces.
                entities.Add(getDrawingComponent.NormalText((p0[1] + p0[2]) / 2.0 +
                    new Vector2(0.0, parameters.offset_beam_name),
                    barrascorridasbot + "(L = " + longi + ")", parameters.beam_text_1_height));
            }

            if (despiece != 0.0)
            {
                entities.Add(getDrawingComponent.NormalText((p0[2] + p0[3]) / 2.0 +
                    new Vector2(parameters.offset_hook_text, 0.0), "(" + parameters.hook_90 + ")",
                    parameters.beam_text_2_height));
                entities.Add(getDrawingComponent.NormalText((p0[0] + p0[1]) / 2.0 +
                    new Vector2(0.0 - parameters.offset_hook_text, 0.0), "(" + parameters.hook_90 + ")",
                    parameters.beam_text_2_height));
            }

            // The second decrement leaves room for the next call's drawing, which therefore starts
            // another offSetDespiece lower.
            despieceOffset += offSetDespiece;
            // Dimensions are appended after all bars, so the bars keep their order at the head of
            // the list.
            entities.AddRange(texto);
            return entities;
        }
    }
}

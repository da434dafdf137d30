/*
 * Draws a beam's bottom longitudinal reinforcement into the shared netDxf document `doc`, and
 * draws single tie hooks for sections. A zero `despiece` draws the bars in the beam elevation; a
 * nonzero `despiece` shifts them into a bar schedule. DrawBeanBotCRebar first moves the
 * additional-bar endpoints in `padc` off support faces and merges bars that crowd the beam ends.
 * It then draws the left, interior and right additional bars with hooks, dimensions and labels,
 * and finally the continuous bar. It shares class state with the rest of the partial class:
 * `parameters`, `despieceOffset` (advanced twice per call), `despiecetextpoints`/`despieceobj` and
 * `elevation_sections`.
 */
using netDxf;
using netDxf.Tables;
using netDxf.Entities;
using netDxf.Blocks;
using System;
using System.Collections.Generic;
using System.Linq;
using ETABS2016;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// `p` holds support points along the beam; `beam.C1`, `wf`, `C2`, `V` and `namef` are
        /// indexed like `p`. A support's width is max(C1, wf, C2), so its faces sit at X ± half of
        /// that; for example C1=0.4, wf=0.3, C2=0.5 gives faces at X±0.25. `padc[0]` is where the
        /// left-end bar stops and the last entry is where the right-end bar starts. The entries
        /// between form start/end pairs (1,2), (3,4)… for interior bars, and a 0 means no bar.
        /// `adic` holds the matching labels and `areaadic` their areas. `padc` and `adic` are
        /// edited in place, so the caller sees the changes.
        /// </summary>
        public void DrawBeanBotCRebar(List<Vector2> p, double OffetBeamCol, beamelevation beam, double cover, double offSetDespiece, List<double> padc, double despiece, string barrascorridasbot, List<string> adic, List<double> areaadic)
        {
            // Vertical stagger for additional bars; it alternates between 0 and
            // `beam_Adicional_rebar_offset` after each drawn bar so neighbouring bars do not
            // overlap.
            double scl = 0;
            // In schedule mode the anchor extension is zero, so bar ends are drawn at their
            // computed positions without lengthening.
            double hook = parameters.beam_rebar_anchor_lenght; if (despiece != 0) { hook = 0; }
            double bcover = cover;
            // Equals 2 × `OffetBeamCol`; for example 0.3 gives 0.6 below the beam line for the
            // dimension rows.
            double dimensionOffset = 6 * OffetBeamCol / 3;
            // An all-zero `padc` means no additional bars, so only the continuous bar at the end
            // is drawn.
            if (padc.Sum() != 0)
            {
                if (despiece == 0)
                {
                    // Extends the left bar to the right and the right bar to the left by the
                    // anchor length, each only when that bar exists.
                    if (padc[0] != 0) { padc[0] = padc[0] + hook; }
                    if (padc[padc.Count - 1] != 0) { padc[padc.Count - 1] = padc[padc.Count - 1] - hook; }
                    // The first interior bar starts within the end support face plus the minimum
                    // distance plus the hook. In that case it is absorbed into the left bar:
                    // `padc[0]` takes its end, and the label of the larger area is kept. For
                    // example, with X=0, width 0.5, minimum 0.1 and hook 0.3, the limit is 0.65,
                    // so a start at 0.5 merges.
                    if (padc[1] < p[0].X + Math.Max(Math.Max(beam.C1[0], beam.wf[0]), beam.C2[0]) / 2 + parameters.beam_min_rebar_distace_from_column + hook && padc.Count > 2)
                    {
                        padc[0] = padc[2];
                        // Ties keep `adic[1]`, since `Math.Max` equal to `areaadic[1]` is then
                        // true.
                        if (Math.Max(areaadic[0], areaadic[1]) == areaadic[1]) { adic[0] = adic[1]; }
                        adic.RemoveAt(1); padc.RemoveAt(2); padc.RemoveAt(1);
                    }
                    // Mirror of the left-end merge: the last interior pair is (Count-3, Count-2).
                    // If it ends too close to the last support, the right bar starts at that
                    // pair's start instead.
                    if (padc[padc.Count - 2] > p[p.Count - 1].X - Math.Max(Math.Max(beam.C1[p.Count - 1], beam.wf[p.Count - 1]), beam.C2[p.Count - 1]) / 2 - parameters.beam_min_rebar_distace_from_column - hook && padc.Count > 2)
                    {
                        padc[padc.Count - 1] = padc[padc.Count - 3];
                        if (Math.Max(areaadic[areaadic.Count - 1], areaadic[areaadic.Count - 2]) == areaadic[areaadic.Count - 2]) { adic[adic.Count - 1] = adic[adic.Count - 2]; }
                        adic.RemoveAt(adic.Count - 2); padc.RemoveAt(padc.Count - 3); padc.RemoveAt(padc.Count - 2);
                    }
                    // Walks real spans. Points with no frame name and zero C1/C2 are not supports,
                    // so `pos` skips past them to the next real support.
                    for (int i = 0; i < p.Count - 1; i++)
                    {
                        var pos = i + 1;
                        // Stops at the last point even if it is not a support, so `pos` never
                        // exceeds `p.Count - 1`.
                        while (pos < p.Count - 1)
                        {
                            if (beam.namef[pos] == "" && beam.C1[pos] == 0 && beam.C2[pos] == 0)
                            {
                                pos = pos + 1;
                            } else { break; }
                        }
                        // Handles the span that contains the left bar's end.
                        if ((padc[0] >= p[i].X && padc[0] <= p[pos].X) && padc[0] != 0)
                        {
                            // The end falls within the minimum distance of the far support's face,
                            // so it is pushed past that support. For example, support at 6.0,
                            // width 0.4 and minimum 0.1 give a limit of 5.7, so an end at 5.8
                            // becomes 6.3.
                            if (padc[0] > p[pos].X - Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2 - parameters.beam_min_rebar_distace_from_column)
                            {
                                padc[0] = p[pos].X + Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2 + parameters.beam_min_rebar_distace_from_column;
                                // Pushed past the beam end: the left and right bars become one
                                // full-length bar. Both endpoints are set to the right end, so the
                                // equal-endpoint branch below draws it.
                                if (padc[0] > p[p.Count - 1].X)
                                {
                                    padc[0] = (p[p.Count - 1].X + Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2) - cover * 2;
                                    padc[padc.Count - 1] = (p[p.Count - 1].X + Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2) - cover * 2;
                                    // The merged bar keeps the label with the larger area, and the
                                    // right label is cleared so it is not printed twice.
                                    if (Math.Max(areaadic[0], areaadic[areaadic.Count - 1]) == areaadic[areaadic.Count - 1]) { adic[0] = adic[adic.Count - 1]; }
                                    adic[adic.Count - 1] = "";
                                }
                                else { if (despiece == 0) { doc.AddEntity(getDrawingComponent.LineMedidatext(p[pos] + new Vector2(Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2, -dimensionOffset - beam.V[pos]), new Vector2(padc[0], p[0].Y - dimensionOffset - beam.V[pos]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height)); } }
                            }
                            else
                            {
                                // An end too close to the near support is clamped to that
                                // support's face plus the minimum distance, then dimensioned from
                                // the face.
                                if (padc[0] < p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 + parameters.beam_min_rebar_distace_from_column) { padc[0] = p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 + parameters.beam_min_rebar_distace_from_column; }
                                if (despiece == 0) { doc.AddEntity(getDrawingComponent.LineMedidatext(p[i] + new Vector2(Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2, -dimensionOffset - beam.V[i]), new Vector2(padc[0], p[0].Y - dimensionOffset - beam.V[i]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height)); }
                            }
                        }
                        // Handles the span that contains the right bar's start, mirroring the
                        // left-bar logic.
                        if ((padc[padc.Count - 1] >= p[i].X && padc[padc.Count - 1] <= p[pos].X) && padc[padc.Count - 1] != 0)
                        {
                            // A start too close to the left support of this span is moved to the
                            // far side of that support, that is, further left.
                            if (padc[padc.Count - 1] < p[i].X + Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 + parameters.beam_min_rebar_distace_from_column)
                            {
                                padc[padc.Count - 1] = p[i].X - Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 - parameters.beam_min_rebar_distace_from_column;
                                // Past the beam's left end, the two end bars become one
                                // full-length bar set at the left end, keeping the larger-area
                                // label in the last slot.
                                if (padc[padc.Count - 1] < p[0].X)
                                {
                                    padc[0] = p[0].X - Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2;
                                    padc[padc.Count - 1] = p[0].X - Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2;
                                    if (Math.Max(areaadic[0], areaadic[areaadic.Count - 1]) == areaadic[0]) { adic[adic.Count - 1] = adic[0]; }
                                    adic[0] = "";
                                }
                                else { if (despiece == 0) { doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[padc.Count - 1], p[p.Count - 1].Y - dimensionOffset - beam.V[i - 1]), p[i] + new Vector2(-Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2, -dimensionOffset - beam.V[i - 1]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height)); } }
                            }
                            else
                            {
                                // A start too close to the span's right support is clamped to that
                                // support's face minus the minimum distance.
                                if (padc[padc.Count - 1] > p[pos].X - Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2 - parameters.beam_min_rebar_distace_from_column) { padc[padc.Count - 1] = p[pos].X - Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2 - parameters.beam_min_rebar_distace_from_column; }
                                if (despiece == 0) { doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[padc.Count - 1], p[p.Count - 1].Y - dimensionOffset - beam.V[i]), p[pos] + new Vector2(-Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2, -dimensionOffset - beam.V[i]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height)); }
                            }
                        }

                        // After the loop's increment, the next pass starts at support `pos`.
                        i = pos - 1;
                    }
                }
                // Equal nonzero end values mean one continuous additional bar, drawn from beam end
                // to beam end with 90° hooks.
                if (padc[0] == padc.Last() && padc[0] != 0 && padc.Last() != 0)
                {
                    List<Vector2> pt = new List<Vector2>();
                    // Points run from the top of the left hook, to the left corner, to the right
                    // corner, to the top of the right hook. The bar level is two covers above the
                    // beam bottom, less `despieceOffset`, plus the stagger.
                    pt.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2, -OffetBeamCol + cover * 2 - beam.V[0] + parameters.hook_90 + despiece - despieceOffset + scl));
                    pt.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2, -OffetBeamCol + cover * 2 - beam.V[0] + +despiece - despieceOffset + scl));
                    pt.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2, -OffetBeamCol + cover * 2 - beam.V[0] + despiece - despieceOffset + scl));
                    pt.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2, -OffetBeamCol + cover * 2 - beam.V[0] + parameters.hook_90 + despiece - despieceOffset + scl));

                    doc.AddEntity(beam_long_rebar_add(pt, 0, getDrawingComponent.layers[3]));
                    if (despiece != 0)
                    {
                        // Hook lengths are written beside each vertical leg; `offset_hook_text`
                        // moves the text sideways from the leg.
                        doc.AddEntity(getDrawingComponent.NormalText((pt[0] + pt[1]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                        doc.AddEntity(getDrawingComponent.NormalText((pt[2] + pt[3]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                        if (adic[0] != "")
                        {
                            // Label length is the horizontal bar run rounded to two decimals; for
                            // example, 5.4567 prints as 5.46.
                            double d = Math.Abs(Math.Round(pt[2].X - pt[1].X, 2));
                            doc.AddEntity(getDrawingComponent.ShowText((pt[1] + pt[2]) / 2 + new Vector2(0, -parameters.offset_beam_name), adic[0] + "(L=" + d + ")", parameters.beam_text_1_height));
                        }
                        else
                        {
                            doc.AddEntity(getDrawingComponent.NormalText((pt[0] + pt[1]) / 2 + new Vector2(-parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                            if (adic[adic.Count - 1] != "")
                            {
                                double d = Math.Abs(Math.Round(pt[2].X - pt[1].X, 2));
                                doc.AddEntity(getDrawingComponent.ShowText((pt[1] + pt[2]) / 2 + new Vector2(0, -parameters.offset_beam_name), adic[adic.Count - 1] + "(L=" + d + ")", parameters.beam_text_1_height));
                            }
                        }
                    }
                }
                else
                {
                    // Left-end bar: a 90° hook at the beam end, run to `padc[0]`, then a 45° hook
                    // back up and to the left.
                    if (padc[0] != 0)
                    {
                        List<Vector2> p1 = new List<Vector2>();
                        p1.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2, -OffetBeamCol + cover * 2 - beam.V[0] + parameters.hook_90 + despiece - despieceOffset + scl));
                        p1.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2, -OffetBeamCol + cover * 2 - beam.V[0] + despiece - despieceOffset + scl));
                        p1.Add(new Vector2(padc[0], p[0].Y - OffetBeamCol + cover * 2 - beam.V[0] + despiece - despieceOffset + scl));
                        // The 45° hook rises `hook_45` while moving `hook_45` back toward the bar
                        // start.
                        p1.Add(new Vector2(padc[0] - parameters.hook_45, p[0].Y - OffetBeamCol + cover * 2 - beam.V[0] + parameters.hook_45 + despiece - despieceOffset + scl));
                        doc.AddEntity(beam_long_rebar_add(p1, 0, getDrawingComponent.layers[3]));
                        // Toggles the stagger so the next bar is drawn at the other level.
                        if (scl == 0) { scl = parameters.beam_Adicional_rebar_offset; } else { scl = 0; }
                        if (despiece != 0)
                        {
                            doc.AddEntity(getDrawingComponent.NormalText((p1[0] + p1[1]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                            if (adic[0] != "")
                            {
                                double d = Math.Abs(Math.Round(p1[2].X - p1[1].X, 2));
                                doc.AddEntity(getDrawingComponent.ShowText((p1[1] + p1[2]) / 2 + new Vector2(0, -parameters.offset_beam_name), adic[0] + "(L=" + d + ")", parameters.beam_text_1_height));
                            }
                        }
                    }

                    // Each pass handles one interior pair (`padc[i-1]`, `padc[i]`). With an even
                    // count, for example 6, the passes are i=2 and i=4, and the last entry is left
                    // for the right bar.
                    for (int i = 2; i < padc.Count; i = i + 2)
                    {
                        // Lengthens the interior bar by the anchor at both ends; the extension is
                        // zero in schedule mode.
                        padc[i - 1] = padc[i - 1] - hook;
                        padc[i] = padc[i] + hook;
                        List<Vector2> p1;

                        if (despiece == 0)
                        {
                            for (int j = 0; j < p.Count - 1; j++)
                            {
                                int pos = j + 1;
                                while (pos < p.Count - 1)
                                {
                                    if (beam.namef[pos] == "" && beam.C1[pos] == 0 && beam.C2[pos] == 0)
                                    {
                                        pos = pos + 1;
                                    }
                                    else { break; }
                                }
                                // Elevation mode clamps the bar start when it lies within a span.
                                if (padc[i - 1] >= p[j].X && padc[i - 1] <= p[pos].X)
                                {
                                    // Near the left support, the start moves to that support's far
                                    // (left) side. Near the right support, it stops at that
                                    // support's face minus the minimum distance.
                                    if (padc[i - 1] < p[j].X + Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2 + parameters.beam_min_rebar_distace_from_column) { padc[i - 1] = p[j].X - Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2 - parameters.beam_min_rebar_distace_from_column; }
                                    else if (padc[i - 1] > p[pos].X - Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2 - parameters.beam_min_rebar_distace_from_column) { padc[i - 1] = p[pos].X - Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2 - parameters.beam_min_rebar_distace_from_column; }
                                }
                                // The end is clamped the same way, mirrored: near the left support
                                // it stops just inside the span, and near the right support it
                                // moves past that support.
                                if (padc[i] >= p[j].X && padc[i] <= p[pos].X)
                                {
                                    if (padc[i] < p[j].X + Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2 + parameters.beam_min_rebar_distace_from_column) { padc[i] = p[j].X + Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2 + parameters.beam_min_rebar_distace_from_column; }
                                    else if (padc[i] > p[pos].X - Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2 - parameters.beam_min_rebar_distace_from_column) { padc[i] = p[pos].X + Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2 + parameters.beam_min_rebar_distace_from_column; }
                                }
                                j = pos - 1;
                            }

                        }
                        else
                        {
                            // Schedule mode: no clamping, only dimension chains per span.
                            for (int j = 0; j < p.Count - 1; j++)
                            {
                                int pos = j + 1;
                                while (pos < p.Count - 1)
                                {
                                    if (beam.namef[pos] == "" && beam.C1[pos] == 0 && beam.C2[pos] == 0)
                                    {
                                        pos = pos + 1;
                                    }
                                    else { break; }
                                }
                                // Both ends lie in the same span. The bar length is dimensioned,
                                // and it is tied to a support face on any side where no
                                // neighbouring endpoint lies in the span.
                                if (((padc[i - 1] >= p[j].X && padc[i - 1] <= p[pos].X) && (padc[i] >= p[j].X && padc[i] <= p[pos].X)))
                                {
                                    doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[i - 1], p[0].Y - dimensionOffset - beam.V[j]), new Vector2(padc[i], p[0].Y - dimensionOffset - beam.V[j]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    // `padc[i-2]` is the previous bar's end; 0 or a value left of
                                    // the span means no bar in between, so the dimension runs from
                                    // the support face.
                                    if (padc[i - 2] < p[j].X || padc[i - 2] == 0) { doc.AddEntity(getDrawingComponent.LineMedidatext(p[j] + new Vector2(Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2, -dimensionOffset - beam.V[j]), new Vector2(padc[i - 1], p[0].Y - dimensionOffset - beam.V[j]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height)); }
                                    // `padc[i+1]` always exists here because the last entry
                                    // follows the last pair.
                                    if (padc[i + 1] > p[pos].X || padc[i + 1] == 0) { doc.AddEntity(getDrawingComponent.LineMedidatext(p[pos] + new Vector2(-Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2, -dimensionOffset - beam.V[j]), new Vector2(padc[i], p[0].Y - dimensionOffset - beam.V[j]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height)); }
                                }
                                else
                                {
                                    if (padc[i - 1] >= p[j].X && padc[i - 1] <= p[pos].X)
                                    {
                                        // Only for the first interior bar: when the left bar ends
                                        // inside this span, the gap between the two bars is
                                        // dimensioned.
                                        if (padc[i - 2] > p[j].X && padc[i - 2] != 0 && i == 2) { doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[i - 2], p[0].Y - dimensionOffset - beam.V[j]), new Vector2(padc[i - 1], p[0].Y - dimensionOffset - beam.V[j]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height)); }
                                        doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[i - 1], p[0].Y - dimensionOffset - beam.V[j]), p[pos] + new Vector2(-Math.Max(Math.Max(beam.C1[pos], beam.wf[pos]), beam.C2[pos]) / 2, -dimensionOffset - beam.V[j]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }
                                    if (padc[i] >= p[j].X && padc[i] <= p[pos].X)
                                    {
                                        // When the next bar starts inside this span before the
                                        // support, the gap between the bars is dimensioned.
                                        if (padc[i + 1] < p[pos].X && padc[i + 1] != 0) { doc.AddEntity(getDrawingComponent.LineMedidatext(new Vector2(padc[i], p[0].Y - dimensionOffset - beam.V[j]), new Vector2(padc[i + 1], p[0].Y - dimensionOffset - beam.V[j]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height)); }
                                        doc.AddEntity(getDrawingComponent.LineMedidatext(p[j] + new Vector2(Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2, -dimensionOffset - beam.V[j]), new Vector2(padc[i], p[0].Y - dimensionOffset - beam.V[j]), -parameters.offset_dimensions, "<>", parameters.beam_text_2_height));

                                    }
                                }
                                j = pos - 1;

                            }
                        }
                        p1 = new List<Vector2>();
                        // The interior bar gets 45° hooks at both ends, each pointing inward and
                        // up by `hook_45`.
                        p1.Add(new Vector2(padc[i - 1] + parameters.hook_45, p[0].Y - OffetBeamCol + cover * 2 - beam.V[0] + parameters.hook_45 + despiece - despieceOffset + scl));
                        p1.Add(new Vector2(padc[i - 1], p[0].Y - OffetBeamCol + cover * 2 - beam.V[0] + despiece - despieceOffset + scl));
                        p1.Add(new Vector2(padc[i], p[0].Y - OffetBeamCol + cover * 2 - beam.V[0] + despiece - despieceOffset + scl));
                        p1.Add(new Vector2(padc[i] - parameters.hook_45, p[0].Y - OffetBeamCol + cover * 2 - beam.V[0] + parameters.hook_45 + despiece - despieceOffset + scl));
                        doc.AddEntity(beam_long_rebar_add(p1, 0, getDrawingComponent.layers[3]));
                        // Alternates the stagger after each interior bar; the right-end bar below
                        // uses the level left by the last toggle.
                        if (scl == 0) { scl = parameters.beam_Adicional_rebar_offset; } else { scl = 0; }
                        if (despiece != 0)
                        {
                            double d = Math.Abs(Math.Round(p1[2].X - p1[1].X, 2));
                            // Pair (i-1, i) uses label `adic[i/2]`; for example, i=2 reads
                            // `adic[1]` and i=4 reads `adic[2]`.
                            doc.AddEntity(getDrawingComponent.ShowText((p1[1] + p1[2]) / 2 - new Vector2(0, parameters.offset_beam_name), adic[i / 2] + "(L=" + d + ")", parameters.beam_text_1_height));
                        }
                    }
                    // Right-end bar: a 90° hook at the beam end, run left to the last `padc`
                    // entry, ending in a 45° hook pointing right.
                    if (padc[padc.Count - 1] != 0)
                    {
                        List<Vector2> pf = new List<Vector2>();
                        pf.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2, -OffetBeamCol + cover * 2 - beam.V[0] + parameters.hook_90 + despiece - despieceOffset + scl));
                        pf.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2, -OffetBeamCol + cover * 2 - beam.V[0] + despiece - despieceOffset + scl));
                        pf.Add(new Vector2(padc[padc.Count - 1], p[0].Y - OffetBeamCol + cover * 2 - beam.V[0] + despiece - despieceOffset + scl));
                        // The hook goes toward the beam end, so it adds `hook_45` rather than
                        // subtracting it as on the left bar.
                        pf.Add(new Vector2(padc[padc.Count - 1] + parameters.hook_45, p[0].Y - OffetBeamCol + cover * 2 - beam.V[0] + parameters.hook_45 + despiece - despieceOffset + scl));
                        doc.AddEntity(beam_long_rebar_add(pf, 0, getDrawingComponent.layers[3]));
                        if (despiece != 0)
                        {
                            doc.AddEntity(getDrawingComponent.NormalText((pf[0] + pf[1]) / 2 + new Vector2(-parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                            if (adic[adic.Count - 1] != "")
                            {
                                double d = Math.Abs(Math.Round(pf[2].X - pf[1].X, 2));
                                doc.AddEntity(getDrawingComponent.ShowText((pf[1] + pf[2]) / 2 + new Vector2(0, -parameters.offset_beam_name), adic[adic.Count - 1] + "(L=" + d + ")", parameters.beam_text_1_height));
                            }
                        }
                    }
                }
            }
            // Moves the schedule offset down once before the continuous bar, so in schedule mode
            // it sits one step below the additional bars.
            despieceOffset = despieceOffset + offSetDespiece;
            List<Vector2> p0 = new List<Vector2>();
            // The continuous bar sits one cover above the beam bottom, below the additional bars
            // at two covers. Its right end is inset 1.5 covers and its left end 1 cover.
            p0.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 1.5, -OffetBeamCol + cover - beam.V[0] + parameters.hook_90 + despiece - despieceOffset));
            p0.Add(p[p.Count - 1] + new Vector2(Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 1.5, -OffetBeamCol + cover - beam.V[0] + despiece - despieceOffset));
            p0.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover, -OffetBeamCol + cover - beam.V[0] + despiece - despieceOffset));
            p0.Add(p[0] + new Vector2(-Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover, -OffetBeamCol + cover - beam.V[0] + parameters.hook_90 + despiece - despieceOffset));
            // Layer 2 separates continuous bars from the additional bars on layer 3.
            doc.AddEntity(beam_long_rebar_add(p0, 0, getDrawingComponent.layers[2]));
            // An empty label skips the text but the bar is still drawn.
            if (barrascorridasbot != "")
            {
                double d = Math.Abs(Math.Round(p0[2].X - p0[1].X, 2));
                doc.AddEntity(getDrawingComponent.NormalText((p0[1] + p0[2]) / 2 + new Vector2(0, parameters.offset_beam_name), barrascorridasbot + "(L = " + d + ")", parameters.beam_text_1_height));
            }
            if (despiece != 0)
            {
                doc.AddEntity(getDrawingComponent.NormalText((p0[2] + p0[3]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                doc.AddEntity(getDrawingComponent.NormalText((p0[0] + p0[1]) / 2 + new Vector2(-parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));

            }
            // The second increment leaves the running offset two steps lower, ready for whatever
            // is drawn next.
            despieceOffset = despieceOffset + offSetDespiece;
        }
        /// <summary>
        /// `orientacion` picks between two mirrored hook shapes at `p1` and `p2`, with leg size
        /// `N`. `dimencion` chooses between drawing with a dimension plus schedule text, or drawing
        /// and storing a shifted copy for tie checks.
        /// </summary>
        public void CreatePercha(bool orientacion, Vector2 p1, Vector2 p2, double N, string tiesize, bool dimencion)
        {
            List<Vector2> p0 = new List<Vector2>();
            // `Diameters` and `MyName` are parallel arrays. If `tiesize` is missing, `IndexOf`
            // returns -1 and the lookup throws `IndexOutOfRangeException`.
            double tiediameter = data.rebardata.Diameters[Array.IndexOf(data.rebardata.MyName, tiesize)];
            if (orientacion == true)
            {
                // sqrt(N²/2) on both axes gives a 45° offset of length N; for example, N=2 gives
                // about 1.414 each way. `ganchoStribos` adds the hook tail.
                p0.Add(p1 + new Vector2(-Math.Sqrt(N * N / 2), -Math.Sqrt(N * N / 2)) + new Vector2(-ganchoStribos, ganchoStribos));
                p0.Add(p1 + new Vector2(-Math.Sqrt(N * N / 2), -Math.Sqrt(N * N / 2)));
                // The body runs N to the right of `p1` and `p2`, then turns up by N at `p2`.
                p0.Add(p1 + new Vector2(N, 0));
                p0.Add(p2 + new Vector2(N, 0));
                p0.Add(p2 + new Vector2(0, N));
                p0.Add(p2 + new Vector2(-Math.Sqrt(ganchoStribos * ganchoStribos * 2), N));
            }
            else
            {
                // In this orientation, sqrt(2N²) = N·√2 on each axis, a 45° offset of length 2N;
                // for example, N=1 gives about 1.414 each way.
                p0.Add(p1 + new Vector2(-Math.Sqrt(N * N * 2), Math.Sqrt(N * N * 2)) + new Vector2(ganchoStribos, ganchoStribos));
                p0.Add(p1 + new Vector2(-Math.Sqrt(N * N * 2), Math.Sqrt(N * N * 2)));
                p0.Add(p1 + new Vector2(0, -N));
                p0.Add(p2 + new Vector2(0, -N));
                p0.Add(p2 + new Vector2(N, 0));
                p0.Add(p2 + new Vector2(N, Math.Sqrt(ganchoStribos * ganchoStribos * 2)));
            }

            // Dimensioned mode draws the tie, a dimension to its turned leg and a schedule text
            // anchor.
            if (dimencion == true)
            {
                doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, p0, tiediameter));
                // Dimensions from the body level (`p1.Y` - N) up to the fourth vertex; the other
                // orientation dimensions horizontally with the offset reversed.
                if (orientacion == true) { doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p0[4].X, p1.Y - N), p0[4], parameters.dimension_offset, parameters.section_text_height)); }
                else { doc.AddEntity(getDrawingComponent.LineMedida(new Vector2(p1.X - N, p0[4].Y), p0[4], -parameters.dimension_offset, parameters.section_text_height)); }
                // `despiecetextpoints` and `despieceobj` grow together, one entry per tie, so they
                // stay index-aligned.
                despiecetextpoints.Add(new Vector2((p0[1].X + p0[4].X) / 2, p0[1].Y + parameters.text_offset)); despieceobj.Add(0);
            } 
            else
            {
                // Undimensioned mode draws the tie, then keeps a copy for checking.
                LwPolyline poly = getDrawingComponent.CreatePolyTie(mirror, p0, tiediameter);
                doc.AddEntity(poly);
                // The clone's vertices are moved by `column_elevation_pos`, making them relative
                // to the column elevation's origin before `ties_check` and storage.
                LwPolyline poly_clone = poly.Clone() as LwPolyline;
                for (int i = 0; i < poly_clone.Vertexes.Count; i++)
                {
                    poly_clone.Vertexes[i].Position = poly_clone.Vertexes[i].Position - column_elevation_pos;
                }
                // `ties_check` receives the shifted clone; the same clone is then added to
                // `elevation_sections`.
                ties_check(poly_clone, tiesize);
                elevation_sections.Add(poly_clone);
            }
            
        }
    }
}

/*
 * Draws one continuous beam as an elevation into the shared netDxf document `doc` and adds its
 * concrete and tie quantities to the running totals. `DrawBean` walks the support points `p` one
 * span at a time. For each point it draws the support, wall and ghost-wall outlines, the grid
 * marks, the dimensions, the longitudinal and tie layout, and each distinct cross-section detail,
 * once per section. The instance lists `p1torsion`, `p2torsion`, `barrastorsion` and
 * `ties_sections`, and the totals in `volumetria_completa`, persist between calls. This beam's own
 * quantities are collected in `volumetria_vigacompleta`, which is appended to `volumetrias_vigas`
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using netDxf.Header;
using netDxf.Objects;
using ETABSv17;
using TalmeVel;
using Font = System.Drawing.Font;

namespace TalmeVel
{
    partial class CreateDrawing
    {
        public void DrawBean(List<Vector2> p, double OffetBeamCol, beamelevation beam, double cover)
        {
            // Cleared here so tie ids from an earlier beam are not counted against this one. It is
            // cleared again before each new section detail.
            ties_sections = new List<string>();
            Volumetria volumetria_vigacompleta = new Volumetria();
            // These widths are first computed for point 0 and drive the left-end drawing. Inside
            // the loop they are recomputed for point `i`, and the `_2` copies for each
            // intermediate point `j`. In each pair, the wall width is the larger of the real (`C`)
            // and ghost (`murof`) element on that side, and the column width also takes `wf` into
            // account. Side 1 elements are drawn above the beam band, and side 2 elements are
            // drawn below it.
            double muro1 = Math.Max(beam.C1[0], beam.murof1[0]), muro2 = Math.Max(beam.C2[0], beam.murof2[0]),
            colum1 = Math.Max(Math.Max(beam.C1[0], beam.murof1[0]), beam.wf[0]), colum2 = Math.Max(Math.Max(beam.C2[0], beam.murof2[0]), beam.wf[0]),
            muroc = Math.Max(Math.Max(beam.C1[0], beam.murof1[0]), Math.Max(Math.Max(beam.C2[0], beam.murof2[0]), beam.wf[0])),

            muro1_2 = Math.Max(beam.C1[0], beam.murof1[0]), muro2_2 = Math.Max(beam.C2[0], beam.murof2[0]),
            colum1_2 = Math.Max(Math.Max(beam.C1[0], beam.murof1[0]), beam.wf[0]), colum2_2 = Math.Max(Math.Max(beam.C2[0], beam.murof2[0]), beam.wf[0]),
            muroC_2 = Math.Max(Math.Max(beam.C1[0], beam.murof1[0]), Math.Max(Math.Max(beam.C2[0], beam.murof2[0]), beam.wf[0]));
            // A point-0 beam taller than `beam_maximun_height_without` opens the first torsion
            // segment, starting at the left face inset by `cover`. It is closed later by a
            // matching entry in `p2torsion`.
            if (beam.V[0] > parameters.beam_maximun_height_without) p1torsion.Add(new Vector2(p[0].X - beam.C2[0] / 2 + cover, p[0].Y - OffetBeamCol - cover));
            // The beam occupies the band from `p.Y - OffetBeamCol` down to `p.Y - OffetBeamCol -
            // V`. This left end line spans that band. When side 2 has a column or ghost wall, it
            // extends one more `OffetBeamCol` so it reaches the bottom of the lower support band.
            doc.AddEntity(getDrawingComponent.CreateLine(p[0] + new Vector2(-colum2 / 2, -OffetBeamCol), p[0] + new Vector2(-colum2 / 2, -OffetBeamCol - (beam.V[0] + ((beam.murof2[0] + beam.C2[0]) != 0 ? OffetBeamCol : 0))), getDrawingComponent.layers[17]));
            doc.AddEntity(getDrawingComponent.CreateLine(p[0] + new Vector2(-colum1 / 2, -OffetBeamCol), p[0] + new Vector2(-colum2 / 2, -OffetBeamCol), getDrawingComponent.layers[17]));


            // `maxtorsion` is the number of bars per vertical face, counting both corners.
            // `cuadrotorsion` and `cols` are the row and column where the next section detail is
            // placed.
            int maxtorsion = 3, cuadrotorsion = 0, cols = 0;
            // `Vector2.Zero` serves as the "no open wall run" marker for the top (`izq`) and
            // bottom (`drch`) wall edges. A run that really starts at the origin is
            // indistinguishable from no run.
            Vector2 izqtorsion = Vector2.Zero, drchtorsion = Vector2.Zero;
            List<string> sectionstorsion = new List<string>();
            List<Vector2> seccionesporladoV = new List<Vector2>();
            // An axis mark is drawn only when at least one of the two axis labels is non-empty.
            if (beam.ejex[0] != "" || beam.ejey[0] != "") doc.AddEntity(getDrawingComponent.CreateGrid(new Vector2(p[0].X, p[0].Y + parameters.beam_grid_offset_beam), parameters.beam_grid_length_beam, 0, beam.ejex[0], beam.ejey[0], parameters.beam_text_1_height));
            // A code of -1 at point 0 opens the top wall run at the right face of the side-1
            // element. A short tick down to the beam is drawn only if that element has width.
            if (beam.muro1[0] == -1)
            {
                izqtorsion = p[0] + new Vector2(muro1, 0) / 2;
                if(muro1!=0)doc.AddEntity(getDrawingComponent.CreateLine(izqtorsion + new Vector2(0, -OffetBeamCol), izqtorsion, getDrawingComponent.layers[17]));
            }
            if (beam.muro2[0] == -1)
            {
                // The bottom run lies on the lower edge of the side-2 band, `2*OffetBeamCol + V`
                // below the point.
                drchtorsion = p[0] + new Vector2(0, -OffetBeamCol * 2 - beam.V[0]) + new Vector2(muro2, 0) / 2;
                if(muro2!=0)doc.AddEntity(getDrawingComponent.CreateLine(drchtorsion + new Vector2(0, OffetBeamCol), drchtorsion, getDrawingComponent.layers[17]));
            }
            // A ghost wall is drawn only where no real column sits on that side. It gets two
            // verticals between the point's level and the beam top, an edge across, and its label.
            if (beam.murof1[0] != 0 && beam.C1[0] == 0)
            {
                doc.AddEntity(getDrawingComponent.CreateLine(p[0] + new Vector2(-beam.murof1[0] / 2, -OffetBeamCol), p[0] + new Vector2(-beam.murof1[0] / 2, 0), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.CreateEdges(p[0] + new Vector2(-beam.murof1[0] / 2, 0), p[0] + new Vector2(beam.murof1[0] / 2, 0), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.CreateLine(p[0] + new Vector2(beam.murof1[0] / 2, 0), p[0] + new Vector2(beam.murof1[0] / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.ShowText(p[0] + new Vector2(0, -parameters.beam_text_1_height * 2), beam.pierf1[0], parameters.beam_text_1_height));
            }
            // This mirrors the ghost-wall block for side 2, drawn below the beam between its
            // underside and the lower band edge. The label is placed two text heights up from that
            // lower edge.
            if (beam.murof2[0] != 0 && beam.C2[0] == 0)
            {
                doc.AddEntity(getDrawingComponent.CreateLine(p[0] + new Vector2(-beam.murof2[0] / 2, -OffetBeamCol * 2 - beam.V[0]), p[0] + new Vector2(-beam.murof2[0] / 2, -OffetBeamCol - beam.V[0]), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.CreateEdges(p[0] + new Vector2(-beam.murof2[0] / 2, -OffetBeamCol * 2 - beam.V[0]), p[0] + new Vector2(beam.murof2[0] / 2, -OffetBeamCol * 2 - beam.V[0]), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.CreateLine(p[0] + new Vector2(beam.murof2[0] / 2, -OffetBeamCol - beam.V[0]), p[0] + new Vector2(beam.murof2[0] / 2, -OffetBeamCol * 2 - beam.V[0]), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.ShowText(p[0] + new Vector2(0, parameters.beam_text_1_height * 2 - OffetBeamCol * 2 - beam.V[0]), beam.pierf2[0], parameters.beam_text_1_height));
            }
            // Each pass handles one span, from support `i` to the next support `j`. At the end, `i
            // = j - 1` makes the loop's `i++` resume at `j`.
            for (int i = 0; i < p.Count; i++)//i-esimo : número de barra actual
            {
                int j = i + 1;//Último : Número de barra +1
                muro1 = Math.Max(beam.C1[i], beam.murof1[i]); muro2 = Math.Max(beam.C2[i], beam.murof2[i]);
                colum1 = Math.Max(muro1, beam.wf[i]); colum2 = Math.Max(muro2, beam.wf[i]);
				muroc = Math.Max(muro1, Math.Max(muro2, beam.wf[i]));
                // This only visits points strictly before the last one. The last point's walls,
                // ghost walls and grid are drawn after the loop.
                while (j < p.Count - 1)
                {
                    //muros
                    muro1_2 = Math.Max(beam.C1[j], beam.murof1[j]); muro2_2 = Math.Max(beam.C2[j], beam.murof2[j]);
                    colum1_2 = Math.Max(muro1_2, beam.wf[j]); colum2_2 = Math.Max(muro2_2, beam.wf[j]);
					muroC_2 = Math.Max(muro1_2, Math.Max(muro2_2, beam.wf[j]));

                    if (beam.ejex[j] != "" || beam.ejey[j] != "") doc.AddEntity(getDrawingComponent.CreateGrid(new Vector2(p[j].X, p[j].Y + parameters.beam_grid_offset_beam), parameters.beam_grid_length_beam, 0, beam.ejex[j], beam.ejey[j], parameters.beam_text_1_height));
                    // For wall codes, an open run is closed at this point's left face, labelled at
                    // the mid-span with `pier1[j-1]`, and reopened at the right face. Code -1 then
                    // clears the run, so -1 alternately starts and ends a wall. Code -2 keeps it
                    // running into the next span.
                    if (beam.muro1[j] == -1 || beam.muro1[j] == -2)
                    {
                        if (izqtorsion == Vector2.Zero)
                        {
                            izqtorsion = p[j] + new Vector2(muro1_2, 0) / 2;
                            // The tick is drawn only when the point has neither a column nor a
                            // ghost wall on side 1. Those elements already draw their own
                            // verticals.
                            if (beam.C1[j] + beam.murof1[j] == 0) doc.AddEntity(getDrawingComponent.CreateLine(izqtorsion + new Vector2(0, -OffetBeamCol), izqtorsion, getDrawingComponent.layers[17]));
                        }
                        else
                        {
                            doc.AddEntity(getDrawingComponent.CreateEdges(izqtorsion, p[j] - new Vector2(muro1_2, 0) / 2, getDrawingComponent.layers[17]));
                            doc.AddEntity(getDrawingComponent.ShowText((p[j - 1] + p[j]) / 2 + new Vector2(0, -parameters.beam_text_1_height * 2), beam.pier1[j - 1], parameters.beam_text_1_height));
                            izqtorsion = p[j] + new Vector2(muro1_2, 0) / 2;
                            if (beam.C1[j] + beam.murof1[j] == 0) doc.AddEntity(getDrawingComponent.CreateLine(izqtorsion + new Vector2(0, -OffetBeamCol), izqtorsion, getDrawingComponent.layers[17]));
                            if (beam.muro1[j] == -1) izqtorsion = Vector2.Zero;
                        }
                    }
                    // Same run logic for the bottom edge, using `pier2` labels, with the run's
                    // height taken from the local `V`. For example, with `V[j]` = 0.5 and
                    // `OffetBeamCol` = 0.2, the run sits 0.9 below `p[j]`.
                    if (beam.muro2[j] == -1 || beam.muro2[j] == -2)
                    {
                        if (drchtorsion == Vector2.Zero)
                        {
                            drchtorsion = p[j] + new Vector2(0, -OffetBeamCol * 2 - beam.V[j]) + new Vector2(muro2_2, 0) / 2;
                            if (beam.C2[j] + beam.murof2[j] == 0) doc.AddEntity(getDrawingComponent.CreateLine(drchtorsion + new Vector2(0, OffetBeamCol), drchtorsion, getDrawingComponent.layers[17]));
                        }
                        else
                        {
                            doc.AddEntity(getDrawingComponent.CreateEdges(drchtorsion, p[j] + new Vector2(0, -OffetBeamCol * 2 - beam.V[j]) - new Vector2(muro2_2, 0) / 2, getDrawingComponent.layers[17]));
                            doc.AddEntity(getDrawingComponent.ShowText((p[j - 1] + new Vector2(0, -OffetBeamCol * 2 - beam.V[j - 1]) + p[j] + new Vector2(0, -OffetBeamCol * 2 - beam.V[j])) / 2 + new Vector2(0, parameters.beam_text_1_height * 2), beam.pier2[j - 1], parameters.beam_text_1_height));
                            drchtorsion = p[j] + new Vector2(0, -OffetBeamCol * 2 - beam.V[j]) + new Vector2(muro2_2, 0) / 2;
                            if (beam.C2[j] + beam.murof2[j] == 0) doc.AddEntity(getDrawingComponent.CreateLine(drchtorsion + new Vector2(0, OffetBeamCol), drchtorsion, getDrawingComponent.layers[17]));
                            if (beam.muro2[j] == -1) drchtorsion = Vector2.Zero;
                        }
                    }
                    //muro fantasma izq
                    if (beam.murof1[j] != 0 && beam.C1[j] == 0)
                    {
                        doc.AddEntity(getDrawingComponent.CreateLine(p[j] + new Vector2(-beam.murof1[j] / 2, -OffetBeamCol), p[j] + new Vector2(-beam.murof1[j] / 2, 0), getDrawingComponent.layers[17]));
                        doc.AddEntity(getDrawingComponent.CreateEdges(p[j] + new Vector2(-beam.murof1[j] / 2, 0), p[j] + new Vector2(beam.murof1[j] / 2, 0), getDrawingComponent.layers[17]));
                        doc.AddEntity(getDrawingComponent.CreateLine(p[j] + new Vector2(beam.murof1[j] / 2, 0), p[j] + new Vector2(beam.murof1[j] / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                        doc.AddEntity(getDrawingComponent.ShowText(p[j] + new Vector2(0, -parameters.beam_text_1_height * 2), beam.pierf1[j], parameters.beam_text_1_height));
                    }
                    if (beam.murof2[j] != 0 && beam.C2[j] == 0)
                    {
                        doc.AddEntity(getDrawingComponent.CreateLine(p[j] + new Vector2(-beam.murof2[j] / 2, -OffetBeamCol * 2 - beam.V[j]), p[j] + new Vector2(-beam.murof2[j] / 2, -OffetBeamCol - beam.V[j]), getDrawingComponent.layers[17]));
                        doc.AddEntity(getDrawingComponent.CreateEdges(p[j] + new Vector2(-beam.murof2[j] / 2, -OffetBeamCol * 2 - beam.V[j]), p[j] + new Vector2(beam.murof2[j] / 2, -OffetBeamCol * 2 - beam.V[j]), getDrawingComponent.layers[17]));
                        doc.AddEntity(getDrawingComponent.CreateLine(p[j] + new Vector2(beam.murof2[j] / 2, -OffetBeamCol - beam.V[j]), p[j] + new Vector2(beam.murof2[j] / 2, -OffetBeamCol * 2 - beam.V[j]), getDrawingComponent.layers[17]));
                        doc.AddEntity(getDrawingComponent.ShowText(p[j] + new Vector2(0, parameters.beam_text_1_height * 2 - OffetBeamCol * 2 - beam.V[j]), beam.pierf2[j], parameters.beam_text_1_height));
                    }
                    //Continua viga sin colu
                    if (beam.namef[j] == "" && beam.C1[j] == 0 && beam.C2[j] == 0)
                    {
                       j++;
                    }
                    else break;
                }
                if (beam.namef[i] != "")//Existe columna en la posicion actual
                {
                    // Column centred horizontally on the point and hung `hf/2` below the beam top.
                    // It is drawn red with its name `namef[i]`.
                    doc.AddEntity(getDrawingComponent.CreateFillBox(new Vector2(p[i].X, p[i].Y - OffetBeamCol - beam.hf[i] / 2), beam.wf[i], beam.hf[i], AciColor.Default, AciColor.Red, beam.namef[i], 0, getDrawingComponent.layers[1]));
                }
                // A real side-1 column is drawn as a top edge, with two verticals down to the beam
                // top.
                if (beam.C1[i] != 0)
                {
                    doc.AddEntity(getDrawingComponent.CreateEdges(p[i] + new Vector2(-beam.C1[i] / 2, 0), p[i] + new Vector2(beam.C1[i] / 2, 0), getDrawingComponent.layers[17]));
                    doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(-beam.C1[i] / 2, 0), p[i] + new Vector2(-beam.C1[i] / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                    doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(beam.C1[i] / 2, 0), p[i] + new Vector2(beam.C1[i] / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                }
                else
                {
                    // With no top column at either end of the beam, a short horizontal on the
                    // beam-top line bridges from the column outline to the ghost-wall width.
                    if (i == 0)
                    {
                        doc.AddEntity(getDrawingComponent.CreateLine(p[0] + new Vector2(-colum2 / 2, -OffetBeamCol), p[i] + new Vector2(-beam.murof1[i] / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                    }
                    if (i == p.Count - 1)
                    {
                        doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(colum2 / 2, -OffetBeamCol), p[i] + new Vector2(beam.murof1[i] / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                    }
                }
                // Clamping `i - 1` to 0 keeps the first point reading `V[0]`. The bottom band is
                // placed under the span to the left. The right-face vertical then runs from that
                // band down to the underside of the span starting here.
                if (beam.C2[i] != 0)
                {
                    doc.AddEntity(getDrawingComponent.CreateEdges(p[i] + new Vector2(beam.C2[i] / 2, -OffetBeamCol - (beam.V[Math.Max(i - 1, 0)] + OffetBeamCol)), p[i] + new Vector2(-beam.C2[i] / 2, -OffetBeamCol - (beam.V[Math.Max(i - 1, 0)] + OffetBeamCol)), getDrawingComponent.layers[17]));
                    doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(beam.C2[i] / 2, -OffetBeamCol - (beam.V[Math.Max(i - 1, 0)] + OffetBeamCol)), p[i] + new Vector2(beam.C2[i] / 2, -OffetBeamCol - (beam.V[i])), getDrawingComponent.layers[17]));
                }
                else
                {
                    if(i==p.Count-1)
                    {
                        doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(colum1 / 2, -OffetBeamCol), p[i] + new Vector2(beam.murof2[i] / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                        // With no side-2 column, this vertical marks the change in beam depth
                        // between the left span (`V[i-1]`) and the right span (`V[i]`) at the
                        // support face. When both depths are equal, it has zero length.
                        doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(Math.Max(beam.C1[i],Math.Max(beam.murof1[i],Math.Max(beam.murof2[i],beam.wf[i]))) / 2, -OffetBeamCol - beam.V[Math.Max(i - 1, 0)]), p[i] + new Vector2(Math.Max(beam.C1[i], Math.Max(beam.murof1[i], Math.Max(beam.murof2[i], beam.wf[i]))) / 2, -OffetBeamCol - (beam.V[i])), getDrawingComponent.layers[17]));
                    }
                    else
                    {
                        doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(Math.Max(beam.C1[i],Math.Max(beam.murof2[i],beam.wf[i])) / 2, -OffetBeamCol - beam.V[Math.Max(i - 1, 0)]), p[i] + new Vector2(Math.Max(beam.C1[i], Math.Max(beam.murof2[i], beam.wf[i])) / 2, -OffetBeamCol - (beam.V[i])), getDrawingComponent.layers[17]));
                    }
                }
                //dimensiones
                if (j < p.Count)
                {
                    // This dimension shows the first tie offset, `first_tie_beam`, measured from
                    // the left support face along the beam bottom. It is drawn at real supports
                    // and always at the first point.
                    if (Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) != 0 || i == 0)
                    {
						doc.AddEntity(getDrawingComponent.LineMedida(p[i]+new Vector2(Math.Max(Math.Max(beam.C1[i],beam.wf[i]),Math.Max(Math.Max(beam.murof1[i],beam.murof2[i]),beam.C2[i]))/2,-OffetBeamCol - (beam.V[i])),
                           p[i] + new Vector2(Math.Max(Math.Max(beam.C1[i], beam.wf[i]), Math.Max(Math.Max(beam.murof1[i], beam.murof2[i]), beam.C2[i])) / 2 + parameters.first_tie_beam, -OffetBeamCol - (beam.V[i])), -parameters.offset_beam_name, parameters.beam_text_2_height)); 
                    }
                    //VIGA
                    //BARRAS LONGITUDINALES
                    var id = Array.IndexOf(data.frame_Data.MyName, (beam.unique[i]));
                    var index = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[id]);
                    var ind = data.Beam_Rebar.FrameName.FindIndex(n => n == beam.unique[i]);
                    // Global concrete totals are keyed by section property name, so spans sharing
                    // a section add to one entry. This beam's list gets one entry per span, keyed
                    // by the frame's unique name.
                    if (!volumetria_completa.id_concrete.Contains(data.frame_Data.PropName[id]))
                    {
                        volumetria_completa.id_concrete.Add(data.frame_Data.PropName[id]);
                        Volumetria_concreto auxconcrete = new Volumetria_concreto();
                        auxconcrete.height = data.frame_Section.t3[index];
                        auxconcrete.width = data.frame_Section.t2[index];
                        auxconcrete.name = data.frame_Data.PropName[id];
                        // The length is the clear distance between the two support stations minus
                        // both rigid end offsets, rounded to 3 decimals. For example, with `P` at
                        // 0 and 6 and offsets of 0.2 each, the length is 5.6. With `t3` = 0.5 and
                        // `t2` = 0.3, the volume is 0.84.
                        auxconcrete.lenght = Math.Round(beam.P[j] - beam.P[i] - data.frame_Data.lenghtoffsetI[id] - data.frame_Data.lenghtoffsetJ[id],3);
                        auxconcrete.vol = auxconcrete.height * auxconcrete.width * auxconcrete.lenght;
                        auxconcrete.peso = auxconcrete.vol * parameters.pesoacero;
                        volumetria_completa.concrete.Add(auxconcrete.Clone() as Volumetria_concreto);
                        volumetria_vigacompleta.id_concrete.Add(beam.unique[i]);
                        volumetria_vigacompleta.concrete.Add(auxconcrete.Clone() as Volumetria_concreto);
                    }
                    else
                    {
                        // For an existing section, the length is accumulated first, then volume
                        // and weight are recomputed from the new total rather than added. This
                        // keeps them consistent with height × width × length.
                        int concretoIndex = volumetria_completa.id_concrete.IndexOf(data.frame_Data.PropName[id]);
                        volumetria_completa.concrete[concretoIndex].lenght = volumetria_completa.concrete[concretoIndex].lenght + Math.Round(beam.P[j] - beam.P[i] - data.frame_Data.lenghtoffsetI[id] - data.frame_Data.lenghtoffsetJ[id],3);
                        volumetria_completa.concrete[concretoIndex].vol = volumetria_completa.concrete[concretoIndex].height * volumetria_completa.concrete[concretoIndex].width * volumetria_completa.concrete[concretoIndex].lenght;
                        volumetria_completa.concrete[concretoIndex].peso = volumetria_completa.concrete[concretoIndex].vol * parameters.pesoacero;
                        volumetria_vigacompleta.id_concrete.Add(beam.unique[i]);
                        // The clone carries the section's height and width. Its length, volume and
                        // weight are then reset to this span alone, so the per-beam list is not
                        // inflated by the global total.
                        volumetria_vigacompleta.concrete.Add(volumetria_completa.concrete[concretoIndex].Clone() as Volumetria_concreto);
                        volumetria_vigacompleta.concrete.Last().lenght = Math.Round(beam.P[j] - beam.P[i] - data.frame_Data.lenghtoffsetI[id] - data.frame_Data.lenghtoffsetJ[id], 3);
                        volumetria_vigacompleta.concrete.Last().vol = volumetria_vigacompleta.concrete.Last().height * volumetria_vigacompleta.concrete.Last().width * volumetria_vigacompleta.concrete.Last().lenght;
                        volumetria_vigacompleta.concrete.Last().peso = volumetria_vigacompleta.concrete.Last().vol * parameters.pesoacero;
                    }
                    { //Barras longitudinales
                        // Each end zone reaches twice the beam depth plus the first tie offset.
                        // For example, with `V` = 0.5 and `first_tie_beam` = 0.05, each zone is
                        // 1.05.
                        Long0T = 2 * beam.V[i] + parameters.first_tie_beam;
                        Long0B = 2 * beam.V[i] + parameters.first_tie_beam;
                        // The central zone is the span left after both end zones and half of each
                        // support's width. For example, a 6.0 span with both zones at 1.05 and
                        // supports 0.4 wide gives 6.0 − 2.1 − 0.2 − 0.2 = 3.5.
                        Long1 = beam.P[j] - beam.P[i] - Long0T - Long0B - Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2 - Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2;
                        //Estribos
                        double ramae = Math.Min((beam.V[i] - data.frame_Section.Mcoverbot[index]) / 4, Math.Min(8 * (parameters.barradiam).Max(), Math.Min(24 * parameters.tiebeamdiam, parameters.max_spacing_ties))),
                            ramac = Math.Min((beam.V[i] - data.frame_Section.Mcoverbot[index]) / 2, parameters.max_spacing_ties), ramapoyo = ramae;
                        // The end-zone spacing `ramae` is the smallest of these limits: a quarter
                        // of the effective depth, 8 times the largest bar diameter, 24 tie
                        // diameters, and the maximum spacing. The centre spacing `ramac` uses half
                        // the depth instead. For example, `V` = 0.5 and bottom cover 0.05 give
                        // 0.1125 and 0.225. The far-end zone starts from the end-zone value.
                        if (ind != -1)
                            for (int k = 0; k < data.Beam_Rebar.location[ind].listData.Count; k++)
                            {
                                // Each rebar station falls into the first end zone, the central
                                // zone or the far end zone by its location. The zone's spacing can
                                // only shrink.
                                if (data.Beam_Rebar.location[ind].listData[k] <= Long0B)
                                    ramae = Math.Min(ramae, 2 * parameters.tiebeamarea / data.Beam_Rebar.Acerocortante[ind].listData[k]);
                                else if (data.Beam_Rebar.location[ind].listData[k] <= Long0B + Long1)
                                    ramac = Math.Min(ramac, 2 * parameters.tiebeamarea / data.Beam_Rebar.Acerocortante[ind].listData[k]);
                                else
                                {
                                    ramapoyo = Math.Min(ramapoyo, 2 * parameters.tiebeamarea / data.Beam_Rebar.Acerocortante[ind].listData[k]);
                                }
                            }
                        // The three spacings are passed through `redondearabajo` with 2 before
                        // they are drawn and counted.
                        ramae = getDrawingComponent.redondearabajo(ramae, 2);
                        ramac = getDrawingComponent.redondearabajo(ramac, 2);
                        ramapoyo = getDrawingComponent.redondearabajo(ramapoyo, 2);
                        // The tie layout runs from the left support face, `cover` below the beam
                        // top, to the right support face, `cover` above the bottom. The values
                        // `TripleLine` returns are summed and truncated to an integer to give this
                        // span's tie count.
                        var cortebarra = TripleLine(p[i] + new Vector2(Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2, -OffetBeamCol - (cover)), p[j] + new Vector2(-Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) / 2, -OffetBeamCol + (cover) - (beam.V[i])), ramae, ramac, ramapoyo, parameters.first_tie_beam, (cover), parameters.beam_View_tie_quantity, parameters.beam_View_tie_space, parameters.beam_dimencion_leangth, false);
                        int cantidadestribos = (int)cortebarra.Sum();
                        // The top line runs between the wider of column, frame and ghost wall on
                        // side 1 at each support. The bottom line does the same with the side-2
                        // elements at depth `V[i]`.
                        doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.murof1[i]) / 2, -OffetBeamCol), p[j] + new Vector2(-Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.murof1[j]) / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                        doc.AddEntity(getDrawingComponent.CreateLine(p[i] + new Vector2(Math.Max(Math.Max(beam.C2[i], beam.wf[i]), beam.murof2[i]) / 2, -OffetBeamCol - beam.V[i]), p[j] + new Vector2(-Math.Max(Math.Max(beam.C2[j], beam.wf[j]), beam.murof2[j]) / 2, -OffetBeamCol - beam.V[i]), getDrawingComponent.layers[17]));
                        string vigid = beam.label[i];
                        // The span label reads as the beam label followed by width x depth,
                        // centred under the span, for example "V1(0.3x0.5)".
                        doc.AddEntity(getDrawingComponent.ShowText((p[i] + p[j]) / 2 + new Vector2(0, -beam.V[i] - OffetBeamCol - parameters.offset_beam_name), vigid + "(" + data.frame_Section.t2[index] + "x" + beam.V[i] + ")", parameters.beam_text_1_height));
                        double verticaltorsion = -OffetBeamCol -  parameters.beam_offset_section - beam.V[i] * i;
                        //INI TORSION
                        maxtorsion = 3;
                        // The largest longitudinal torsion steel is shared out by one vertical
                        // face's part of the perimeter, `V / (2V + 2b)`, and divided by one bar's
                        // area. The result passes through `redondeararriba` with 0 and gets 2
                        // added for the corners. For example, 0.0006 × 0.6 / 1.8 = 0.0002, divided
                        // by 0.0001 gives 2, so 4 bars per face. The count never drops below 3.
                        if (ind != -1) maxtorsion=(int)Math.Max(maxtorsion, getDrawingComponent.redondeararriba(data.Beam_Rebar.Acerolongtorsion[ind].listData.Max() * beam.V[i] / (beam.V[i] * 2 + data.frame_Section.t2[index] * 2) / parameters.torcionarearebar, 0) + 2);
                        // The key "widthXdepthXbars" identifies a section detail. An existing key
                        // means this cross-section was already drawn for this beam.
                        int secindex = sectionstorsion.IndexOf(data.frame_Section.t2[index] + "X" + beam.V[i] + "X" + maxtorsion);
                        if (i == 0)
                        {
                            barrastorsion.Add(maxtorsion);
                        }
                        else
                        {
                            // A new torsion segment is needed only when depth or bar count
                            // changes. Any open segment is closed at this point at the previous
                            // span's bottom. A new one is opened only if this span is deep enough.
                            // `barrastorsion` gets an entry only when a segment opens (or at `i ==
                            // 0`), so `Last()` compares against the newest segment.
                            if (beam.V[i - 1] != beam.V[i] || barrastorsion.Last() != maxtorsion)
                            {
                                if (p1torsion.Count > p2torsion.Count) p2torsion.Add(new Vector2(p[i].X, p[i].Y - OffetBeamCol + cover - beam.V[i - 1]));
                                if (beam.V[i] > parameters.beam_maximun_height_without)
                                {
                                    p1torsion.Add(new Vector2(p[i].X, p[i].Y - OffetBeamCol - cover));
                                    barrastorsion.Add(maxtorsion);
                                }
                            }
                        }
                        if (secindex == -1)
                        {
                            ties_sections = new List<string>();
                            // The detail is placed right of the last point. Each row steps down by
                            // `beam_offset_section` plus the depth, and each column steps right by
                            // one offset plus the width. For example, `cols` = 0 and row 0 place
                            // it `C1/2 + beam_offset_section` right of the last point and
                            // `OffetBeamCol` below it.
                            Vector2 despiececentral = p[p.Count - 1] + new Vector2(beam.C1[p.Count - 1] / 2 + parameters.beam_offset_section * (cols + 1) + data.frame_Section.t2[index] * cols, -OffetBeamCol - parameters.beam_offset_section * cuadrotorsion - beam.V[i] * cuadrotorsion);
                            // Once a detail exists, spacing uses the previous detail's size
                            // instead. Its Y is stored negative, so adding `Y × row` moves down.
                            // For example, width 0.3 with `cols` = 1 shifts the detail right by a
                            // further 0.6.
                            if (seccionesporladoV.Count > 0) despiececentral = p[p.Count - 1] + new Vector2(beam.C1[p.Count - 1] / 2 + parameters.beam_offset_section * (cols + 1) + seccionesporladoV[seccionesporladoV.Count - 1].X * cols * 2, -OffetBeamCol - parameters.beam_offset_section * cuadrotorsion + seccionesporladoV[seccionesporladoV.Count - 1].Y * cuadrotorsion);

                            // These are the corner bar centres inset by the covers: `p1` top-left,
                            // `p2` top-right, `p3` bottom-right and `p4` bottom-left. `p1` to `p4`
                            // is the vertical face used to space torsion bars.
                            Vector2 p1 = new Vector2(despiececentral.X + data.frame_Section.Mcovertop[index], despiececentral.Y - data.frame_Section.Mcovertop[index]),
                                p2 = new Vector2(despiececentral.X + data.frame_Section.t2[index] - data.frame_Section.Mcovertop[index], despiececentral.Y - data.frame_Section.Mcovertop[index]),
                                p3 = new Vector2(despiececentral.X + data.frame_Section.t2[index] - data.frame_Section.Mcoverbot[index], despiececentral.Y - beam.V[i] + data.frame_Section.Mcovertop[index]),
                                p4 = new Vector2(despiececentral.X + data.frame_Section.Mcovertop[index], despiececentral.Y - beam.V[i] + data.frame_Section.Mcoverbot[index]);
                            doc.AddEntity(getDrawingComponent.CreatePolyConcrete(despiececentral, despiececentral + new Vector2(data.frame_Section.t2[index], -beam.V[i]), getDrawingComponent.layers[1]));
                            doc.AddEntity(getDrawingComponent.LineMedida(despiececentral, despiececentral + new Vector2(data.frame_Section.t2[index], 0), parameters.dimension_offset, parameters.beam_text_2_height));
                            doc.AddEntity(getDrawingComponent.LineMedida(despiececentral, despiececentral + new Vector2(0, -(beam.V[i])), parameters.dimension_offset, parameters.beam_text_2_height));

                            // Only `maxtorsion - 2` intermediate bars go on each vertical face,
                            // because the corners are drawn separately. For example, `maxtorsion`
                            // = 4 over a face of 0.5 places bars 0.1667 and 0.3333 above the
                            // bottom corner, on both faces.
                            if (beam.V[i] > parameters.beam_maximun_height_without)
                            {
                                double spacingvertical = Vector2.Distance(p1, p4);
                                for (int j2 = 1; j2 < maxtorsion - 1; j2++)
                                {
                                    Vector2 torsionPoint = new Vector2(p4.X, p4.Y + j2 * spacingvertical / (maxtorsion - 1));
                                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, torsionPoint, parameters.tocionDiamRebar, parameters.torcionNameRebar, getDrawingComponent.layers[18]));
                                    torsionPoint = new Vector2(p3.X, p3.Y + j2 * spacingvertical / (maxtorsion - 1));
                                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, torsionPoint, parameters.tocionDiamRebar, parameters.torcionNameRebar, getDrawingComponent.layers[18]));
                                }
                            }

                            // Wide sections get a middle bar at mid-width, top and bottom, joined
                            // by a `CreatePercha` hook. The second `CreatePercha` call draws a
                            // copy two piece-widths plus twice the gap to the right.
                            if (data.frame_Section.t2[index] >= parameters.beam_maximun_width_without_hook)
                            {
                                double horizontalrefuerzo = data.frame_Section.t2[index] / 2;
                                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, new Vector2(despiececentral.X + horizontalrefuerzo, despiececentral.Y - data.frame_Section.Mcovertop[index]), (parameters.barradiam).Max(), "Rebar"));
                                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, new Vector2(despiececentral.X + horizontalrefuerzo, despiececentral.Y - beam.V[i] + data.frame_Section.Mcovertop[index]), (parameters.barradiam).Max(), "Rebar"));
                                CreatePercha(true,
                                    new Vector2(despiececentral.X + horizontalrefuerzo, despiececentral.Y - beam.V[i] + data.frame_Section.Mcovertop[index]),
                                    new Vector2(despiececentral.X + horizontalrefuerzo, despiececentral.Y - data.frame_Section.Mcovertop[index]),
                                    (parameters.barradiam).Max() + parameters.tiebeamdiam/2, parameters.tiebeamname, false);
                                CreatePercha(true,
                                    new Vector2(despiececentral.X + horizontalrefuerzo + parameters.Space_Between_Ties_Pices * 2 + data.frame_Section.t2[index] * 2, despiececentral.Y - beam.V[i] + data.frame_Section.Mcovertop[index]),
                                    new Vector2(despiececentral.X + horizontalrefuerzo + parameters.Space_Between_Ties_Pices * 2 + data.frame_Section.t2[index] * 2, despiececentral.Y - data.frame_Section.Mcovertop[index]),
                                    (parameters.barradiam).Max() + parameters.tiebeamdiam / 2, parameters.tiebeamdiam, parameters.beam_text_2_height);
                            }
                            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, p1, (parameters.barradiam).Max(), "Rebar"));
                            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, p2, (parameters.barradiam).Max(), "Rebar"));
                            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, p3, (parameters.barradiam).Max(), "Rebar"));
                            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, p4, (parameters.barradiam).Max(), "Rebar"));
                            // `mirror` is set before each `CreateTie` call. The first tie is drawn
                            // in place and the second as a copy one width plus
                            // `Space_Between_Ties_Pices` to the right. The corners are pushed
                            // outward by half a tie diameter so the tie wraps the bars.
                            mirror = 0;
                            CreateTie(mirror, ganchoStribos, despiecetextpoints, new Vector2(despiececentral.X + data.frame_Section.Mcovertop[index] - parameters.tiebeamdiam / 2, despiececentral.Y - beam.V[i] + data.frame_Section.Mcoverbot[index] - parameters.tiebeamdiam / 2),
                                new Vector2(despiececentral.X + data.frame_Section.t2[index] - data.frame_Section.Mcoverbot[index] + parameters.tiebeamdiam / 2, despiececentral.Y - beam.V[i] + data.frame_Section.Mcovertop[index] - parameters.tiebeamdiam / 2),
                                new Vector2(despiececentral.X + data.frame_Section.t2[index] - data.frame_Section.Mcovertop[index] + parameters.tiebeamdiam / 2, despiececentral.Y - data.frame_Section.Mcovertop[index] + parameters.tiebeamdiam / 2),
                                new Vector2(despiececentral.X + data.frame_Section.Mcovertop[index] - parameters.tiebeamdiam / 2, despiececentral.Y - data.frame_Section.Mcovertop[index] + parameters.tiebeamdiam / 2), (parameters.barradiam).Max()/2, parameters.tiebeamname, false, parameters.beam_text_2_height);
                            mirror = 1;
                            CreateTie(mirror, ganchoStribos, despiecetextpoints, new Vector2(despiececentral.X + data.frame_Section.Mcovertop[index] - parameters.tiebeamdiam / 2+ parameters.Space_Between_Ties_Pices + data.frame_Section.t2[index], despiececentral.Y - beam.V[i] + data.frame_Section.Mcoverbot[index] - parameters.tiebeamdiam / 2),
                                new Vector2(despiececentral.X + data.frame_Section.t2[index] - data.frame_Section.Mcoverbot[index] + parameters.tiebeamdiam / 2 + parameters.Space_Between_Ties_Pices + data.frame_Section.t2[index], despiececentral.Y - beam.V[i] + data.frame_Section.Mcovertop[index] - parameters.tiebeamdiam / 2),
                                new Vector2(despiececentral.X + data.frame_Section.t2[index] - data.frame_Section.Mcovertop[index] + parameters.tiebeamdiam / 2 + parameters.Space_Between_Ties_Pices + data.frame_Section.t2[index], despiececentral.Y - data.frame_Section.Mcovertop[index] + parameters.tiebeamdiam / 2),
                                new Vector2(despiececentral.X + data.frame_Section.Mcovertop[index] - parameters.tiebeamdiam / 2 + parameters.Space_Between_Ties_Pices + data.frame_Section.t2[index], despiececentral.Y - data.frame_Section.Mcovertop[index] + parameters.tiebeamdiam / 2), (parameters.barradiam).Max()/2, parameters.tiebeamname, true, parameters.beam_text_2_height);
                            // Details fill a column of `seccionesBeam` rows before moving to the
                            // next column. For example, with 3 rows, the fourth detail starts
                            // column 1 at row 0.
                            cuadrotorsion++;
                            if (cuadrotorsion >= parameters.seccionesBeam)
                            {
                                cols++;
                                cuadrotorsion = 0;
                            }
                            //listas
                            seccionesporladoV.Add(new Vector2(data.frame_Section.t2[index], -(beam.V[i])));
                            sectionstorsion.Add(data.frame_Section.t2[index] + "X" + beam.V[i] + "X" + maxtorsion);
                            // Every tie id in `ties_sections` must already exist in
                            // `volumetria_completa.id_ties`. The span's tie count is added to the
                            // global total, and this beam gets its own clone carrying only this
                            // span's count.
                            foreach (string s in ties_sections)
                            {
                                int ind1 = volumetria_completa.id_ties.IndexOf(s);
                                volumetria_vigacompleta.id_ties.Add(s);
                                volumetria_completa.ties[ind1].quantity = volumetria_completa.ties[ind1].quantity + cantidadestribos;
                                volumetria_vigacompleta.ties.Add(volumetria_completa.ties[ind1].Clone() as Volumetria_Ties);
                                volumetria_vigacompleta.ties.Last().quantity = cantidadestribos;
                            }
                        }
                        else//si ya existe estribo se usan los mismos
                        {
                            // A repeated section draws nothing new. Its tie count is added to the
                            // ids still in `ties_sections`, in both the global list and this
                            // beam's list. Each id must already be recorded in both, or `IndexOf`
                            // returns -1.
                            foreach (string s in ties_sections)
                            {
                                int ind1 = volumetria_completa.id_ties.IndexOf(s);
                                volumetria_completa.ties[ind1].quantity = volumetria_completa.ties[ind1].quantity + cantidadestribos;
                                ind1 = volumetria_vigacompleta.id_ties.IndexOf(s);
                                volumetria_vigacompleta.ties[ind1].quantity = volumetria_vigacompleta.ties[ind1].quantity + cantidadestribos;
                            }
                        }
                    }
                    // A real side-2 column at the right support gets a left-face vertical from the
                    // beam bottom down one more `OffetBeamCol`. Without one, the line has zero
                    // length.
                    doc.AddEntity(getDrawingComponent.CreateLine(p[j] + new Vector2(-beam.C2[j] / 2, -OffetBeamCol - (beam.V[i] + ((beam.C2[j]) != 0 ? OffetBeamCol : 0))),
                        p[j] + new Vector2(-beam.C2[j] / 2, -OffetBeamCol - (beam.V[i])), getDrawingComponent.layers[17]));
                    // This mirrors the left-end first tie dimension at the right support, measured
                    // leftward from its face. It is always drawn at the final point.
                    if (Math.Max(Math.Max(beam.C1[j], beam.wf[j]), beam.C2[j]) != 0 || ((j + 1==p.Count)))
                        doc.AddEntity(getDrawingComponent.LineMedida(p[j] + new Vector2(-Math.Max(Math.Max(beam.C1[j], beam.wf[j]), Math.Max(Math.Max(beam.murof1[j], beam.murof2[j]), beam.C2[j])) / 2, -OffetBeamCol - (beam.V[i])),
                            p[j] + new Vector2(-Math.Max(Math.Max(beam.C1[j], beam.wf[j]), Math.Max(Math.Max(beam.murof1[j], beam.murof2[j]), beam.C2[j])) / 2 - parameters.first_tie_beam, -OffetBeamCol - (beam.V[i])), -parameters.offset_beam_name, parameters.beam_text_2_height));
                }

                // The support width is dimensioned along the top line for any point with a column
                // or frame width.
                if (Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) != 0)
                {
                    doc.AddEntity(getDrawingComponent.LineMedida(p[i] + new Vector2(-Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2, 0),
                        p[i] + new Vector2(Math.Max(Math.Max(beam.C1[i], beam.wf[i]), beam.C2[i]) / 2, 0), parameters.offset_dimensions, parameters.beam_text_2_height));
                }
                // This jumps to the support that ended the span.
                i = j - 1;
            }
            // The last point never enters the inner scan, so its grid, walls and ghost walls are
            // drawn here. Its beam depth is taken from `V[p.Count - 2]`, the last span, and these
            // branches need at least two points.
            if (beam.ejex[p.Count - 1] != "" || beam.ejey[p.Count - 1] != "") doc.AddEntity(getDrawingComponent.CreateGrid(new Vector2(p[p.Count - 1].X, p[p.Count - 1].Y + parameters.beam_grid_offset_beam), parameters.beam_grid_length_beam, 0, beam.ejex[p.Count - 1], beam.ejey[p.Count - 1], parameters.beam_text_1_height));
            // Unlike inner points, only code -1 is handled here. It closes an open run at the left
            // face, or opens one at the right face.
            if (beam.muro1[p.Count - 1] == -1)
            {
                if (izqtorsion == Vector2.Zero)
                {
                    izqtorsion = p[p.Count - 1] + new Vector2(Math.Max(beam.C1[p.Count - 1], beam.murof1[p.Count - 1]), 0) / 2;
                    if (beam.C1[p.Count - 1] + beam.murof1[p.Count - 1] == 0) doc.AddEntity(getDrawingComponent.CreateLine(izqtorsion + new Vector2(0, -OffetBeamCol), izqtorsion, getDrawingComponent.layers[17]));
                }
                else
                {
                    doc.AddEntity(getDrawingComponent.CreateEdges(izqtorsion, p[p.Count - 1] - new Vector2(Math.Max(beam.C1[p.Count - 1], beam.murof1[p.Count - 1]), 0) / 2, getDrawingComponent.layers[17]));
                    doc.AddEntity(getDrawingComponent.ShowText((p[p.Count - 2] + p[p.Count - 1]) / 2 + new Vector2(0, -parameters.beam_text_1_height * 2), beam.pier1[p.Count - 2], parameters.beam_text_1_height));
                    izqtorsion = p[p.Count - 1] + new Vector2(Math.Max(beam.C1[p.Count - 1], beam.murof1[p.Count - 1]), 0) / 2;
                    if (beam.C1[p.Count - 1] + beam.murof1[p.Count - 1] == 0) doc.AddEntity(getDrawingComponent.CreateLine(izqtorsion + new Vector2(0, -OffetBeamCol), izqtorsion, getDrawingComponent.layers[17]));
                    if (beam.muro1[p.Count - 1] == -1) izqtorsion = Vector2.Zero;
                }
            }
            if (beam.muro2[p.Count - 1] == -1)
            {
                if (drchtorsion == Vector2.Zero)
                {
                    drchtorsion = p[p.Count - 1] + new Vector2(0, -OffetBeamCol * 2 - beam.V[p.Count - 2]) + new Vector2(Math.Max(beam.C2[p.Count - 1], beam.murof2[p.Count - 1]), 0) / 2;
                    if (beam.C2[p.Count - 1] + beam.murof2[p.Count - 1] == 0) doc.AddEntity(getDrawingComponent.CreateLine(drchtorsion + new Vector2(0, OffetBeamCol), drchtorsion, getDrawingComponent.layers[17]));
                }
                else
                {
                    doc.AddEntity(getDrawingComponent.CreateEdges(drchtorsion, p[p.Count - 1] + new Vector2(0, -OffetBeamCol * 2 - beam.V[p.Count - 2]) - new Vector2(Math.Max(beam.C2[p.Count - 1], beam.murof2[p.Count - 1]), 0) / 2));
                    doc.AddEntity(getDrawingComponent.ShowText((p[p.Count - 2] + new Vector2(0, -OffetBeamCol * 2 - beam.V[p.Count - 2]) + p[p.Count - 1] + new Vector2(0, -OffetBeamCol * 2 - beam.V[p.Count - 2])) / 2 + new Vector2(0, parameters.beam_text_1_height * 2), beam.pier2[p.Count - 2], parameters.beam_text_1_height));
                    drchtorsion = p[p.Count - 1] + new Vector2(0, -OffetBeamCol * 2 - beam.V[p.Count - 2]) + new Vector2(Math.Max(beam.C2[p.Count - 1], beam.murof2[p.Count - 1]), 0) / 2;
                    if (beam.C2[p.Count - 1] + beam.murof2[p.Count - 1] == 0) doc.AddEntity(getDrawingComponent.CreateLine(drchtorsion + new Vector2(0, OffetBeamCol), drchtorsion, getDrawingComponent.layers[17]));
                    if (beam.muro2[p.Count - 1] == -1) drchtorsion = Vector2.Zero;
                }
            }
            if (beam.murof1[p.Count - 1] != 0 && beam.C1[p.Count - 1] == 0)
            {
                doc.AddEntity(getDrawingComponent.CreateLine(p[p.Count - 1] + new Vector2(-beam.murof1[p.Count - 1] / 2, -OffetBeamCol), p[p.Count - 1] + new Vector2(-beam.murof1[p.Count - 1] / 2, 0), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.CreateEdges(p[p.Count - 1] + new Vector2(-beam.murof1[p.Count - 1] / 2, 0), p[p.Count - 1] + new Vector2(beam.murof1[p.Count - 1] / 2, 0), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.CreateLine(p[p.Count - 1] + new Vector2(beam.murof1[p.Count - 1] / 2, 0), p[p.Count - 1] + new Vector2(beam.murof1[p.Count - 1] / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.ShowText(p[p.Count - 1] + new Vector2(0, -parameters.beam_text_1_height * 2), beam.pierf1[p.Count - 1], parameters.beam_text_1_height));
            }
            if (beam.murof2[p.Count - 1] != 0 && beam.C2[p.Count - 1] == 0)
            {
                doc.AddEntity(getDrawingComponent.CreateLine(p[p.Count - 1] + new Vector2(-beam.murof2[p.Count - 1] / 2, -OffetBeamCol * 2 - beam.V[p.Count - 2]), p[p.Count - 1] + new Vector2(-beam.murof2[p.Count - 1] / 2, -OffetBeamCol - beam.V[p.Count - 2]), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.CreateEdges(p[p.Count - 1] + new Vector2(-beam.murof2[p.Count - 1] / 2, -OffetBeamCol * 2 - beam.V[p.Count - 2]), p[p.Count - 1] + new Vector2(beam.murof2[p.Count - 1] / 2, -OffetBeamCol * 2 - beam.V[p.Count - 2]), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.CreateLine(p[p.Count - 1] + new Vector2(beam.murof2[p.Count - 1] / 2, -OffetBeamCol - beam.V[p.Count - 2]), p[p.Count - 1] + new Vector2(beam.murof2[p.Count - 1] / 2, -OffetBeamCol * 2 - beam.V[p.Count - 2]), getDrawingComponent.layers[17]));
                doc.AddEntity(getDrawingComponent.ShowText(p[p.Count - 1] + new Vector2(0, parameters.beam_text_1_height * 2 - OffetBeamCol * 2 - beam.V[p.Count - 2]), beam.pierf2[p.Count - 1], parameters.beam_text_1_height));
            }
            // When both sides have a wall or column at the end, a top-line segment joins their
            // right faces.
            if (Math.Max(beam.C1[p.Count - 1], beam.murof1[p.Count - 1]) != 0 && Math.Max(beam.C2[p.Count - 1], beam.murof2[p.Count - 1]) != 0)
            {
                doc.AddEntity(getDrawingComponent.CreateLine(p[p.Count - 1] + new Vector2(Math.Max(beam.C1[p.Count - 1], beam.murof1[p.Count - 1]) / 2, -OffetBeamCol), p[p.Count - 1] + new Vector2(Math.Max(beam.C2[p.Count - 1], beam.murof2[p.Count - 1]) / 2, -OffetBeamCol), getDrawingComponent.layers[17]));
            }
            //DESPIECE DE ARMADO DE TORSIÓN
            if (p1torsion.Count > p2torsion.Count)
            {
                p2torsion.Add(new Vector2(p[p.Count - 1].X + beam.C2[p.Count - 1] / 2 - cover, p[p.Count - 1].Y - OffetBeamCol + cover - beam.V[beam.V.Count - 2]));
            }
            // The per-beam quantities are added last, after every span has recorded its concrete
            // and ties.
            volumetrias_vigas.Add(volumetria_vigacompleta);
        }
    }
}

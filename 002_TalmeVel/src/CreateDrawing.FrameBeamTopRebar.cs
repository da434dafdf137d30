using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Header;
using netDxf.IO;
using netDxf.Tables;
#if ERP
#else
using ETABS2016;
#endif
#if SAP
#endif
namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// Crea las barras de refuerzo superiores de una viga
        /// </summary>
        public List<EntityObject> DrawBeanTopCRebar_porticos(List<Vector2> p, List<double> Col_width, double OffetBeamCol,
            beamelevation beam, double cover, double offSetDespiece, List<double> padc, double despiece, string barrascorridastop, List<String> adic, List<Double> areaadic)
        {


            List<EntityObject> entities = new List<EntityObject>();
            List<EntityObject> texto = new List<EntityObject>();
            double largoBarra = 400000.00, largosolape = 0.30;
            double offsetBarras = -0.03;
            bool Angulo = true;
            largoBarra = parameters.longRebar;
            largosolape = parameters.longSolape;
            double padw;
            double dcol;
            double ad = 0.00;
            double long_anchamiento = parameters.beam_rebar_anchor_lenght;
            if (despiece != 0)          
                long_anchamiento = 0;
            

            var pStart = p[0] + new Vector2((-Col_width[0] / 2) + (cover * 1.5), (-OffetBeamCol - cover + despiece));
            var pEnd = p[p.Count - 1] + new Vector2(Col_width.Last() / 2 - cover, (-OffetBeamCol - beam.V[p.Count - 1] - cover + despiece));
            
            if (despiece != 0)
            {
                entities.Add(getDrawingComponent.NormalText(pStart + new Vector2(parameters.offset_hook_text, -parameters.hook_90 / 2), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                entities.Add(getDrawingComponent.NormalText(pEnd + new Vector2(-parameters.offset_hook_text, -parameters.hook_90 / 2), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
            }


            if (Vector2.Distance(pStart, pEnd) + parameters.hook_90 * 2 <= largoBarra)
            {
                List<Vector2> pastemp = new List<Vector2>();
                pastemp.Add(pStart + new Vector2(0, -parameters.hook_90));
                pastemp.Add(pStart);
                pastemp.Add(pEnd);
                pastemp.Add(pEnd + new Vector2(0, -parameters.hook_90));

                entities.Add(beam_long_rebar_add(pastemp, 0, getDrawingComponent.layers[4]));
                if (barrascorridastop != "")
                {
                    double longi = Math.Abs(Math.Round(pastemp[2].X - pastemp[1].X, 2));
                    entities.Add(getDrawingComponent.NormalText((pastemp[1] + pastemp[2]) / 2 + new Vector2(0, -parameters.offset_beam_name), barrascorridastop + "(L = " + longi + ")", parameters.beam_text_1_height));
                }
            }
            else
            {
                int index = 1;
                //Longitudes para extender las barras
                List<Vector2> pastemp = new List<Vector2>();
                pastemp.Add(pStart + new Vector2(0, -parameters.hook_90));
                pastemp.Add(pStart);
                //Longitud para extender
                pStart = pStart + new Vector2(largoBarra - parameters.hook_90, 0.00);

                for (int ptt = 1; ptt < p.Count; ptt++)
                {
                    padw = Math.Max(Math.Max(beam.C1[ptt], beam.murof1[ptt]), Math.Max(Math.Max(beam.C2[ptt], beam.murof2[ptt]), beam.wf[ptt])) / 2;
                    if ((p[ptt].X - (beam.V[ptt - 1]) * 2 - parameters.first_tie_beam - padw) < pStart.X && pStart.X < (p[ptt].X + beam.V[ptt] * 2 + parameters.first_tie_beam + largosolape + padw))
                    {
                        pStart = new Vector2(p[ptt].X - ((beam.V[ptt - 1] * 2) + parameters.first_tie_beam + padw), pStart.Y);
                        index = ptt;
                        break;
                    }
                    if (pStart.X > p[ptt].X)
                        index = ptt;
                }
                pastemp.Add(pStart);

                entities.Add(beam_long_rebar_add(pastemp, 0, getDrawingComponent.layers[4]));


                while (pStart.X < (pEnd.X - largoBarra) + parameters.hook_90)
                {
                    pastemp.Clear();
                    pastemp.Add(pStart + new Vector2(-largosolape, offsetBarras));
                    if (Angulo)
                    {
                        pastemp.Add(pastemp[0] + new Vector2(largosolape, 0));
                        pastemp.Add(pastemp[1] + new Vector2(Math.Abs(offsetBarras), -offsetBarras));
                        pStart = pastemp[0] + new Vector2(largoBarra, -offsetBarras);
                    }
                    else
                    {
                        pStart = pastemp[0] + new Vector2(largoBarra, 0);
                        offsetBarras *= -1;
                    }
                    for (int ptr = index; ptr < p.Count; ptr++)
                    {
                        padw = Math.Max(Math.Max(beam.C1[ptr], beam.murof1[ptr]), Math.Max(Math.Max(beam.C2[ptr], beam.murof2[ptr]), beam.wf[ptr])) / 2;

                        dcol = beam.V[ptr - 1] * 2 + parameters.first_tie_beam + padw;
                        if (p[ptr].X - dcol < pStart.X)
                        {
                            int ptr2 = ptr + 1;
                            while (ptr2 < p.Count - 1)
                            {
                                if (beam.namef[ptr2] == "" && beam.C1[ptr2] == 0 && beam.C2[ptr2] == 0)
                                {
                                    ptr2 += 1;
                                }
                                else
                                    break;
                            }
                            dcol = (beam.V[ptr]) * 2 + parameters.first_tie_beam + largosolape + padw;
                            // A later splice inside the zone is pulled back to its start, as the
                            // first one is, where that start still lies past the previous splice.
                            if (pStart.X < p[ptr].X + dcol && p[ptr].X - (beam.V[ptr - 1] * 2 + parameters.first_tie_beam + padw) > pastemp[0].X + largosolape)
                                pStart = new Vector2(p[ptr].X - (beam.V[ptr - 1] * 2 + parameters.first_tie_beam + padw), pStart.Y);

                        }

                        if (p[ptr].X < pStart.X)
                            index = ptr;
                        else
                            break;
                    }
                    pastemp.Add(pStart);
                    //Draw Top long Rebar
                    entities.Add(beam_long_rebar_add(pastemp, 0, getDrawingComponent.layers[4]));

                }

                pastemp.Clear();
                pastemp.Add(pStart + new Vector2(-largosolape, offsetBarras));

                if (Angulo)
                {
                    pastemp.Add(pastemp[0] + new Vector2(largosolape, 0));
                    pastemp.Add(pastemp[1] + new Vector2(Math.Abs(offsetBarras), -offsetBarras));
                }
                pastemp.Add(pEnd);
                pastemp.Add(pEnd + new Vector2(0, -parameters.hook_90));


                //Draw Top long Rebar
                entities.Add(beam_long_rebar_add(pastemp, 0, getDrawingComponent.layers[4]));
            }

            despieceOffset += offSetDespiece;
            if (padc.Sum() != 0)
            {
                if (despiece == 0)
                {
                    double padm = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[0] * 2 + parameters.first_tie_beam);
                    padm = parameters.beam_min_rebar_distace_from_column;
                        if (padc[0] != 0)
                        padc[0] += long_anchamiento;
                    if (padc[padc.Count()-1]!=0)
                        padc[padc.Count() - 1] -= long_anchamiento;

                    if (padc[1] < p[0].X + (Math.Max(Math.Max(beam.C1[0], beam.wf[0]), beam.C2[0])) / 2 + padm + long_anchamiento&&padc.Count>2)
                    {
                        padc[0] = padc[2];
                        if (Math.Max(areaadic[0], areaadic[1]) == areaadic[1])
                            adic[0] = adic[1];
                        adic.RemoveAt(1);
                        padc.RemoveAt(2);
                        padc.RemoveAt(1);
                    }
                    if (padc.Count > 2)
                    {
                        padm = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[p.Count - 2] * 2 + parameters.first_tie_beam);
                        padm = parameters.beam_min_rebar_distace_from_column;
                        if (padc[padc.Count() - 2] > p[p.Count() - 1].X - (Math.Max(Math.Max(beam.C1[p.Count - 1], beam.wf[p.Count - 1]), beam.C2[p.Count - 1])) / 2 - padm - long_anchamiento)
                        {
                            padc[padc.Count() - 1] = padc[padc.Count() - 3];

                            if (Math.Max(areaadic[areaadic.Count - 1], areaadic[areaadic.Count - 2]) == areaadic[areaadic.Count - 2])
                                adic[adic.Count - 1] = adic[adic.Count - 2];
                            adic.RemoveAt(adic.Count - 2);
                            padc.RemoveAt(padc.Count - 3);
                            padc.RemoveAt(padc.Count - 2);
                        }
                    }


                    for (int ptc = 0; ptc < p.Count - 1; ptc++)
                    {
                        int ptc2 = ptc + 1;
                        while (ptc2 < p.Count - 1)
                        {
                            if (beam.namef[ptc2] == "" && beam.C1[ptc2] == 0 && beam.C2[ptc2] == 0)
                            {
                                ptc2 += 1;
                            }
                            else
                                break;
                        }
                        
                        if (padc[0] >= p[ptc].X && padc[0] <= p[ptc2].X && padc[0] != 0)
                        {
                            //Columna derecha

                            padm = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ptc2 - 1] * 2 + parameters.first_tie_beam);
                            padm = parameters.beam_min_rebar_distace_from_column;
                            if (padc[0] > p[ptc2].X - (Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2 - padm)
                            {
                                padm = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ptc2] * 2 + parameters.first_tie_beam);
                                padm = parameters.beam_min_rebar_distace_from_column;
                                padc[0] = p[ptc2].X + (Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2 + padm;
                                //Si es mayor a la ultima columna ponlo al exterior
                                if (padc[0] > p[p.Count - 1].X)
                                {
                                    padc[0] = p[p.Count - 1].X + Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2 - cover * 2;
                                    padc[padc.Count - 1] = p[p.Count - 1].X + Math.Max(beam.wf[p.Count - 1], beam.C2[p.Count - 1]) / 2-cover*2;
                                    if (Math.Max(areaadic[0], areaadic[areaadic.Count - 1]) == areaadic[areaadic.Count - 1])
                                        adic[0] = adic[adic.Count - 1];
                                    adic[adic.Count - 1] = "";
                                }
                                else if (despiece == 0)
                                    texto.Add(getDrawingComponent.LineMedidatext(p[ptc2] + new Vector2(((Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2), -OffetBeamCol), new Vector2(padc[0], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                            }
                            else
                            {
                                //Columna izquierda
                                padm = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ptc] * 2 + parameters.first_tie_beam);
                                padm = parameters.beam_min_rebar_distace_from_column;

                                if (padc[0] < p[ptc].X + (Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2 + padm)
                                {
                                    padc[0] = p[ptc].X + Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc]) / 2 + padm;
                                }

                                if (despiece == 0)
                                    texto.Add(getDrawingComponent.LineMedidatext(p[ptc] + new Vector2(((Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2), -OffetBeamCol), new Vector2(padc[0], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                            }

                        }
                        if (padc[padc.Count - 1] >= p[ptc].X && padc[padc.Count - 1] <= p[ptc2].X && padc[padc.Count - 1] != 0)
                        {

                            padm = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ptc] * 2 + parameters.first_tie_beam);
                            padm = parameters.beam_min_rebar_distace_from_column;
                            if (padc[padc.Count - 1] < p[ptc].X + (Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2 + padm)
                            {
                                try
                                {
                                    padm = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ptc - 1] * 2 + parameters.first_tie_beam);
                                    padm = parameters.beam_min_rebar_distace_from_column;
                                }
                                catch { }
                                padc[padc.Count - 1] = p[ptc].X - (Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2 - padm;
                                if (padc[padc.Count - 1] < p[0].X)
                                {
                                    padc[0] = p[0].X - Math.Max(beam.wf[0], beam.C2[0]) / 2 + cover * 2;
                                    padc[padc.Count - 1] = p[0].X - Math.Max(beam.wf[0], beam.C2[0]) / 2+cover*2;
                                    if (Math.Max(areaadic[0], areaadic[areaadic.Count - 1]) == areaadic[0])
                                        adic[adic.Count - 1] = adic[0];
                                    adic[0] = "";
                                }
                                else if (despiece == 0)
                                    texto.Add(getDrawingComponent.LineMedidatext(new Vector2(padc[padc.Count - 1], p[p.Count - 1].Y - OffetBeamCol), p[ptc] + new Vector2(-(Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2, -OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));

                            }
                            else
                            {
                                padm = Math.Max(parameters.beam_min_rebar_distace_from_column, beam.V[ptc2 - 1] * 2 + parameters.first_tie_beam);
                                padm = parameters.beam_min_rebar_distace_from_column;
                                if (padc[padc.Count - 1] > p[ptc2].X - (Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2 - padm)
                                {
                                    padc[padc.Count - 1] = p[ptc2].X - (Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2 - padm;
                                }


                                if (despiece == 0)
                                    texto.Add(getDrawingComponent.LineMedidatext(new Vector2(padc[padc.Count - 1], p[p.Count - 1].Y - OffetBeamCol), p[ptc2] + new Vector2(-(Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2, -OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));

                            }

                        }


                        ptc = ptc2 - 1;

                    }
                }

                if ((padc[0] == padc.Last()) && padc[0] != 0 && padc.Last() != 0)
                {
                    List<Vector2> pastemp = new List<Vector2>()
                                {
                                    p[0] + new Vector2((-Col_width[0] / 2) + (cover * 2), -OffetBeamCol - cover*2 - parameters.hook_90 + despiece- despieceOffset+ad),
                                    p[0] + new Vector2((-Col_width[0] / 2) + (cover * 2), -OffetBeamCol - cover*2 + despiece- despieceOffset+ad),
                                    p[p.Count-1] + new Vector2((Col_width.Last() / 2) - cover * 2, -OffetBeamCol - cover*2 + despiece- despieceOffset+ad),
                                    p[p.Count-1] + new Vector2((Col_width.Last() / 2) - cover * 2, -OffetBeamCol - cover*2 - parameters.hook_90 + despiece- despieceOffset+ad),
                                };
                    entities.Add(beam_long_rebar_add(pastemp, 0, getDrawingComponent.layers[5]));
                    if (despiece != 0)
                    {
                        entities.Add(getDrawingComponent.NormalText((pastemp[0] + pastemp[1]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                        entities.Add(getDrawingComponent.NormalText((pastemp[2] + pastemp[3]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));

                        if (adic[0] != "")
                        {
                            double longi = Math.Abs(Math.Round(pastemp[2].X - pastemp[1].X, 2));
                            entities.Add(getDrawingComponent.ShowText((pastemp[1] + pastemp[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[0] + "(L=" + longi + ")", parameters.beam_text_1_height));
                        }
                        else
                        {
                            double longi = Math.Abs(Math.Round(pastemp[2].X - pastemp[1].X, 2));
                            entities.Add(getDrawingComponent.ShowText((pastemp[1] + pastemp[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[adic.Count - 1] + "(L=" + longi + ")", parameters.beam_text_1_height));
                        }
                    }                  
                }
                else
                {
                    if (padc[0] != 0)
                    {
                        List<Vector2> pastemp = new List<Vector2>()
                                    {
                                        p[0] + new Vector2((-Col_width[0] / 2) + (cover * 2), -OffetBeamCol - cover*2 - parameters.hook_90 + despiece- despieceOffset+ad),
                                        p[0] + new Vector2((-Col_width[0] / 2) + (cover * 2), -OffetBeamCol - cover*2 + despiece- despieceOffset+ad),
                                        new Vector2(padc[0], p[0].Y - OffetBeamCol - cover*2 + despiece- despieceOffset+ad),
                                        new Vector2(padc[0] - parameters.hook_45, p[0].Y - OffetBeamCol - cover*2 - parameters.hook_45 + despiece- despieceOffset+ad),
                                    };
                        entities.Add(beam_long_rebar_add(pastemp, 0, getDrawingComponent.layers[5]));

                        if (ad == 0)
                            ad = -parameters.beam_Adicional_rebar_offset;
                        else
                            ad = 0;
                        if (despiece != 0)
                        {
                            entities.Add(getDrawingComponent.NormalText((pastemp[0] + pastemp[1]) / 2 + new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                            if (adic[0] != "")
                            {
                                double longi = Math.Abs(Math.Round(pastemp[2].X - pastemp[1].X, 2));
                                entities.Add(getDrawingComponent.ShowText((pastemp[1] + pastemp[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[0] + "(L=" + longi + ")", parameters.beam_text_1_height));

                            }
                        }
                    }
                    
                    //Puts Additional rebar
                    for (int ptn = 2; ptn < padc.Count - 1; ptn += 2)
                    {
                        padc[ptn - 1] -= long_anchamiento;
                        padc[ptn] += long_anchamiento;

                        List<Vector2> pastemp = new List<Vector2>();
                        if (despiece == 0)
                        {
                            for (int ptc = 0; ptc < p.Count - 1; ptc++)
                            {
                                int ptc2 = ptc + 1;
                                while (ptc2 < p.Count - 1)
                                {
                                    if (beam.namef[ptc2] == "" && beam.C1[ptc2] == 0 && beam.C2[ptc2] == 0)
                                    {
                                        ptc2 += 1;
                                    }
                                    else
                                        break;
                                }

                                if (padc[ptn - 1] >= p[ptc].X && padc[ptn - 1] <= p[ptc2].X)
                                {
                                    if (padc[ptn - 1] < p[ptc].X + (Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2 + parameters.beam_min_rebar_distace_from_column)
                                        padc[ptn - 1] = p[ptc].X - (Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2 - parameters.beam_min_rebar_distace_from_column;
                                    else if (padc[ptn - 1] > p[ptc2].X - (Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2 - parameters.beam_min_rebar_distace_from_column)
                                        padc[ptn - 1] = p[ptc2].X - (Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2 - parameters.beam_min_rebar_distace_from_column;


                                }
                                if (padc[ptn] >= p[ptc].X && padc[ptn] <= p[ptc2].X)
                                {
                                    if (padc[ptn] < p[ptc].X + (Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2 + parameters.beam_min_rebar_distace_from_column)
                                        padc[ptn] = p[ptc].X + (Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2 + parameters.beam_min_rebar_distace_from_column;
                                    else if (padc[ptn] > p[ptc2].X - (Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2 - parameters.beam_min_rebar_distace_from_column)
                                        padc[ptn] = p[ptc2].X + (Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2 + parameters.beam_min_rebar_distace_from_column;
                                }
                                ptc = ptc2 - 1;
                            }
                        }
                        else
                        {
                            for (int ptc = 0; ptc < p.Count - 1; ptc++)
                            {
                                int ptc2 = ptc + 1;
                                while (ptc2 < p.Count - 1)
                                {
                                    if (beam.namef[ptc2] == "" && beam.C1[ptc2] == 0 && beam.C2[ptc2] == 0)
                                    {
                                        ptc2 += 1;
                                    }
                                    else
                                        break;
                                }
                                if (padc[ptn - 1] >= p[ptc].X && padc[ptn - 1] <= p[ptc2].X && padc[ptn] >= p[ptc].X && padc[ptn] <= p[ptc2].X)
                                {
                                    texto.Add(getDrawingComponent.LineMedidatext(new Vector2(padc[ptn - 1], p[0].Y - OffetBeamCol), new Vector2(padc[ptn], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    if (padc[ptn - 2] < p[ptc].X || padc[ptn - 2] == 0)
                                        texto.Add(getDrawingComponent.LineMedidatext(p[ptc] + new Vector2(((Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2), -OffetBeamCol), new Vector2(padc[ptn - 1], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    if (padc[ptn + 1] > p[ptc2].X || padc[ptn + 1] == 0)
                                        texto.Add(getDrawingComponent.LineMedidatext(p[ptc2] + new Vector2(-((Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2), -OffetBeamCol), new Vector2(padc[ptn], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));


                                }
                                else
                                {
                                    if (padc[ptn - 1] >= p[ptc].X && padc[ptn - 1] <= p[ptc2].X)
                                    {
                                        if (padc[ptn - 2] > p[ptc].X && padc[ptn - 2] != 0 && ptn == 2)
                                        {
                                            texto.Add(getDrawingComponent.LineMedidatext(new Vector2(padc[ptn - 2], p[0].Y - OffetBeamCol), new Vector2(padc[ptn - 1], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                        }

                                        texto.Add(getDrawingComponent.LineMedidatext(new Vector2(padc[ptn - 1], p[0].Y - OffetBeamCol), p[ptc2] + new Vector2(-((Math.Max(Math.Max(beam.C1[ptc2], beam.wf[ptc2]), beam.C2[ptc2])) / 2), -OffetBeamCol),  parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }
                                    if (padc[ptn] >= p[ptc].X && padc[ptn] <= p[ptc2].X)
                                    {
                                        if (padc[ptn + 1] < p[ptc2].X && padc[ptn + 1] != 0)
                                        {
                                            texto.Add(getDrawingComponent.LineMedidatext(new Vector2(padc[ptn], p[0].Y - OffetBeamCol), new Vector2(padc[ptn + 1], p[0].Y - OffetBeamCol), parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                        }
                                        texto.Add(getDrawingComponent.LineMedidatext(p[ptc] + new Vector2(((Math.Max(Math.Max(beam.C1[ptc], beam.wf[ptc]), beam.C2[ptc])) / 2), -OffetBeamCol), new Vector2(padc[ptn], p[0].Y - OffetBeamCol),  parameters.offset_dimensions, "<>", parameters.beam_text_2_height));
                                    }

                                }
                                ptc = ptc2 - 1;
                            }
                        }
                        pastemp.Add(new Vector2(padc[ptn - 1] + parameters.hook_45, p[0].Y - OffetBeamCol - cover*2 -parameters.hook_45 + despiece- despieceOffset+ad));
                        pastemp.Add(new Vector2(padc[ptn - 1], p[0].Y - OffetBeamCol - cover*2 + despiece- despieceOffset+ad));
                        pastemp.Add(new Vector2(padc[ptn], p[0].Y - OffetBeamCol - cover*2 + despiece- despieceOffset+ad));
                        pastemp.Add(new Vector2(padc[ptn] - parameters.hook_45, p[0].Y - OffetBeamCol - cover*2 -parameters.hook_45 + despiece- despieceOffset+ad));
                        entities.Add(beam_long_rebar_add(pastemp, 0, getDrawingComponent.layers[5]));

                        if (ad == 0)
                            ad = -parameters.beam_Adicional_rebar_offset;
                        else
                            ad = 0;
                        if (despiece != 0)
                        {
                            double longi = Math.Abs(Math.Round(pastemp[2].X - pastemp[1].X, 2));
                            entities.Add(getDrawingComponent.ShowText((pastemp[1] + pastemp[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[ptn / 2] + "(L=" + longi + ")", parameters.beam_text_1_height));
                        }
                    }
                    if (padc[padc.Count - 1] != 0)
                    {
                        List<Vector2> pastemp = new List<Vector2>()
                            {
                                p[p.Count-1] + new Vector2((Col_width.Last() / 2) - cover * 2, -OffetBeamCol - cover*2 - parameters.hook_90 + despiece- despieceOffset+ad),
                                p[p.Count-1] + new Vector2((Col_width.Last() / 2) - cover * 2, -OffetBeamCol - cover*2 + despiece- despieceOffset+ad),
                                new Vector2(padc[padc.Count - 1], p[0].Y - OffetBeamCol - cover*2 + despiece- despieceOffset+ad),
                                new Vector2(padc[padc.Count - 1]+parameters.hook_45, p[0].Y - OffetBeamCol - cover*2 - parameters.hook_45 +despiece- despieceOffset+ad),
                            };
                        entities.Add(beam_long_rebar_add(pastemp, 0, getDrawingComponent.layers[5]));
                        if (despiece != 0)
                        {
                            entities.Add(getDrawingComponent.NormalText((pastemp[0] + pastemp[1]) / 2 - new Vector2(parameters.offset_hook_text, 0), "(" + parameters.hook_90 + ")", parameters.beam_text_2_height));
                            if (adic[adic.Count - 1] != "")
                            {

                                double longi = Math.Abs(Math.Round(pastemp[2].X - pastemp[1].X, 2));
                                entities.Add(getDrawingComponent.ShowText((pastemp[1] + pastemp[2]) / 2 + new Vector2(0, parameters.offset_beam_name), adic[adic.Count - 1] + "(L=" + longi + ")", parameters.beam_text_1_height));
                            }

                        }
                    }

                }
            }
            despieceOffset += offSetDespiece;
            entities.AddRange(texto);
            return entities;
        }

    }
}

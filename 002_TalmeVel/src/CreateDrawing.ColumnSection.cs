/*
 * Draws one reinforced concrete column cross-section into the netDxf document `doc` and records
 * the same column for the section, quantity and elevation tables. CreateColunmSection draws the
 * concrete outline, dimensions, bar label and bar circles twice: once at `position` in `doc`, and
 * once shifted by `-position` into elevation_sections, which later becomes a block. Tie pieces
 * come from CreateTie, Rebar_W and Rebar_H. CreateTie receives despiecetextpoints, and the tie
 * labels at the end read that list index by index together with despieceobj. Tie spacings and the
 * tie count come from getDrawingComponent and Calculos_Tie, using shear results at index4 and
 * frame geometry at index1. The method then adds up concrete volume per section name, registers
 * each section name once, and appends the column to an elevation record keyed by the plan position
 * of its second end point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using netDxf;
using netDxf.Header;
using netDxf.Tables;
using netDxf.Entities;
using netDxf.Objects;
using ETABSv17;

namespace TalmeVel
{
    //Inicio da classe
    partial class CreateDrawing
    {
        //*******************************************Segmento Principal******************************

        public void CreateColunmSection(double width, double height, Vector2 position, double RCdiam, double REstdiam, double REdiam, int NumberR3Bars, int NumberR2Bars, string label, string RCname, string Rename, string story, string section, double Cover, string tieSize)
        {

            // Per-section state is reset at the start of every call. The lists are fields, so
            // entries left from the previous column would otherwise end up in this column's block,
            // tie labels and piece layout.
            elevation_sections = new List<EntityObject>();
            ties_sections = new List<string>();
            column_elevation_pos = position;
            positionDespiece = new Vector2(0, 0);
            pointsH.Clear();
            pointsW.Clear();
            despieceobj.Clear();
            despiecetextpoints.Clear();
            // A zero corner-bar diameter falls back to the intermediate-bar diameter, so the
            // corner circles and the spacing calculation never use a zero size.
            if (RCdiam == 0) RCdiam = REdiam;


            // Inset of the tie outline from the concrete face: three tie diameters plus cover. For
            // example, REstdiam 0.01 and Cover 0.04 give 0.07.
            double REestribos = 2 * REstdiam + REstdiam + Cover; // largura inicial das esperas do stribos
            // Offset from each concrete corner to the corner bar centre. It equals REestribos −
            // REstdiam·√2 + (RCdiam/2)/√2. With REstdiam 0.01, Cover 0.04 and RCdiam 0.02, that is
            // 0.07 − 0.01414 + 0.00707 ≈ 0.0629.
            double space = REestribos - Math.Sqrt(2 * REstdiam * 2 * REstdiam / 2) + Math.Sqrt((RCdiam / 2) * (RCdiam / 2) / 2); //deslocamento(space) para o primeiro stribo
            //*********
            double alturaRectanguloConcreto = 0;
            double anchoRectanguloConcreto = 0;
            // The corners run counter-clockwise from the bottom-left: P1 bottom-left, P2
            // bottom-right, P3 top-right, P4 top-left. The bar loops below depend on this order.
            Vector2 P1 = new Vector2(position.X + -(width) * 0.5, position.Y + -(height) * 0.5);  //Posição do vertice P1
            Vector2 P2 = new Vector2(position.X + (width) * 0.5, position.Y + -(height) * 0.5);
            Vector2 P3 = new Vector2(position.X + (width) * 0.5, position.Y + (height) * 0.5);
            Vector2 P4 = new Vector2(position.X + -(width) * 0.5, position.Y + (height) * 0.5);

            // Tie outline corners, moved inward by REestribos from each concrete corner. They are
            // taken before REestribos is changed further down.
            Vector2 newP1 = P1 + new Vector2(REestribos, REestribos);
            Vector2 newP2 = P2 + new Vector2(-REestribos, REestribos);
            Vector2 newP3 = P3 + new Vector2(-REestribos, -REestribos);
            Vector2 newP4 = P4 + new Vector2(REestribos, -REestribos);
            //*********
            var On_Layer = getDrawingComponent.layers[7];
            // The concrete outline is built from the two opposite corners P1 and P3.
            doc.AddEntity(getDrawingComponent.CreatePolyConcrete(P1, P3, On_Layer));

            // Dimension along the left side (height). The next line dimensions the bottom side
            // (width) with the offset negated.
            doc.AddEntity(getDrawingComponent.LineMedida(P1, P4, parameters.dimension_offset, parameters.section_text_height));
            doc.AddEntity(getDrawingComponent.LineMedida(P1, P2, -parameters.dimension_offset, parameters.section_text_height));

            // Copies of the outline and dimensions, moved by −column_elevation_pos so the section
            // is centred on the origin. They are later turned into this section's block.
            elevation_sections.Add(getDrawingComponent.CreatePolyConcrete(P1 - column_elevation_pos, P3 - column_elevation_pos, On_Layer));
            elevation_sections.Add(getDrawingComponent.LineMedida(P1 - column_elevation_pos, P4 - column_elevation_pos, parameters.dimension_offset, parameters.section_text_height));
            elevation_sections.Add(getDrawingComponent.LineMedida(P1 - column_elevation_pos, P2 - column_elevation_pos, -parameters.dimension_offset, parameters.section_text_height));

            // When corner and intermediate bars share a name, one total is printed. The count
            // (NumberR2Bars + NumberR3Bars − 4)·2 + 4 counts every perimeter bar once. For
            // example, R3 = 3 and R2 = 4 give 3·2 + 4 = 10 bars.
            if (RCname==Rename)
            {
                doc.AddEntity(getDrawingComponent.ShowText((P1 + P2) / 2 + new Vector2(0, -parameters.text_offset), ((NumberR2Bars + NumberR3Bars - 4) * 2 + 4).ToString() + "ø" + Rename, parameters.section_text_height));

                elevation_sections.Add(getDrawingComponent.ShowText((P1 + P2) / 2 + new Vector2(0, -parameters.text_offset) - column_elevation_pos, ((NumberR2Bars + NumberR3Bars - 4) * 2 + 4).ToString() + "ø" + Rename, parameters.section_text_height));

            }
            else
            {
                // With different bar names the label reads, for example, "4øA+6øB": the four
                // corner bars, then the remaining perimeter bars.
                doc.AddEntity(getDrawingComponent.ShowText((P1 + P2) / 2 + new Vector2(0, -parameters.text_offset), "4ø" + RCname + "+" + ((NumberR2Bars + NumberR3Bars - 4) * 2).ToString() + "ø" + Rename, parameters.section_text_height));

                elevation_sections.Add(getDrawingComponent.ShowText((P1 + P2) / 2 + new Vector2(0, -parameters.text_offset) - column_elevation_pos, "4ø" + RCname + "+" + ((NumberR2Bars + NumberR3Bars - 4) * 2).ToString() + "ø" + Rename, parameters.section_text_height));
            }

            // P1..P4 now move from the concrete corners to the corner bar centres. All later bar
            // positions and tie piece offsets are measured from these points.
            P1 = P1 + new Vector2(space, space);  //Posição do vertice P1
            P2 = P2 + new Vector2(-space, space);
            P3 = P3 + new Vector2(-space, -space);
            P4 = P4 + new Vector2(space, -space);

            // REestribos is reset to 2.5 tie diameters. This value, not the earlier inset, is what
            // CreateTie, Rebar_W and Rebar_H receive.
            REestribos = 2.5 * REstdiam;

            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, P1, RCdiam, "Rebar"));
            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, P2, RCdiam, "Rebar"));
            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, P3, RCdiam, "Rebar"));
            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, P4, RCdiam, "Rebar"));

            elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, P1 - column_elevation_pos, RCdiam, "Rebar"));
            elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, P2 - column_elevation_pos, RCdiam, "Rebar"));
            elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, P3 - column_elevation_pos, RCdiam, "Rebar"));
            elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, P4 - column_elevation_pos, RCdiam, "Rebar"));

            double spaceint = Math.Sqrt(2 * REstdiam * 2 * REstdiam / 2) - Math.Sqrt((RCdiam / 2) * (RCdiam / 2) / 2);
            // Horizontal and vertical distances between corner bar centres, not the concrete size.
            // The loops below spread the bars over these lengths.
            anchoRectanguloConcreto = Vector2.Distance(P1, P2);
            alturaRectanguloConcreto = Vector2.Distance(P1, P4);


            // Tespaco (horizontal span) is passed to Rebar_H, and T2spaco (vertical span) to
            // Rebar_W.
            double Tespaco = anchoRectanguloConcreto;
            double T2spaco = 0;

            //************R3
            for (int count = 1; count < NumberR3Bars - 1; count++)
            {
                // NumberR3Bars counts the corner bars too, so only indices 1..N−2 are placed, at
                // even steps of span/(N−1). For example, N = 4 over 0.3 gives bars at 0.1 and 0.2.
                // With N ≤ 2 the loop never runs, so the division is never reached.
                Vector2 P = new Vector2((P1.X) + count * (anchoRectanguloConcreto) / (NumberR3Bars - 1), P1.Y);
                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, P, REdiam, "Rebar"));
                elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, P - column_elevation_pos, REdiam, "Rebar"));
                // pointsW gets the bottom and top bar of each step one after the other, so its
                // entries come in bottom/top pairs.
                pointsW.Add(P);

                P = new Vector2((P4.X) + count * (anchoRectanguloConcreto) / (NumberR3Bars - 1), P4.Y);
                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, P, REdiam, "Rebar"));
                elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, P - column_elevation_pos, REdiam, "Rebar"));
                pointsW.Add(P);
            }

            //************R2
            T2spaco = Vector2.Distance(P1, P4);
            for (int count = 1; count < NumberR2Bars - 1; count++)
            {
                // Same spacing rule up the left column (from P1) and the right column (from P2)
                // using NumberR2Bars. pointsH gets left/right pairs.
                Vector2 P = new Vector2((P1.X), (P1.Y) + count * (alturaRectanguloConcreto) / (NumberR2Bars - 1));
                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, P, REdiam, "Rebar"));
                elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, P - column_elevation_pos, REdiam, "Rebar"));
                pointsH.Add(P);

                P = new Vector2((P2.X), (P2.Y) + count * (alturaRectanguloConcreto) / (NumberR2Bars - 1));
                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, P, REdiam, "Rebar"));
                elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, P - column_elevation_pos, REdiam, "Rebar"));
                pointsH.Add(P);
            }

            //*******************************************************************************************
            mirror = 0;
            // The main tie is drawn around the section using the inset corners. The mirror field
            // is set before this call and before each later tie call.
            CreateTie(mirror, ganchoStribos, despiecetextpoints, newP1, newP2, newP3, newP4, REestribos, tieSize, false);
            positionDespiece += new Vector2(P2.X - P1.X + parameters.Space_Between_Ties_Pices + 0.1, 0); //El incremento de espacio es solo para evitar advertencia.
            mirror = 1;
            // A second copy of the main tie is laid out to the right as a piece drawing, at the
            // corner bar points shifted by positionDespiece. despieceobj gets code 0 for this
            // piece.
            CreateTie(mirror, ganchoStribos, despiecetextpoints, positionDespiece + P1, positionDespiece + P2, positionDespiece + P3, positionDespiece + P4, REestribos, tieSize, true);
            despieceobj.Add(0);
            // For a square section with three bars per side, the layout cursor only moves by one
            // piece width. Otherwise P1's absolute coordinates are also added to the cursor.
            if (NumberR2Bars == 3 && NumberR3Bars == 3 && width == height)
            {
                positionDespiece += new Vector2(P2.X - P1.X + parameters.Space_Between_Ties_Pices, 0);
            }
            else
            {
                positionDespiece = positionDespiece + new Vector2(P2.X - P1.X + parameters.Space_Between_Ties_Pices, 0) + P1;
            }
            mirror = 3;

            //*******************************************************************************************

            Rebar_W(width, height, tieSize, REestribos, T2spaco, NumberR2Bars, NumberR3Bars);
            
            mirror = 1;
            Rebar_H(width, height, tieSize, REestribos, Tespaco, NumberR2Bars, NumberR3Bars);
            
            // Array.IndexOf returns −1 when tieSize is not in the name list, so tieSize must be
            // one of data.rebardata.MyName for the Areas lookup to work.
            int index_tie = System.Array.IndexOf(data.rebardata.MyName, tieSize);
            int minrebar = 2;

          

            // minrebar is the smaller leg count of the two directions, (estribos1 + estribos2)·2 +
            // 2, but never less than 2. These fields are read as they stand after Rebar_W and
            // Rebar_H. For example, H1 = 1, H2 = 0 gives 4 and W1 = W2 = 0 gives 2, so minrebar
            // stays 2.
            if (minrebar < Math.Min((this.estribosH1 + this.estribosH2) * 2 + 2, (this.estribosW1 + this.estribosW2) * 2 + 2))
                minrebar = Math.Min((this.estribosH1 + this.estribosH2) * 2 + 2, (this.estribosW1 + this.estribosW2) * 2 + 2);
            // The end-zone spacing Long uses the first shear steel value. Long2 uses the second
            // value with mode −1. Long1 repeats Long for the opposite end.
            double Long = getDrawingComponent.espaciamientoestriboscol(0, width, height, minrebar, data.rebardata.Areas[index_tie], data.column_resultsJson.Acerocortante[this.index4].listData[0], RCdiam, REdiam);
            double Long2 = getDrawingComponent.espaciamientoestriboscol(-1, width, height, minrebar, data.rebardata.Areas[index_tie], data.column_resultsJson.Acerocortante[this.index4].listData[1], RCdiam, REdiam);
            double Long1 = Long;
            this.Long0T = data.frame_Data.lenghtoffsetJ[this.index1];
            this.Long0B = data.frame_Data.lenghtoffsetI[this.index1];

            // Calculos_Tie gets the frame length (distance between its two end points) and the
            // three spacings. It returns the tie count used in the piece labels.
            int ties = Calculos_Tie(parameters.first_tie_beam, Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]),
            (new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1]))),
            width, height, Long, Long2, Long1, true);

            // Frame box corners: corner1 is top-left of the section with margins. corner2's X
            // reaches past the last tie piece text point, so the box also covers the laid-out
            // pieces.
            Vector2 corner1 = position + new Vector2(-0.5 * width - parameters.column_left_box_offset, 0.5 * height + parameters.column_up_box_offset);
            Vector2 corner2 = new Vector2(0.5 * width + despiecetextpoints[despiecetextpoints.Count - 1].X + parameters.column_right_box_offset - Cover, -parameters.column_down_box_offset + position.Y - 0.5 * height);

            //Round numbers
            this.Long0B = Math.Round(this.Long0B, 3);
            // Lengths and spacings are rounded to three decimals before they are turned into label
            // text and stored in the elevation lists. this.Long1 is rounded here but is not
            // assigned in this method.
            this.Long1 = Math.Round(this.Long1, 3);
            this.Long0T = Math.Round(this.Long0T, 3);
            Long = Math.Round(Long, 3);
            Long2 = Math.Round(Long2, 3);
            Long1 = Math.Round(Long1, 3);

            // Each label pairs a zone length with its spacing: L0B/S0B (Long), L1/S1 (Long2),
            // L0T/S0T (Long1).
            doc.AddEntity(getDrawingComponent.countour_box(corner1, corner2, label, story, section,
                "L0B=" + this.Long0B.ToString(), " S0B=" + Long.ToString(), "L1=" + this.Long1.ToString(), " S1=" + Long2.ToString(),
                "L0T=" + this.Long0T.ToString(), " S0T=" + Long1.ToString()));

            // despieceobj and despiecetextpoints must stay the same length and aligned, because
            // code i labels the piece at text point i. Code 0 uses the tie count. Codes 1–4
            // multiply it by estribosW1, W2, H1, H2. Any other code gets no label.
            for (int i = 0; i < despieceobj.Count; i++)
            {
                // The hook shown is ganchoStribos·√2 and is not rounded. For example, 0.1 prints
                // as 0.1414….
                if (despieceobj[i] == 0)
                    doc.AddEntity(getDrawingComponent.ShowText(new Vector2(despiecetextpoints[i].X, position.Y - 0.5 * height - parameters.text_offset), ties.ToString() + "ø" + tieSize +
                        " Hook=" + Math.Sqrt(ganchoStribos * ganchoStribos * 2), parameters.section_text_height));
                if (despieceobj[i] == 1)
                    doc.AddEntity(getDrawingComponent.ShowText(new Vector2(despiecetextpoints[i].X, position.Y - 0.5 * height - parameters.text_offset), (ties * estribosW1).ToString() + "ø" + tieSize +
                        " Hook=" + Math.Sqrt(ganchoStribos * ganchoStribos * 2), parameters.section_text_height));
                if (despieceobj[i] == 2)
                    doc.AddEntity(getDrawingComponent.ShowText(new Vector2(despiecetextpoints[i].X, position.Y - 0.5 * height - parameters.text_offset), (ties * estribosW2).ToString() + "ø" + tieSize +
                        " Hook=" + Math.Sqrt(ganchoStribos * ganchoStribos * 2), parameters.section_text_height));
                if (despieceobj[i] == 3)
                    doc.AddEntity(getDrawingComponent.ShowText(new Vector2(despiecetextpoints[i].X, position.Y - 0.5 * height - parameters.text_offset), (ties * estribosH1).ToString() + "ø" + tieSize +
                        " Hook=" + Math.Sqrt(ganchoStribos * ganchoStribos * 2), parameters.section_text_height));
                if (despieceobj[i] == 4)
                    doc.AddEntity(getDrawingComponent.ShowText(new Vector2(despiecetextpoints[i].X, position.Y - 0.5 * height - parameters.text_offset), (ties * estribosH2).ToString() + "ø" + tieSize +
                        " Hook=" + Math.Sqrt(ganchoStribos * ganchoStribos * 2), parameters.section_text_height));
            }

            // Warnings are printed only when the first entry is non-empty, so texto must hold at
            // least one entry. Line i goes 2i+1 text heights below the box top. Errors use 2i+2,
            // so the two lists alternate lines instead of overlapping.
            if (data.column_resultsJson.warning[this.index4].texto[0] != "")
            {
                for (int i = 0; i < data.column_resultsJson.warning[this.index4].texto.Count; i++)
                {
                    doc.AddEntity(getDrawingComponent.NormalText(new Vector2((corner1.X + corner2.X) / 2, corner1.Y - parameters.section_text_height * (i * 2 + 1)),
                        data.column_resultsJson.warning[this.index4].texto[i], parameters.section_text_height));
                }
            }
            if (data.column_resultsJson.errors[this.index4].texto[0] != "")
            {
                for (int i2 = 0; i2 < data.column_resultsJson.errors[this.index4].texto.Count; i2++)
                {
                    doc.AddEntity(getDrawingComponent.NormalText(new Vector2((corner1.X + corner2.X) / 2, corner1.Y - parameters.section_text_height * (i2 * 2 + 2)),
                        data.column_resultsJson.errors[this.index4].texto[i2], parameters.section_text_height));
                }
            }

            //Add volumetria_completa table_colunm
            if (!volumetria_completa.id_concrete.Contains(section))
            {
                // The first column with a given section name creates its concrete record.
                // id_concrete and concrete are parallel lists and must grow together.
                volumetria_completa.id_concrete.Add(section);
                volumetria_completa.concrete.Add(new Volumetria_concreto());
                volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].height = height;
                volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].width = width;

                volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].name = section;

                volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].lenght =
                    Vector3.Distance(new Vector3(data.frame_Data.Point1X[this.index1], data.frame_Data.Point1Y[this.index1], data.frame_Data.Point1Z[this.index1]),
                new Vector3(data.frame_Data.Point2X[this.index1], data.frame_Data.Point2Y[this.index1], data.frame_Data.Point2Z[this.index1]));
                // Volume is height × width × frame length. Weight is volume × pesoconcreto. For
                // example, 0.3 × 0.5 × 3 gives 0.45.
                volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].vol =
                    volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].height * volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].width *
                  Vector3.Distance(new Vector3(data.frame_Data.Point1X[this.index1], data.frame_Data.Point1Y[this.index1], data.frame_Data.Point1Z[this.index1]),
                  (new Vector3(data.frame_Data.Point2X[this.index1], data.frame_Data.Point2Y[this.index1], data.frame_Data.Point2Z[this.index1])));
                volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].peso = volumetria_completa.concrete[volumetria_completa.concrete.Count - 1].vol * parameters.pesoconcreto;

            }
            else
            {
                // A repeated section adds this frame's length and recomputes volume and weight
                // from the stored dimensions. For example, two 3 m frames of 0.3 × 0.5 give length
                // 6 and volume 0.9.
                int pos = volumetria_completa.id_concrete.IndexOf(section);
                volumetria_completa.concrete[pos].lenght += Vector3.Distance(new Vector3(data.frame_Data.Point1X[this.index1], data.frame_Data.Point1Y[this.index1], data.frame_Data.Point1Z[this.index1]),
                new Vector3(data.frame_Data.Point2X[this.index1], data.frame_Data.Point2Y[this.index1], data.frame_Data.Point2Z[this.index1]));
                volumetria_completa.concrete[pos].vol =
                    volumetria_completa.concrete[pos].height * volumetria_completa.concrete[pos].width *
                  volumetria_completa.concrete[pos].lenght;
                volumetria_completa.concrete[pos].peso = volumetria_completa.concrete[pos].vol * parameters.pesoconcreto;
            }
            //Add section to colunm JSON list
            if (!section_frames_list.names.Contains(section))
            {
                // A section name is registered only once, with its size, area and ties. Later
                // columns with the same name change nothing here, including the block.
                section_frames_list.names.Add(section);
                section_frames_list.sections_Frames.Add(new Sections_Frame());
                section_frames_list.sections_Frames[section_frames_list.sections_Frames.Count - 1].name = section;
                section_frames_list.sections_Frames[section_frames_list.sections_Frames.Count - 1].width = width;
                section_frames_list.sections_Frames[section_frames_list.sections_Frames.Count - 1].height = height;
                section_frames_list.sections_Frames[section_frames_list.sections_Frames.Count - 1].area = width * height;
                foreach (string id in ties_sections)
                {
                    // Each tie id in ties_sections (reset at the start of this call) must exist in
                    // volumetria_completa.id_ties, or the lookup index is −1. The stored tie is
                    // the result of Clone.
                    int pos = volumetria_completa.id_ties.IndexOf(id);
                    section_frames_list.sections_Frames[section_frames_list.sections_Frames.Count - 1].ties.Add(volumetria_completa.ties[pos].Clone() as Volumetria_Ties);
                    section_frames_list.sections_Frames[section_frames_list.sections_Frames.Count - 1].tienames.Add(id);
                }
                // The origin-centred copies gathered in elevation_sections become this section's
                // block.
                section_frames_list.sections_Frames[section_frames_list.sections_Frames.Count - 1].blocks_sections = getDrawingComponent.Createblock(elevation_sections, section);
            }


            //Creating Elevation
            if (!posiconcolumn_elevation.Contains(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1])))
            {
                posiconcolumn_elevation.Add(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]));
                column_elevation.Add(new Column_Elevation());
                column_elevation.Last().Posicion = new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]);
                column_elevation.Last().name.Add(label);
                column_elevation.Last().altura.Add(Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]),
                    (new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1]))));
                column_elevation.Last().alturatotal.Add(data.frame_Data.Point2Z[index1]);
                column_elevation.Last().width.Add(data.frame_Section.t2[index2]);
                column_elevation.Last().height.Add(data.frame_Section.t3[index2]);
                column_elevation.Last().angle.Add(data.frame_Data.Angle[index1]);
                column_elevation.Last().section_names.Add(section);
                //Stirup rebar
                column_elevation.Last().l1.Add(this.Long0B);
                column_elevation.Last().l2.Add(this.Long1);
                column_elevation.Last().l3.Add(this.Long0T);
                column_elevation.Last().s1.Add(Long);
                column_elevation.Last().s2.Add(Long2);
                column_elevation.Last().s3.Add(Long1);
                column_elevation.Last().height_beam.Add(data.frame_Data.lenghtoffsetJ[this.index1]);

                #region:Grids

                // Grid labels are found by exact ordinate match. An empty string means no grid
                // line at that coordinate.
                int posic = data.planosdata.OrdinateX.IndexOf(column_elevation.Last().Posicion.X);
                if (posic != -1)
                    column_elevation.Last().grid_1 = data.planosdata.GridLineIDX[posic];
                else
                    column_elevation.Last().grid_1 = "";
                posic = data.planosdata.OrdinateY.IndexOf(column_elevation.Last().Posicion.Y);
                if (posic != -1)
                    column_elevation.Last().grid_2 = data.planosdata.GridLineIDY[posic];
                else
                    column_elevation.Last().grid_2 = "";
                #endregion
            }
            else
            {
                // An existing stack gets this column appended to every parallel list.
                int pos = posiconcolumn_elevation.IndexOf(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]));
                column_elevation[pos].name.Add(label);
                column_elevation[pos].altura.Add(Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]),
                    (new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1]))));
                column_elevation[pos].alturatotal.Add(data.frame_Data.Point2Z[index1]);
                column_elevation[pos].width.Add(data.frame_Section.t2[index2]);
                column_elevation[pos].height.Add(data.frame_Section.t3[index2]);
                column_elevation[pos].angle.Add(data.frame_Data.Angle[index1]);
                column_elevation[pos].section_names.Add(section);
                //Stirup rebar
                column_elevation[pos].l1.Add(this.Long0B);
                column_elevation[pos].l2.Add(this.Long1);
                column_elevation[pos].l3.Add(this.Long0T);
                column_elevation[pos].s1.Add(Long);
                column_elevation[pos].s2.Add(Long2);
                column_elevation[pos].s3.Add(Long1);
                column_elevation[pos].height_beam.Add(data.frame_Data.lenghtoffsetJ[this.index1]);
                // When the new column's top elevation is higher than the previous last one, it
                // moves one place earlier. Insert a copy at s = Count−2, then remove the duplicate
                // at s+2. For example, alturatotal [3, 6] plus 9 becomes [3, 9, 6, 9] and then [3,
                // 9, 6].
                if (column_elevation[pos].alturatotal[column_elevation[pos].width.Count - 2] < column_elevation[pos].alturatotal.Last())
                {
                    int s = column_elevation[pos].width.Count - 2;
                    column_elevation[pos].name.Insert(s, column_elevation[pos].name.Last()); column_elevation[pos].altura.Insert(s, column_elevation[pos].altura.Last());
                    column_elevation[pos].alturatotal.Insert(s, column_elevation[pos].alturatotal.Last()); column_elevation[pos].width.Insert(s, column_elevation[pos].width.Last());
                    column_elevation[pos].height.Insert(s, column_elevation[pos].height.Last()); column_elevation[pos].angle.Insert(s, column_elevation[pos].angle.Last());
                    column_elevation[pos].section_names.Insert(s, column_elevation[pos].section_names.Last()); column_elevation[pos].l1.Insert(s, column_elevation[pos].l1.Last());
                    column_elevation[pos].l2.Insert(s, column_elevation[pos].l2.Last()); column_elevation[pos].l3.Insert(s, column_elevation[pos].l3.Last());
                    column_elevation[pos].s1.Insert(s, column_elevation[pos].s1.Last()); column_elevation[pos].s2.Insert(s, column_elevation[pos].s2.Last());
                    column_elevation[pos].s3.Insert(s, column_elevation[pos].s3.Last()); column_elevation[pos].height_beam.Insert(s, column_elevation[pos].height_beam.Last());

                    // After the insert, the original last entry sits at s+2, so that index is
                    // removed in every list to keep their lengths equal.
                    s = s + 2;
                    column_elevation[pos].name.RemoveAt(s); column_elevation[pos].altura.RemoveAt(s); column_elevation[pos].alturatotal.RemoveAt(s);
                    column_elevation[pos].width.RemoveAt(s); column_elevation[pos].height.RemoveAt(s); column_elevation[pos].angle.RemoveAt(s);
                    column_elevation[pos].section_names.RemoveAt(s); column_elevation[pos].l1.RemoveAt(s); column_elevation[pos].l2.RemoveAt(s);
                    column_elevation[pos].l3.RemoveAt(s); column_elevation[pos].s1.RemoveAt(s); column_elevation[pos].s2.RemoveAt(s);
                    column_elevation[pos].s3.RemoveAt(s); column_elevation[pos].height_beam.RemoveAt(s);
                }
            }

        }

    }
}

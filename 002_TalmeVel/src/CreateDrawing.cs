/*
 * Builds a DXF drawing of a structure from analysis results and saves it to a file the user picks.
 * Data stores the inputs, reads the source data and sets up layers. It then walks each story,
 * drawing grid lines, wall plans and sections, column plans and sections, foundation markers, beam
 * labels and beam details, and shifts the offset v right after each story so the stories sit side
 * by side. Afterwards it draws one column elevation per distinct position and passes the final
 * offset to Portico_Detalle, which draws each frame elevation further right. The fields index1 to
 * index4 are scratch indices that each loop overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;


namespace TalmeVel
{ 
    partial class CreateDrawing
    {
        /// <summary>
        /// Analysis data read from the input; every lookup in Data and the beam, column and wall
        /// drawing calls goes through it.
        /// </summary>
        public Data data;
        /// <summary>
        /// Shared drawing helper; Data creates it and gives it the same parameters object before
        /// any entity is built.
        /// </summary>
        public GetDrawingComponent getDrawingComponent;
        /// <summary>
        /// Scratch indices into the parallel lists of data, reassigned for each element; their
        /// values are only meaningful inside the loop iteration that set them.
        /// </summary>
        public int index1, index2, index3, index4;
        /// <summary>
        /// Anchor for wall section details, set once per story above the story name before that
        /// story's walls are processed.
        /// </summary>
        public Vector2 pos_wall;
        /// <summary>
        /// Entry point: builds the whole drawing in one pass and blocks on the save dialog at the
        /// end, so it returns only after the file is written.
        /// </summary>
        public void Data(UserParameters parametros, Data lectura)
        {

            getDrawingComponent = new GetDrawingComponent();
            parameters = parametros;
            getDrawingComponent.parameters = parameters;
            // Leg of a 45° right triangle whose hypotenuse is the tie hook length, i.e. tie_hook
            // divided by √2; for a hook of 10 this gives about 7.07.
            ganchoStribos =Math.Sqrt(parameters.tie_hook * parameters.tie_hook/2);
            data = lectura;
            // Must run after data is assigned and before LoadData below, which consumes source and
            // source2.
            DataRead(source);
            // Limits the save dialog to DXF files, with an option to show all files.
            savedirectory.Filter = "dxf (.dxf)|*.dxf|All Files (*.*)|*.*";
            // Layers must exist before any entity is created, because later calls pick layers by
            // index from getDrawingComponent.layers.
            getDrawingComponent.LayersInitialization();
            // The loaded content is placed to the left of the origin, clear of the first story
            // plan, which starts at x = 0.
            doc.AddEntity(getDrawingComponent.LoadData(source, source2, new Vector2(-parameters.space_betweenn_story - 14, 0)));

            // Running drawing offset: its X grows by one story width plus spacing per story and
            // its Y stays 0, so stories line up left to right.
            Vector2 v = new Vector2(0, 0);
            // The story count comes from the column element groups, so each per-story list used
            // below (walls, beams, foundations, names) must have at least this many entries.
            for (int story = 0; story < data.planosdata.columnsconcreteelements.Count; story++)
            {
                // The frame bounds span every frame element rather than only this story's; they
                // are recomputed every iteration so one story's widened bounds do not carry over
                // to the next.
                minX = Math.Min(data.frame_Data.Point1X.Min(), data.frame_Data.Point2X.Min());
                minY = Math.Min(data.frame_Data.Point1Y.Min(), data.frame_Data.Point2Y.Min());
                maxX = Math.Max(data.frame_Data.Point1X.Max(), data.frame_Data.Point2X.Max());
                maxY = Math.Max(data.frame_Data.Point1Y.Max(), data.frame_Data.Point2Y.Max());
                // Per-story bounds only widen the frame bounds; if a story has no entry, the
                // exception is swallowed and the frame bounds remain.
                try
                {
                    minX = Math.Min(data.planosdata.minX[story], minX);
                    minY = Math.Min(data.planosdata.minY[story], minY);
                    maxX = Math.Max(data.planosdata.maxX[story], maxX);
                    maxY = Math.Max(data.planosdata.maxY[story], maxY);
                }
                catch { }
                // A zero width plan (all points on one vertical line) is widened using the bounds
                // of all stories and the grid ordinates, so the plan, grid and offsets still get a
                // usable width.
                if (minX==maxX)
                {
                    minX = Math.Min(data.planosdata.minX.Min(), data.planosdata.OrdinateX.Min());
                    maxX = Math.Max(data.planosdata.maxX.Max(), data.planosdata.OrdinateX.Max());
                }
                if (minY == maxY)
                {
                    minY = Math.Min(data.planosdata.minY.Min(), data.planosdata.OrdinateY.Min());
                    maxY = Math.Max(data.planosdata.maxY.Max(), data.planosdata.OrdinateY.Max());
                }

                // Cumulative downward shift for the beam detail boxes of this story; it grows by
                // space_between_boxes per beam group.
                double c = 0;
                //Create story name
                doc.AddEntity(getDrawingComponent.ShowText(v + new Vector2((maxX - minX) / 2, maxY + parameters.offset_story_name_), data.planosdata.storys[story], parameters.title_text_height));

                //Creates the grind lines
                for (int gridX = 0; gridX < data.planosdata.GridLineIDX.Count; gridX++)
                {
                    // Only grid lines whose ordinate lies within the story's X range are drawn; X
                    // grid lines sit above the plan at maxY plus grind_length_ with rotation 0.
                    if (minX <= data.planosdata.OrdinateX[gridX] && maxX >= data.planosdata.OrdinateX[gridX] )
                    doc.AddEntity(getDrawingComponent.Create_Grid(v + new Vector2(data.planosdata.OrdinateX[gridX], maxY + parameters.grind_length_), parameters.grid_offset, 0, data.planosdata.GridLineIDX[gridX], parameters.plant_text_height_));
                }

                for (int gridY = 0; gridY < data.planosdata.GridLineIDY.Count; gridY++)
                {
                    // Y grid lines sit left of the plan at minX minus grind_length_ and are
                    // rotated 90 degrees.
                    if (minY <= data.planosdata.OrdinateY[gridY] && maxY >= data.planosdata.OrdinateY[gridY])
                    doc.AddEntity(getDrawingComponent.Create_Grid(v + new Vector2(minX - parameters.grind_length_, data.planosdata.OrdinateY[gridY]), parameters.grid_offset, 90, data.planosdata.GridLineIDY[gridY], parameters.plant_text_height_));
                }

                // Wall sections start above the story name, wall_plan_space higher than the name
                // offset.
                pos_wall = v + new Vector2(0, maxY + parameters.offset_story_name_ + parameters.wall_plan_space);

                for (int muros = 0; muros < data.planosdata.wallselements[story].pier.Count; muros++)
                {
                    // Looks up the pier by name in the story's pier results, then its section in
                    // the section designer list; a missing pier or story makes the indexer throw,
                    // which is caught and treated as having no section.
                    try
                    {
                        index1 = data.planosdata.pier_Results[story].Pier_name.IndexOf(data.planosdata.wallselements[story].pier[muros]);
                        index2 = data.sectionDesigner.nameSDpier.IndexOf(data.planosdata.pier_Results[story].PierSec[index1]);
                    }
                    catch
                    { index2 = -1; }

                    // The wall plan is always drawn, even when no section designer data is found.
                    Create_Story_Wall(data.planosdata.wallselements[story].wall[muros].p1, data.planosdata.wallselements[story].wall[muros].p2, data.planosdata.wallselements[story].pier[muros], data.planosdata.wallselements[story].wall[muros].thickness, v);
                    // The wall section is drawn only when the pier's section exists in the section
                    // designer data.
                    if (index2 != -1)
                    {
                        Createsectiondesigner_wall(pos_wall, data.sectionDesigner.SDpier[index2], index1, story, data.planosdata.wallselements[story].wall[muros]);
                    }
                }

                //Column plan and section 
                for (int i = 0; i < data.planosdata.columnsconcreteelements[story].unique.Count; i++)
                {
                    // Array.IndexOf returns -1 for a missing name and the later indexers would
                    // then throw, so every unique column name must exist in frame_Data.MyName.
                    index1 = Array.IndexOf(data.frame_Data.MyName, data.planosdata.columnsconcreteelements[story].unique[i]);
                    index2 = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[index1]);
                    index3 = data.column_Rebar.Name.FindIndex(n => n == data.frame_Data.PropName[index1]);
                    index4 = data.column_resultsJson.ColumnName.FindIndex(n => n == data.planosdata.columnsconcreteelements[story].unique[i]);
                
                    // Type 3 columns use section designer geometry: index2 is re-pointed from the
                    // frame section list to the section designer list, the drawing angle is the
                    // frame angle minus the designer angle, and the length is the 3D distance
                    // between the end points.
                    if (data.frame_Data.typerebar[index1] == 3)
                    {
                        // The section goes below the plan, shifted down by the plan height plus
                        // space_between_story_and_column and measured from the column's plan
                        // position.
                        index2 = data.sectionDesigner.nameSDcolumn.IndexOf(data.frame_Data.PropName[index1]);
                        //Create  the section
                        Createsectiondesigner_column(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v, new Vector2(0, minY - maxY - parameters.space_between_story_and_column), data.sectionDesigner.SDcolumn[index2], data.frame_Data.PropName[index1], data.frame_Data.Angle[index1] - data.sectionDesigner.angleSDcolumn[index2], Vector3 .Distance( new Vector3( data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]), new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1])), data.planosdata.columnsconcreteelements[story].label[i], data.planosdata.storys[story]);

                        doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[11], new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v + new Vector2(parameters.x_position_labels, parameters.y_position_labels), data.planosdata.columnsconcreteelements[story].label[i], parameters.plant_text_height_));
                   }
                else
                {

                        //Column Rebar option to fill concrete
                        if (data.column_Rebar.Pattern[index3] == 1) //Rebarpattern = rectangular
                        {
                            // Fills a t2 by t3 box at the column's end point, rotated to the frame
                            // angle minus 90 degrees.
                            doc.AddEntity(getDrawingComponent.CreateFillBox(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v, data.frame_Section.t2[index2], data.frame_Section.t3[index2], AciColor.Default, AciColor.Blue, data.frame_Data.PropName[index1] + "-fill", (data.frame_Data.Angle[index1] - 90), getDrawingComponent.layers[7]));
                            doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[11], new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v + new Vector2(parameters.x_position_labels, parameters.y_position_labels), data.planosdata.columnsconcreteelements[story].label[i], parameters.plant_text_height_));

                            //Create the section---------------
                            CreateColunmSection(data.frame_Section.t2[index2], data.frame_Section.t3[index2], new Vector2(data.frame_Data.Point2X[index1], minY - maxY - parameters.space_between_story_and_column + data.frame_Data.Point2Y[index1]) + v, data.column_Rebar.RCdiam[index3], data.column_Rebar.REstdiam[index3], data.column_Rebar.REdiam[index3], data.column_Rebar.NumberR3Bars[index3], data.column_Rebar.NumberR2Bars[index3], data.planosdata.columnsconcreteelements[story].label[i], data.column_Rebar.LongitCornerRebarSize[index3], data.column_Rebar.RebarSize[index3], data.planosdata.storys[story], data.frame_Data.PropName[index1], data.column_Rebar.Cover[index3], data.column_Rebar.TieSize[index3]);
                            //--------------------
                        }
                        if (data.column_Rebar.Pattern[index3] == 2)//Rebarpattern = circular
                        {

                            // A circular column's diameter is t3, so the fill uses t3 and the
                            // section below receives t3 / 2 as its radius.
                            doc.AddEntity(getDrawingComponent.CreateFillCircle(data, new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v, data.frame_Section.t3[index2], data.frame_Data.PropName[index1] + "-fill", getDrawingComponent.layers[7]));
                            doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[11], new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v + new Vector2(parameters.x_position_labels, parameters.y_position_labels), data.planosdata.columnsconcreteelements[story].label[i], parameters.plant_text_height_));

                            //Create the section----------
                            CreateColunmCicle(new Vector2(data.frame_Data.Point2X[index1], minY - maxY - parameters.space_between_story_and_column + data.frame_Data.Point2Y[index1]) + v, (data.frame_Section.t3[index2] / 2), data.column_Rebar.Cover[index3], data.column_Rebar.REdiam[index3], data.column_Rebar.REstdiam[index3], data.column_Rebar.NumberCBars[index3], data.planosdata.columnsconcreteelements[story].label[i], data.column_Rebar.RebarSize[index3], data.planosdata.storys[story], data.frame_Data.PropName[index1], data.column_Rebar.TieSize[index3]);
                        }
                        // --------------------

                }
                }

                //******** Isolated Foundations
                for (int i = 0; i < data.planosdata.colelement[story].unique.Count; i++)
                {
                    // Foundation markers and concrete column squares come from a separate element
                    // group (colelement), looked up by name the same way as the columns above.
                    index1 = Array.IndexOf(data.frame_Data.MyName, data.planosdata.colelement[story].unique[i]);
                    // Type 4 frames are marked with a triangle and labelled on layer 13.
                    if (data.frame_Data.typerebar[index1] == 4)  //frame = Isolated Foundation 
                    {
                        doc.AddEntity(getDrawingComponent.CreateTriangle(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v));
                        doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[13], new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v + new Vector2(parameters.x_position_labels, parameters.y_position_labels), data.planosdata.colelement[story].label[i], parameters.plant_text_height_));
                    }

                    //Section Concrete Column
                    if (data.frame_Data.typerebar[index1] == 5 || data.frame_Data.typerebar[index1] == 3)   //frame = concrete column
                    {

                        doc.AddEntity(getDrawingComponent.CreatePolyConcrete(new Vector2(data.frame_Data.Point2X[index1] - parameters.dimension_rectagle_concrete / 2, data.frame_Data.Point2Y[index1] + parameters.dimension_rectagle_concrete / 2) + v, new Vector2(data.frame_Data.Point2X[index1] + (parameters.dimension_rectagle_concrete / 2), data.frame_Data.Point2Y[index1] - parameters.dimension_rectagle_concrete / 2) + v, getDrawingComponent.layers[12]));
                        doc.AddEntity(getDrawingComponent.ShowText(getDrawingComponent.layers[12], new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v + new Vector2(parameters.x_position_labels, parameters.y_position_labels), data.planosdata.colelement[story].label[i], parameters.plant_text_height_));

                    }


                }


                //Draw Beams------
                //give name to Beams
                for (int i = 0; i < data.planosdata.beamelement[story].unique.Count; i++)
                {

                    // Labels every listed beam in plan between its two frame end points.
                    index1 = Array.IndexOf(data.frame_Data.MyName, data.planosdata.beamelement[story].unique[i]);

                    Create_Beam_Story(new Vector2(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1]) + v, new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v, data.planosdata.beamelement[story].label[i], 0);
                }

                //Creates beam section design of any environment they belong to
                for (int i = 0; i < data.planosdata.beamsconcreteelements[story].beam.Count; i++)
                {

                    //gives name in all the concrete beams
                    for (int j = 0; j < data.planosdata.beamsconcreteelements[story].beam[i].label.Count; j++)
                    {
                        // Loops over label.Count but reads unique[j], so both lists must line up
                        // for each group.
                        index1 = Array.IndexOf(data.frame_Data.MyName, data.planosdata.beamsconcreteelements[story].beam[i].unique[j]);
                        // Groups whose name contains "beam" show the group name only on the middle
                        // span (index Count / 2, so span 2 of 5 or span 2 of 4) and leave the
                        // others blank; other groups show each span's own label.
                        Create_Beam_Story(new Vector2(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1]) + v, new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]) + v, data.planosdata.beamsconcreteelements[story].names[i].Contains("beam") ? j == data.planosdata.beamsconcreteelements[story].beam[i].label.Count / 2 ? data.planosdata.beamsconcreteelements[story].names[i] : "" : data.planosdata.beamsconcreteelements[story].beam[i].label[j], 0);
                    }

                    // The detail origin is below the column sections: for minY 0, maxY 20,
                    // spacings of 5 and 3 and c 0, it sits at y = -28 and each later group moves
                    // down by space_between_boxes.
                    Vector2 origin = v + new Vector2(minX, minY - (maxY - minY) - parameters.space_between_story_and_column - parameters.space_between_Columns_and_Beam - c);

                    Create_Beam_Detail(origin, data.planosdata.beamsconcreteelements[story].beam[i], parameters.beam_cover, data.planosdata.beamsconcreteelements[story].names[i] + "-" + data.planosdata.storys[story]);


                    // Uses the same origin as the detail so the plan selection lines up with the
                    // box it belongs to.
                    ViweBeamPlanSelecetion(story, origin, data.planosdata.beamsconcreteelements[story].beam[i].label);

                    c += parameters.space_between_boxes;
                }

 

                // Moves the offset right by the story width plus space_betweenn_story, so the next
                // story starts clear of this one.
                v = new Vector2(v.X + maxX - minX + parameters.space_betweenn_story, v.Y);

            }






            // Keeps the first column elevation found at each position so a column shared across
            // stories is drawn once.
            List<Column_Elevation> columns = new List<Column_Elevation>();


            // The inner pass repeats once per X grid ID; after the first pass Exists skips every
            // position already added, and with no X grid IDs the list stays empty.
            foreach (string p in data.planosdata.GridLineIDX)
            {
                for (int i = 0; i < column_elevation.Count; i++)
                {

                    if (!columns.Exists(c => c.Posicion == column_elevation[i].Posicion))
                    {
                        columns.Add(column_elevation[i]);
                    }
                }
            }

            // Column elevations are laid out right to left, each Space_Between_Columns further
            // left of the one before.
            foreach (Column_Elevation c in columns)
            {
                Column(c, move_Columna);
                move_Columna += new Vector2(-parameters.Space_Between_Columns, 0);
            }

            // Frame elevations start at the offset reached after the last story, so they sit to
            // the right of all plans.
            Portico_Detalle(v);
            // Get a file from the user to save
            while (savedirectory.FileName == "")
            {
                savedirectory.ShowDialog();
            }
            doc.Save(savedirectory.FileName);
        }
        /// <summary>
        /// Draws each frame's beams and columns in elevation, starting at positionStory and moving
        /// right by the frame width plus space_betweenn_story after each frame. It also fills and
        /// clears the torsion bar lists once per beam.
        /// </summary>
        public void Portico_Detalle(Vector2 positionStory)
        {
            foreach (Portico p in Porticos)
            {
                Vector2 origen = new Vector2(0, 0) + positionStory;

                // Sentinel bounds that the first column or beam end replaces; they size and centre
                // the frame title.
                double minx = 100000000000000000, maxx = -100000000000000000, maxh = -100000000000000000;

                // Column positions already drawn in this frame, so a column shared by neighbouring
                // beams is drawn once.
                List<Vector2> practice = new List<Vector2>();

                foreach (Beam_portico beam in p.Beams)
                {
                    
                    List<Vector2> beamPos = new List<Vector2>();
                    List<double> pt = new List<double>();
                    List<double> pb = new List<double>();
                    List<double> colWidths = new List<double>();
                    // Each support position along the beam gives one beam point at the beam's
                    // height and exactly one entry in colWidths, so both lists stay parallel.
                    foreach (double pos in beam.beamelevation.P)
                    {
                        beamPos.Add(origen + new Vector2(pos,  beam.Beam_height));

                        Vector2 col;
                        // In an X direction frame the support's plan position is (pos, frame
                        // ordinate); in a Y direction frame the two are swapped. The match in
                        // column_elevation compares Vector2 values exactly.
                        if (p.direccion == "X")
                        {
                            col = new Vector2(pos, p.pos);
                            int num = column_elevation.FindIndex(c => c.Posicion == col);

                            if (num != -1)
                            {
                                double width = 0;
                                
                                // The column counts only if the beam height lies within its height
                                // range; otherwise it adds a width of 0 and is not drawn for this
                                // beam.
                                if (beam.Beam_height <= column_elevation[num].alturatotal.Max() && beam.Beam_height >= column_elevation[num].alturatotal.Min())
                                {
                                    // With no height data the widest width is used; otherwise each
                                    // rotation is rounded to quarter turns: even (0° or 180°)
                                    // takes the largest height in an X frame, odd (90°) the
                                    // largest width, and the greatest of these is kept.
                                    if (column_elevation[num].height.Count == 0) width = column_elevation[num].width.Max();
                                    else
                                    {
                                        for (int i = 0; i < column_elevation[num].width.Count; i++)
                                        {
                                            double nw = 0;
                                            if (Math.Round(column_elevation[num].angle[i] / 90,0) % 2 == 0) nw = column_elevation[num].height.Max();
                                            else nw = column_elevation[num].width.Max();
                                            if (width < nw) width = nw;
                                        }
                                    }

                                    if (!practice.Contains(col))
                                    {
                                        practice.Add(col);

                                        Vector2 col1 = Vector2.Zero;
                                        // The column is anchored at its top: the along-frame
                                        // coordinate, the highest value in alturatotal, then moved
                                        // by the frame origin.
                                        col1 = new Vector2(col.X, column_elevation[num].alturatotal.Max());
                                        col1 += origen;

                                        if (col1.X < minx) minx = col1.X;
                                        if (col1.X > maxx) maxx = col1.X;

                                        // The column is drawn with twice the beam's largest V
                                        // value.
                                        Column_portico(column_elevation[num], col1, beam.beamelevation.V.Max() * 2, width);
                                    }
                                }
                                colWidths.Add(width);
                            }
                            else
                            { colWidths.Add(0); }
                        }

                        else if (p.direccion == "Y")
                        {
                            // Y frame: the frame ordinate is the X coordinate and the support
                            // position the Y coordinate.
                            col = new Vector2(p.pos, pos);
                            int num = column_elevation.FindIndex(c => c.Posicion == col);

                            if (num != -1)
                            {
                                double width = 0;
                                if (beam.Beam_height <= column_elevation[num].alturatotal.Max() && beam.Beam_height >= column_elevation[num].alturatotal.Min())
                                {
                                    if (column_elevation[num].height.Count == 0) width = column_elevation[num].width.Max();
                                    else
                                    {
                                        for (int i = 0; i < column_elevation[num].width.Count; i++)
                                        {
                                            double nw = 0;
                                            // Same quarter-turn rule as the X frame but with width
                                            // and height swapped, since the frame views the column
                                            // from the other axis.
                                            if (Math.Round(column_elevation[num].angle[i] / 90, 0) % 2 == 0) nw = column_elevation[num].width.Max();
                                            else nw = column_elevation[num].height.Max();
                                            if (width < nw) width = nw;
                                        }
                                    }
                                    if (!practice.Contains(col))
                                    {
                                        practice.Add(col);

                                        Vector2 col1 = Vector2.Zero;
                                        // For a Y frame the along-frame coordinate is col.Y, so
                                        // the elevation's horizontal axis is the plan Y.
                                        col1 = new Vector2(col.Y, column_elevation[num].alturatotal.Max());
                                        col1 += origen;

                                        if (col1.X < minx) minx = col1.X;
                                        if (col1.X > maxx) maxx = col1.X;

                                        Column_portico(column_elevation[num], col1, beam.beamelevation.V.Max() * 2, width);
                                    }
                                }

                                colWidths.Add(width);
                            }
                            else
                            { colWidths.Add(0); }
                        }
                        else { colWidths.Add(0); }
                    }

                    // Non-zero top bar positions are shifted from the beam's plan start (p[0].X)
                    // to its elevation start (P[0]) and then by the origin: with origen.X 100, d
                    // 7, p[0].X 5 and P[0] 2 the bar lands at 104. Zeros stay 0.
                    foreach (double d in beam.pt)
                    {
                        if (d != 0) pt.Add( origen.X+d - beam.p[0].X + beam.beamelevation.P[0]);
                        else pt.Add(0);
                    }
                    foreach (double d in beam.pb)
                    {
                        if (d != 0) pb.Add(origen.X + d - beam.p[0].X + beam.beamelevation.P[0]);
                        else pb.Add(0);
                    }

                    // Holds elevation entities in index 0 and section entities in index 1, so
                    // DrawBean_porticos must return at least two lists.
                    List<List<EntityObject>> lista = new List<List<EntityObject>>();

                    lista.AddRange(DrawBean_porticos(beamPos, colWidths, beam.beamelevation, beam.cover));

                    // Top and bottom rebar are added to the elevation list after the beam outline.
                    lista[0].AddRange(DrawBeanTopCRebar_porticos(beamPos, colWidths, 0, beam.beamelevation, beam.cover, 0, pt, 0, "", beam.adctop, beam.pareatop));
                    lista[0].AddRange(DrawBeanBotCRebar_porticos(beamPos, colWidths, 0, beam.beamelevation, beam.cover, 0, pb, 0, "", beam.adcbot, beam.pareabot));

                    // The torsion lists are read as parallel lists here and cleared at the end of
                    // this beam, so one beam's torsion bars are never drawn with the next beam.
                    for (int i = 0; i < p1torsion.Count; i++)
                    {
                        lista[0].AddRange(DrawLinesMiddle_entities(p1torsion[i], p2torsion[i], barrastorsion[i], false));
                    }
                    // The entities already carry absolute coordinates, so both blocks are inserted
                    // at (0, 0) with no rotation.
                    Block bloque = getDrawingComponent.Createblock(lista[0], beam.name);
                    Block bloque2 = getDrawingComponent.Createblock(lista[1], beam.name + "- SECT");

                    // The beam's first and last support points widen the frame's horizontal extent
                    // for centring the title.
                    if (beamPos[0].X < minx) minx = beamPos[0].X; if (beamPos.Last().X > maxx) maxx = beamPos.Last().X;

                    doc.AddEntity((getDrawingComponent.Insertblock(doc, new Vector2(0, 0), bloque, 0, getDrawingComponent.layers[27])));
                    doc.AddEntity(getDrawingComponent.Insertblock(doc, new Vector2(0, 0), bloque2, 0, getDrawingComponent.layers[27]));
                    if (maxh < beam.Beam_height) maxh = beam.Beam_height;

                    barrastorsion.Clear(); p1torsion.Clear(); p2torsion.Clear();
                }                

                // The title is centred over the frame's horizontal extent and placed
                // offset_story_name_ above its highest beam.
                doc.AddEntity(getDrawingComponent.NormalText(new Vector2((maxx+minx)/2, maxh+parameters.offset_story_name_), p.name, parameters.title_text_height));

               
                // The next frame starts space_betweenn_story to the right of this frame's right
                // edge, back on the y = 0 line.
                positionStory = new Vector2(maxx + parameters.space_betweenn_story, 0);
            }
        }

    }
}

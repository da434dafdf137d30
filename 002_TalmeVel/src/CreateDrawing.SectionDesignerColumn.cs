/*
 * Draws one column's reinforced cross-section into the DXF document and records what later
 * elevation drawings need. A single method walks the section designer figures (polygons,
 * rectangular, circular, line and single rebars) and adds each shape to `doc` twice. One copy is
 * offset to the detail position; the other is kept in local coordinates in `elevation_sections`
 * for a reusable block. Along the way it grows a bounding box, which then sizes the contour box,
 * confinement lengths and stored section dimensions. It relies on class state being set before the
 * call: `index1` for frame data, `index2` for section data and `index4` for results. It also
 * appends to the shared `section_frames_list`, `posiconcolumn_elevation` and `column_elevation`.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using netDxf;
using netDxf.Entities;
using netDxf.Objects;
using netDxf.Tables;
using netDxf.Blocks;
using netDxf.Header;
using netDxf.Collections;

using ETABSv17;
using ETABS2016;

// Additional Libary
using Newtonsoft.Json;

namespace TalmeVel
{
    internal partial class CreateDrawing
    {
        /// <summary>
        /// Each figure is drawn in detail coordinates (pos plus the detail offset) and also copied
        /// at its own origin for the section block. The hatch fill goes into a separate block
        /// inserted at pos with the given angle. The min/max extents gathered from every figure
        /// then size the label box, the L0/L1 texts and the per-section width and height.
        /// </summary>
        public void Createsectiondesigner_column(Vector2 pos, Vector2 posdetalle, SectionDesignerfigures sectionDesigner, string section, double angle, double length, string label, string story)
        {

            // Reset on every call, so the block built further down contains only this section's
            // shapes.
            elevation_sections = new List<EntityObject>();


            // From here on posdetalle is absolute: the offset passed in is relative to pos.
            posdetalle = pos + posdetalle;
            // Start the extents with sentinels so the first real coordinate always replaces them.
            // If the figure has no geometry at all, they stay as they are, and width and height
            // later come out as their difference.
            double maxX = -900000000;
            double minX = 900000000;
            double maxY = -900000000;
            double minY = 900000000;

            // Parallel lists: barsizes[k] is a bar size name and numberbars[k] is how many bars of
            // that size were met so far.
            List<string> barsizes = new List<string>();
            List<int> numberbars = new List<int>();

            // Solid hatches of all polygons, gathered here and inserted together as one block
            // after the polygon loop.
            List<EntityObject> hatch = new List<EntityObject>();

            AciColor hatchClor = AciColor.ByBlock;
            AciColor hatchClor2 = AciColor.ByLayer;

            // Secciones Poligonos
            foreach (SDPoly poly in sectionDesigner.polys)
            {
                // Three copies of each outline: lw bounds the hatch in local coordinates,
                // lwdetalle is drawn at the detail position, and lwdetalle_sec goes into the
                // section block.
                LwPolyline lw = new LwPolyline();
                LwPolyline lwdetalle = new LwPolyline();
                LwPolyline lwdetalle_sec = new LwPolyline();

                foreach (Vector2 vertex in poly.contorno)
                {
                    if (minX > vertex.X)
                        minX = vertex.X;
                    if (maxX < vertex.X)
                        maxX = vertex.X;
                    if (minY > vertex.Y)
                        minY = vertex.Y;
                    if (maxY < vertex.Y)
                        maxY = vertex.Y;


                    // Only contour vertices extend the extents for polygons; bar circles inside
                    // them do not.
                    lw.Vertexes.Add(new LwPolylineVertex(vertex));
                    lwdetalle_sec.Vertexes.Add(new LwPolylineVertex(vertex));
                    lwdetalle.Vertexes.Add(new LwPolylineVertex(vertex + posdetalle));
                }
                lw.IsClosed = true;
                lw.Color = hatchClor;

                // Agregar hatch
                List<HatchBoundaryPath> hatchpath = new List<HatchBoundaryPath>() { new HatchBoundaryPath(new List<EntityObject>() { lw}) };
                // The hatch boundary is lw itself, which is not added to doc directly; it only
                // reaches the drawing through the fill block.
                Hatch hatch1 = new Hatch(HatchPattern.Solid, hatchpath, associative: true);
                hatch1.Color = hatchClor2;
                hatch.Add(hatch1);

                lwdetalle.IsClosed = true;
                lwdetalle.Layer = getDrawingComponent.layers[7];

                lwdetalle_sec.IsClosed = true;
                lwdetalle_sec.Layer = getDrawingComponent.layers[7];
                // The detail outline goes straight into the document, while the local copy waits
                // in elevation_sections for Createblock.
                doc.AddEntity(lwdetalle);
                elevation_sections.Add(lwdetalle_sec);

                // Secciones barras de poligonos
                for (int i = 0; i < poly.cornerbarpos.Count; i++)
                {
                    // Every bar is created twice, once shifted by posdetalle for the visible
                    // detail and once unshifted for the section block.
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, poly.cornerbarpos[i] + posdetalle, poly.cornerbardiam[i], "Rebar"));
                    elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, poly.cornerbarpos[i], poly.cornerbardiam[i], "Rebar"));
                    // Tally by size: a known size bumps its counter at the same index, a new size
                    // is appended with count 1.
                    if (barsizes.Contains(poly.cornerbarsize[i]))
                        numberbars[barsizes.IndexOf(poly.cornerbarsize[i])]+=1;
                    else
                    {
                        barsizes.Add(poly.cornerbarsize[i]);
                        numberbars.Add(1);
                    }
                    Vector2 edgeVector;
                    Vector2 posi = poly.cornerbarpos[i];
                    // Corner i pairs with corner i+1, and the last corner wraps back to corner 0,
                    // so the corners form a closed ring of edges.
                    if (i < poly.cornerbarpos.Count - 1)
                    {
                        edgeVector = poly.cornerbarpos[i + 1] - poly.cornerbarpos[i];
                    }   
                    else
                    {
                        edgeVector = poly.cornerbarpos[0] - poly.cornerbarpos[i];
                    }


                    // The edgebarnumber[i] bars are spaced evenly strictly between the two corners
                    // at fractions j/(n+1). For example, n = 2 on an edge from (0,0) to (0.3,0)
                    // puts bars at x = 0.1 and 0.2; n = 0 draws none.
                    for (int j = 1; j < poly.edgebarnumber[i] +1; j++)
                    {
                        Vector2 d_pos = posi + edgeVector*j/(poly.edgebarnumber[i]+1) + posdetalle;
                        doc.AddEntity(getDrawingComponent.CreateFillCircle(data, d_pos, poly.edgebardiam[i], "Rebar"));
                        // Subtracting posdetalle again gives the same bar in local coordinates for
                        // the section block.
                        elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, d_pos - posdetalle, poly.edgebardiam[i], "Rebar"));

                    }
                }
            }
            // All polygon fills become one block named after the section with "-fill" appended,
            // placed at pos and rotated by angle; the detail copies above are not rotated.
            doc.AddEntity(getDrawingComponent.Insertblock(pos, hatch, section+"-fill", angle, getDrawingComponent.layers[7]));

            // Secciones Barras rectangulares

            foreach (SDRectRebar rect in sectionDesigner.rectRebars)
            {
                // Rectangular rebars follow the same corner-ring and evenly spaced edge-bar rule
                // as polygons, but here corner bar centres also set the extents.
                for (int i = 0; i < rect.cornerbarpos.Count; i++)
                {
                    if (minX > rect.cornerbarpos[i].X)
                        minX = rect.cornerbarpos[i].X;
                    if (maxX < rect.cornerbarpos[i].X)
                        maxX = rect.cornerbarpos[i].X;
                    if (minY > rect.cornerbarpos[i].Y)
                        minY = rect.cornerbarpos[i].Y;
                    if (maxY < rect.cornerbarpos[i].Y)
                        maxY = rect.cornerbarpos[i].Y;
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, rect.cornerbarpos[i] + posdetalle, rect.cornerbardiam[i], "Rebar"));
                    elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, rect.cornerbarpos[i], rect.cornerbardiam[i], "Rebar"));
                    if (barsizes.Contains(rect.cornerbarsize[i]))
                        numberbars[barsizes.IndexOf(rect.cornerbarsize[i])]+=1;
                    else
                    {
                        barsizes.Add(rect.cornerbarsize[i]);
                        numberbars.Add(1);
                    }

                        Vector2 edgeVector;
                    Vector2 posi = rect.cornerbarpos[i];
                    if (i < rect.cornerbarpos.Count - 1)
                    {
                        edgeVector = rect.cornerbarpos[i + 1] - rect.cornerbarpos[i];
                    }
                    else
                    {
                        edgeVector = rect.cornerbarpos[0] - rect.cornerbarpos[i];
                    }


                    for (int j = 1; j < rect.edgebarnumber[i] + 1; j++)
                    {
                        Vector2 d_pos = posi + edgeVector * j / (rect.edgebarnumber[i] + 1) + posdetalle;
                        doc.AddEntity(getDrawingComponent.CreateFillCircle(data, d_pos, rect.edgebardiam[i], "Rebar"));
                        elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, d_pos - posdetalle, rect.edgebardiam[i], "Rebar"));

                    }
                }
            }

            // Dibujo barras circunferenciales

            foreach (SDCircularRebar circ in sectionDesigner.circrebars)
            {
                // With bar and tie diameters db and dt, bar centres sit at radio - (dt + db/2)
                // from the centre, so the bar touches the inside of the tie. For example, diametro
                // 0.6, db 0.02 and dt 0.01 give radio 0.3, moveradio 0.02, bar circle radius 0.28
                // and d_tie 0.015.
                double d_tie = (circ.bardiam + circ.tiediam) / 2;
                double moveradio = circ.tiediam + circ.bardiam / 2;
                double rec = d_tie;
                double radio = circ.diametro / 2;
                // Radians for the Cos/Sin bar placement below; the Rotar_vector calls for the tie
                // receive the unconverted circ.rotacion instead.
                double rotacion = circ.rotacion * Math.PI / 180;


                Vector2 center = circ.posicion + posdetalle;

                // The full outer circle, not the bar ring, sets the extents.
                if (minX > circ.posicion.X-radio)
                    minX = circ.posicion.X - radio;
                if (maxX < circ.posicion.X + radio)
                    maxX = circ.posicion.X + radio;
                if (minY > circ.posicion.Y - radio)
                    minY = circ.posicion.Y - radio;
                if (maxY < circ.posicion.Y + radio)
                    maxY = circ.posicion.Y + radio;


                // The whole ring counts as numberbar bars of one size.
                if (barsizes.Contains(circ.barsize))
                    numberbars[barsizes.IndexOf(circ.barsize)]+= circ.numberbar;
                else
                {
                    barsizes.Add(circ.barsize);
                    numberbars.Add(circ.numberbar);
                }

                List<Vector2> linetie = new List<Vector2>();
                // Steps 2π/numberbar around the circle starting at the rotation angle; with 8 bars
                // and no rotation the bars fall at every 45°.
                for (double i = 0 + rotacion; i < Math.PI*2+rotacion; i += Math.PI*2/circ.numberbar)
                {
                    doc.AddEntity( getDrawingComponent.CreateFillCircle(data, center + new Vector2(Math.Cos(i), Math.Sin(i)) * (radio - moveradio), circ.bardiam, "Rebar"));
                    elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, center-posdetalle + new Vector2(Math.Cos(i), Math.Sin(i)) * (radio - moveradio), circ.bardiam, "Rebar"));
                }

                // The seven points trace a tie across the diameter and back, with an angled hook
                // at each end offset ±rec from the axis. The x reach radio - moveradio + d_tie is
                // the outer edge of a bar plus half the tie. The hook's x length is
                // ganchoStribos·√2, e.g. 0.1414 for 0.1.
                linetie.Add(center + getDrawingComponent.Rotar_vector(new  Vector2(radio- moveradio+d_tie- Math.Sqrt(ganchoStribos* ganchoStribos*2) - rec, - rec),circ.rotacion));
                linetie.Add(center + getDrawingComponent.Rotar_vector(new  Vector2(radio- moveradio+d_tie - rec, - rec),circ.rotacion));
                linetie.Add(center + getDrawingComponent.Rotar_vector(new  Vector2(radio- moveradio+d_tie, 0),circ.rotacion));
                linetie.Add(center + getDrawingComponent.Rotar_vector(new  Vector2(-radio+moveradio- d_tie, 0),circ.rotacion));
                linetie.Add(center + getDrawingComponent.Rotar_vector(new  Vector2(radio- moveradio+d_tie, 0),circ.rotacion));
                linetie.Add(center + getDrawingComponent.Rotar_vector(new  Vector2(radio- moveradio+d_tie - rec, +rec),circ.rotacion));
                linetie.Add(center + getDrawingComponent.Rotar_vector(new  Vector2(radio- moveradio+d_tie - Math.Sqrt(ganchoStribos* ganchoStribos*2) - rec, +rec),circ.rotacion));
                // The detail tie is built from the absolute points first; the same list is then
                // shifted in place to local coordinates for the block copy, so this call must come
                // before the loop below.
                doc.AddEntity(getDrawingComponent.CreatePolyTie(mirror, linetie, circ.tiediam));
                for (int i = 0; i < linetie.Count; i++)
                {
                    linetie[i] = linetie[i] - posdetalle;
                }
                elevation_sections.Add(getDrawingComponent.CreatePolyTie(mirror, linetie, circ.tiediam));


            }


            //Dibujo barras lineales
            foreach (SDLineRebar linebar in sectionDesigner.lineRebars)
            {
                // Both end points of a line bar set the extents whether or not bars are drawn at
                // them.
                Vector2 vector = linebar.p2 - linebar.p1;
                if (minX > linebar.p1.X)
                    minX = linebar.p1.X;
                if (maxX < linebar.p1.X)
                    maxX = linebar.p1.X;
                if (minY > linebar.p1.Y)
                    minY = linebar.p1.Y;
                if (maxY < linebar.p1.Y)
                    maxY = linebar.p1.Y;

                if (minX > linebar.p2.X)
                    minX = linebar.p2.X;
                if (maxX < linebar.p2.X)
                    maxX = linebar.p2.X;
                if (minY > linebar.p2.Y)
                    minY = linebar.p2.Y;
                if (maxY < linebar.p2.Y)
                    maxY = linebar.p2.Y;


                // The tally adds linebar.barnumber in both branches below, so it is the total
                // number of bars drawn on the line either way.
                if (barsizes.Contains(linebar.barsize))
                    numberbars[barsizes.IndexOf(linebar.barsize)]+= linebar.barnumber;
                else
                {
                    barsizes.Add(linebar.barsize);
                    numberbars.Add(linebar.barnumber);
                }

                int barnumber;


                // With endbar, barnumber counts the two end bars, drawn here, plus barnumber-2
                // between them. Without it, barnumber+2 makes the loop place exactly
                // linebar.barnumber bars between the ends, with none at p1 or p2.
                if (linebar.endbar)
                {
                    barnumber = linebar.barnumber;
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, linebar.p1 + posdetalle, linebar.bardiam, "Rebar"));
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, linebar.p2 + posdetalle, linebar.bardiam, "Rebar"));
                    elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, linebar.p1, linebar.bardiam, "Rebar"));
                    elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, linebar.p2, linebar.bardiam, "Rebar"));

                }
                else
                    barnumber = linebar.barnumber + 2;

                // The interior bars sit at fractions i/(barnumber-1). For example, 3 bars with
                // endbar gives ends plus one at 1/2; 3 bars without gives bars at 1/4, 1/2 and
                // 3/4.
                for (int i = 1; i < barnumber-1; i++)
                {

                    Vector2 d_pos = linebar.p1 + vector * i / (barnumber-1) + posdetalle;
                    doc.AddEntity(getDrawingComponent.CreateFillCircle(data, d_pos, linebar.bardiam, "Rebar"));
                    elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, d_pos - posdetalle, linebar.bardiam, "Rebar"));

                }
            }

                // Secciones barras individuales
                foreach (SDRebar rebar in sectionDesigner.rebars)
            {
                // Single bars add one count each; only their centre, not the diameter, extends the
                // extents.
                doc.AddEntity(getDrawingComponent.CreateFillCircle(data, rebar.posicion + posdetalle, rebar.bardiam, "Rebar"));
                elevation_sections.Add(getDrawingComponent.CreateFillCircle(data, rebar.posicion, rebar.bardiam, "Rebar"));
                if (minX > rebar.posicion.X)
                    minX = rebar.posicion.X;
                if (maxX < rebar.posicion.X)
                    maxX = rebar.posicion.X;
                if (minY > rebar.posicion.Y)
                    minY = rebar.posicion.Y;
                if (maxY < rebar.posicion.Y)
                    maxY = rebar.posicion.Y;

                if (barsizes.Contains(rebar.barsize))
                    numberbars[barsizes.IndexOf(rebar.barsize)]+=1;
                else
                {
                    barsizes.Add(rebar.barsize);
                    numberbars.Add(1);
                }

            }


            // Start from the rigid end offsets at top (J) and bottom (I), then add the same
            // confinement length l0 to each end.
            Long0T = data.frame_Data.lenghtoffsetJ[index1];
            Long0B = data.frame_Data.lenghtoffsetI[index1];
            // l0 is one sixth of the clear length, but never less than parameters.min_l0. For
            // example, length 3.0 with offsets 0.5 and 0 gives 2.5/6 ≈ 0.417; with min_l0 = 0.5
            // that yields L0T = 1.0 and L0B = 0.5.
            Double l0 = Math.Max((length - Long0T - Long0B) / 6, parameters.min_l0);
            Long0T += l0;
            Long0B += l0;

            // If both zones would overlap, each end takes half the length and L1 becomes zero.
            if (Long0T + Long0B > length)
            {
                Long0T = length / 2;
                Long0B = Long0T;

            }

            // pos1 is the top-left and pos2 the bottom-right corner of the label box, i.e. the
            // section extents in detail coordinates grown by the four configured margins.
            Vector2 pos1 = (posdetalle + new Vector2(minX- parameters.column_left_box_offset, maxY+ parameters.column_up_box_offset));
            Vector2 pos2 = (posdetalle + new Vector2(maxX + parameters.column_right_box_offset, minY- parameters.column_down_box_offset));

            // Rounding to three decimals happens before L1 is derived, so the printed L0B, L1 and
            // L0T add up to length up to its own rounding.
            Long0B = Math.Round(Long0B, 3);
            Long0T = Math.Round(Long0T, 3);

            Long1 = length - Long0T - Long0B;
            Long1 = Math.Round(Long1, 3);
            // Empty strings fill the text slots of countour_box that this method leaves blank.
            doc.AddEntity(getDrawingComponent.countour_box(pos1, pos2,
                label, story, section, 
                "L0B="+ Long0B.ToString(),"",
                "L1=" + Long1.ToString(), "", "L0T=" + Long0T.ToString(),""

                ));


            // Mostrar nudos
            for (int i = 0; i < data.column_resultsJson.location[index4].listData.Count; i++)
            {
                // One row per result location, 2 text heights apart, starting 4 heights above the
                // bottom edge. Shear steel is multiplied by 10000 to turn m² into cm², e.g.
                // 0.00015 becomes 1.5 cm².
                doc.AddEntity(getDrawingComponent.ShowText(new Vector2((pos1.X + pos2.X) / 2,
                    pos2.Y + parameters.section_text_height * (i*2 + 4)),
                    " Location: " + data.column_resultsJson.location[index4].listData[i] +
                    " - Acero Cortante: " + Math.Round(data.column_resultsJson.Acerocortante[index4].listData[i]*10000,3) + " cm² ",
                    parameters.section_text_height, 0));
            }

            // Mostrar warnings
            if (data.column_resultsJson.warning[index4].texto[0] != "")
            {
                // An empty first entry means no warnings. Warnings take odd rows below the top
                // edge (1, 3, 5 text heights) and errors take even rows (2, 4, 6), so the two
                // lists interleave without overlapping.
                for (int i = 0; i < data.column_resultsJson.warning[index4].texto.Count; i++)
                {
                    doc.AddEntity(getDrawingComponent.NormalText(new Vector2((pos1.X + pos2.X) / 2,
                        pos1.Y - parameters.section_text_height * (i * 2 + 1)),
                         data.column_resultsJson.warning[index4].texto[i],
                        parameters.section_text_height));
                }
            }


            // Mostrar errores
            if (data.column_resultsJson.errors[index4].texto[0] != "")
            {
                for (int i = 0; i < data.column_resultsJson.errors[index4].texto.Count; i++)
                {

                    doc.AddEntity(getDrawingComponent.NormalText(new Vector2((pos1.X + pos2.X) / 2, 
                        pos1.Y - parameters.section_text_height * (i*2+2)),
                        data.column_resultsJson.errors[index4].texto[i],
                        parameters.section_text_height));
                }
            }

            // Datos seccion b y h
            double width = maxX - minX;
            // Width and height come from the geometric extents, not from the frame section
            // dimensions stored further down.
            double height = maxY - minY;
            // A section block is built only the first time a section name is met; later columns
            // with the same section reuse the stored entry and discard this call's
            // elevation_sections.
            if (!section_frames_list.names.Contains(section))
            {
                Block block_section = getDrawingComponent.Createblock(elevation_sections, section);
                section_frames_list.names.Add(section);
                Sections_Frame section_frame = new Sections_Frame();

                section_frame.name = section;
                section_frame.width = width;
                section_frame.height = height;
                section_frame.blocks_sections = block_section;

                section_frames_list.sections_Frames.Add(section_frame);

            }

            //Datos columnas
            if (!posiconcolumn_elevation.Contains(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1])))
            {
                // Columns are grouped by the exact X,Y of their top point. All the lists of one
                // Column_Elevation are parallel, one entry per stacked segment, and every branch
                // must add to all of them to keep their lengths equal.
                posiconcolumn_elevation.Add(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]));
                column_elevation.Add(new Column_Elevation());

                column_elevation.Last().Posicion = new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]);
                column_elevation.Last().name.Add(label);
                // altura is the true 3D end-to-end length of the frame, while alturatotal stores
                // only the top Z used for ordering.
                column_elevation.Last().altura.Add(Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]), new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1])));
                column_elevation.Last().alturatotal.Add(data.frame_Data.Point2Z[index1]);
                column_elevation.Last().width.Add(data.frame_Section.t2[index2]);
                column_elevation.Last().height.Add(data.frame_Section.t3[index2]);
                column_elevation.Last().angle.Add(data.frame_Data.Angle[index1]);
                column_elevation.Last().section_names.Add(section);
                column_elevation.Last().l1.Add(Long0B);
                column_elevation.Last().l2.Add(Long1);
                column_elevation.Last().l3.Add(Long0T);
                column_elevation.Last().s1.Add(0);
                column_elevation.Last().s2.Add(0);
                column_elevation.Last().s3.Add(0);
                // height_beam stores the raw top offset from the frame data, before l0 was added
                // to Long0T.
                column_elevation.Last().height_beam.Add(data.frame_Data.lenghtoffsetJ[index1]);

                // Agregar nombre de ejes
                int index = data.planosdata.OrdinateX.IndexOf(column_elevation.Last().Posicion.X);
                // Grid names are found by exact equality of the coordinate in the grid ordinate
                // lists; no match leaves an empty name.
                if (index != -1)
                    column_elevation.Last().grid_1 = data.planosdata.GridLineIDX[index];
                else
                    column_elevation.Last().grid_1 = "";
                index = data.planosdata.OrdinateY.IndexOf(column_elevation.Last().Posicion.Y);
                if (index != -1)
                    column_elevation.Last().grid_2 = data.planosdata.GridLineIDY[index];
                else
                    column_elevation.Last().grid_2 = "";
            }
            else
            {
                // Rango altura de columna
                int index = posiconcolumn_elevation.IndexOf(new Vector2(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1]));

                // Same appends as a new column, onto the existing entry found by the same top
                // point.
                column_elevation[index].name.Add(label);
                column_elevation[index].altura.Add(Vector3.Distance(new Vector3(data.frame_Data.Point1X[index1], data.frame_Data.Point1Y[index1], data.frame_Data.Point1Z[index1]), new Vector3(data.frame_Data.Point2X[index1], data.frame_Data.Point2Y[index1], data.frame_Data.Point2Z[index1])));
                column_elevation[index].alturatotal.Add(data.frame_Data.Point2Z[index1]);
                column_elevation[index].width.Add(data.frame_Section.t2[index2]);
                column_elevation[index].height.Add(data.frame_Section.t3[index2]);
                column_elevation[index].angle.Add(data.frame_Data.Angle[index1]);
                column_elevation[index].section_names.Add(section);
                column_elevation[index].l1.Add(Long0B);
                column_elevation[index].l2.Add(Long1);
                column_elevation[index].l3.Add(Long0T);
                column_elevation[index].s1.Add(0);
                column_elevation[index].s2.Add(0);
                column_elevation[index].s3.Add(0);
                column_elevation[index].height_beam.Add(data.frame_Data.lenghtoffsetJ[index1]);


                // Ordenar columnas
                if (column_elevation[index].alturatotal[column_elevation[index].width.Count - 2] < column_elevation[index].alturatotal.Last())
                {
                    // Agregar al penultimo
                    int index_last = column_elevation[index].width.Count - 2;

                    // When the new segment's top Z is above the previous last one, it is moved one
                    // slot earlier: copies are inserted before the previous last, and the original
                    // at the end is removed. For example, tops [3] then 6 become [6, 3]. Only that
                    // one step is taken.
                    column_elevation[index].name.Insert(index_last, column_elevation[index].name.Last());
                    column_elevation[index].altura.Insert(index_last, column_elevation[index].altura.Last());
                    column_elevation[index].alturatotal.Insert(index_last, column_elevation[index].alturatotal.Last());
                    column_elevation[index].width.Insert(index_last, column_elevation[index].width.Last());
                    column_elevation[index].height.Insert(index_last, column_elevation[index].height.Last());
                    column_elevation[index].angle.Insert(index_last, column_elevation[index].angle.Last());
                    column_elevation[index].section_names.Insert(index_last, column_elevation[index].section_names.Last());
                    column_elevation[index].l1.Insert(index_last, column_elevation[index].l1.Last());
                    column_elevation[index].l2.Insert(index_last, column_elevation[index].l2.Last());
                    column_elevation[index].l3.Insert(index_last, column_elevation[index].l3.Last());
                    column_elevation[index].s1.Insert(index_last, column_elevation[index].s1.Last());
                    column_elevation[index].s2.Insert(index_last, column_elevation[index].s2.Last());
                    column_elevation[index].s3.Insert(index_last, column_elevation[index].s3.Last());
                    column_elevation[index].height_beam.Insert(index_last, column_elevation[index].height_beam.Last());

                    // Remover ultimo que es anterior
                    index_last = index_last + 2;

                    // After the inserts, the original last entry sits two places past index_last,
                    // so that index removes exactly it from each parallel list.
                    column_elevation[index].name.RemoveAt(index_last);
                    column_elevation[index].altura.RemoveAt(index_last);
                    column_elevation[index].alturatotal.RemoveAt(index_last);
                    column_elevation[index].width.RemoveAt(index_last);
                    column_elevation[index].height.RemoveAt(index_last);
                    column_elevation[index].angle.RemoveAt(index_last);
                    column_elevation[index].section_names.RemoveAt(index_last);
                    column_elevation[index].l1.RemoveAt(index_last);
                    column_elevation[index].l2.RemoveAt(index_last);
                    column_elevation[index].l3.RemoveAt(index_last);
                    column_elevation[index].s1.RemoveAt(index_last);
                    column_elevation[index].s2.RemoveAt(index_last);
                    column_elevation[index].s3.RemoveAt(index_last);
                    column_elevation[index].height_beam.RemoveAt(index_last);

                }


            }
        }

    }


}

/*
 * Draws netDxf vertical lines across a rectangle in three zones, with dimension lines labelled by
 * count and spacing: lines at one spacing near each end, and lines at a middle spacing between
 * them. The overloads share one placement algorithm. First the end zones are filled stepping
 * inward from each edge. Then the middle spacing is fitted into the remaining gap, centring the
 * run where the leftover allows. The first overload adds entities to doc and returns the zone
 * counts, TripleLine_entities returns the entities, the angled overload works in a rotated frame,
 * and the last draws a fixed three-per-zone pattern. The first two read and overwrite the Long0B,
 * Long0T and Long1 fields, so one call's adjustments carry into the next.
 */
using System;
using System.Collections.Generic;
using netDxf;
using netDxf.Tables;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Header;
using System.Windows.Forms;

namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// Draws lines at X positions between topLeft.X and bottomRight.X, each running from
        /// topLeft.Y to bottomRight.Y, and returns the counts per zone. The left end length comes
        /// from the field Long0B and the right from Long0T. distPrimerTie is the offset of the
        /// first line from each edge. TieSpacing1 and TieSpacing3 are the left and right spacings
        /// and TieSpacing2 the middle one. The three flags choose which parts of the dimension
        /// labels are written.
        /// </summary>
        public List<int> TripleLine(netDxf.Vector2 topLeft, netDxf.Vector2 bottomRight, double TieSpacing1, double TieSpacing2, double TieSpacing3, double distPrimerTie, double cover, double Offset, Boolean View_tie_quantity, Boolean iew_tie_space, Boolean dimencion_leangth)
        {
            // Width rounded to 3 decimals; positions are rounded the same way so comparisons such
            // as c < a - e are not upset by drift from repeated floating-point additions.
            double a = Math.Round(bottomRight.X - topLeft.X, 3);
            int quantitie1 = 0;
            // c holds the offset from the left edge of the last left-side line and later the
            // running middle position; e holds the offset from the right edge of the innermost
            // right-side line. Each stays 0 if its loop draws nothing.
            double c = 0;
            double e = 0;
            // The middle length is whatever the two end zones leave. It is stored in the field, so
            // it outlives the call and sets the span of the middle dimension at the end.
            this.Long1 = a - this.Long0B - this.Long0T;
            List<int> result = new List<int>();
            // End zones that together exceed the width cannot both be laid out. With equal end
            // spacings the layout collapses to one uniform zone; otherwise each end takes half the
            // width and there is no middle zone.
            if (Long0T + Long0B > a)
            {
                if (TieSpacing1 == TieSpacing3)
                {
                    // The middle spacing takes the end spacing. Zeroing both end lengths stops the
                    // two end loops from drawing (for a non-negative distPrimerTie), and the
                    // zeroed fields persist into later calls.
                    TieSpacing2 = TieSpacing1;

                    Long0B = 0.00;
                    Long0T = 0;
                    //LEFT
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + distPrimerTie, topLeft.Y),
                                                                       new Vector2(topLeft.X + distPrimerTie, bottomRight.Y)
                                                                       , getDrawingComponent.layers[20]));
                    //RIGHT
                    doc.AddEntity(getDrawingComponent.CreateLine(
                                                               new Vector2(bottomRight.X - distPrimerTie, topLeft.Y),
                                                               new Vector2(bottomRight.X - distPrimerTie, bottomRight.Y)
                                                                , getDrawingComponent.layers[20]));
                    // The middle fill starts from the two edge lines just drawn, as if they were
                    // the innermost lines of empty end zones; Long1 = a sends control to the
                    // middle-run branch below.
                    c = distPrimerTie;
                    e = distPrimerTie;
                    Long1 = a;

                }
                else
                {
                    // Example: a = 300 gives 150 for each end and Long1 = 0, so the gap left
                    // between the two end zones is handled by the single-line branch below.
                    Long0T = a / 2;
                    Long0B = Long0T;
                    Long1 = 0;
                }
            }

            // Left zone: lines at distPrimerTie, distPrimerTie + TieSpacing1 and so on while the
            // rounded position is below Long0B. Example: offset 5, spacing 10 and Long0B 100 give
            // lines at 5, 15, ..., 95 (10 lines) and leave c = 95.
            for (double i = distPrimerTie; Math.Round(i, 3) < Long0B; i += TieSpacing1)
            {
                c = Math.Round(i, 3);
                //LEFT
                doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                                                                   new Vector2(topLeft.X + c, bottomRight.Y)
                                                                   , getDrawingComponent.layers[19]));
                quantitie1++;
            }
            // result[0] is the left count; the counter is reset and reused for the right zone and
            // then for the middle.
            result.Add(quantitie1);
            quantitie1 = 0;

            // Right zone mirrors the left one, stepping inward from bottomRight.X by TieSpacing3
            // while below Long0T; e ends as the offset of the innermost right line.
            for (double i = distPrimerTie; Math.Round(i, 3) < Long0T; i += TieSpacing3)
            {
                e = Math.Round(i, 3);
                //RIGHT
                doc.AddEntity(getDrawingComponent.CreateLine(
                                                           new Vector2(bottomRight.X - e, topLeft.Y),
                                                           new Vector2(bottomRight.X - e, bottomRight.Y)
                                                            , getDrawingComponent.layers[19]));
                quantitie1++;
            }
            result.Add(quantitie1);
            quantitie1 = 0;
            // d starts as the free gap between the innermost left line at c and the innermost
            // right line at a - e, and is later reused as the bound of the middle loop.
            double d = Math.Round(a - c - e, 3);
            if (Long1 == 0)
            {

                // Only a gap wider than the larger end spacing gets one line, at its midpoint.
                // Example: a = 300 split into two 150 zones with offset 5 and spacing 40 leaves c
                // = e = 125 and d = 50 > 40, so a line goes at 150 from the left edge.
                if (d > Math.Max(TieSpacing1,TieSpacing3))
                {
                    c += d / 2;
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                    new Vector2(topLeft.X + c, bottomRight.Y)
                    , getDrawingComponent.layers[19]));
                    // The extra line is counted in the end zone its position falls in; a position
                    // exactly at Long0B counts on the right.
                    if (c < Long0B)
                        result[0]++;
                    else
                        result[1]++;
                }

                d = 0;

            }
            else
            {
                // d becomes gap / TieSpacing2 - 1. The expression (d + 1 - Math.Floor(d)) *
                // TieSpacing2 used below equals the gap minus floor(gap / TieSpacing2) - 1 middle
                // spacings. That leftover, at least one and less than two middle spacings long,
                // must be shared between the two ends of the middle run.
                d = Math.Round(d / TieSpacing2 - 1, 3);
                // If the whole leftover fits within the smaller end spacing, the first middle line
                // is set halfway between the leftover and that spacing past c. Example: gap 305,
                // TieSpacing2 20 and end spacings 25 give d = 14.25 and a leftover of 25, so the
                // first middle line is 25 past c.
                if (Math.Round((d + 1 - Math.Floor(d)) * TieSpacing2, 3) <= Math.Min(TieSpacing1,TieSpacing3))
                {
                    c = Math.Round(c + ((d + 1 - Math.Floor(d)) * TieSpacing2 + Math.Min(TieSpacing1, TieSpacing3)) / 2, 3);
                }
                else if (Math.Round((d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3) <= Math.Min(TieSpacing1, TieSpacing3))
                {
                    // If half the leftover fits within the smaller end spacing, the run is centred
                    // with half the leftover at each end. Example: c = e = 95, a = 500,
                    // TieSpacing2 20 and end spacings 15 give gap 310, d = 14.5 and leftover 30;
                    // the run goes from 110 to 390, 15 short of the right line at 405.
                    c = Math.Round(c + (d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3);
                }
                else
                {
                    // The leftover is too large to share at the ends, so one more line is placed
                    // one left spacing past c, and the gap is measured again from it.
                    c = Math.Round(c + TieSpacing1, 3);
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                     new Vector2(topLeft.X + c, bottomRight.Y)
                     , getDrawingComponent.layers[20]));
                    quantitie1++;
                    d = Math.Round((a - c - e) / TieSpacing2 - 1, 3);

                    // With more than one middle spacing still to fill, the run is centred by half
                    // the new leftover, as in the branch above.
                    if (d > 1)
                        c = Math.Round(c + (d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3);
                    else
                    {

                        // At most one spacing remains. If one more middle spacing would reach the
                        // point one right spacing before the right line, the run moves to start
                        // there. Otherwise one line goes midway first. Example: a - e = 405,
                        // TieSpacing3 15, c = 350, TieSpacing2 20: 370 < 390, so a line goes at
                        // 370 and c becomes 390.
                        if (c + TieSpacing2 >= a - e - TieSpacing3)
                        {

                            c = Math.Round(a - e - TieSpacing3, 3);
                        }
                        else
                        {
                            c = Math.Round(c + (a - c - e - TieSpacing3) / 2, 3);
                            doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                                new Vector2(topLeft.X + c, bottomRight.Y)
                                , getDrawingComponent.layers[20]));
                            quantitie1++;
                            c = Math.Round(a - e - TieSpacing3, 3);
                        }

                        // With d = 0 and the increment below, the final loop makes two passes from
                        // c, and the second is dropped if it reaches the right line.
                        d = 0;
                    }

                    // The final loop runs from 0 up to d inclusive; a whole-number d gets one more
                    // pass here, and the c < a - e test drops any position that reaches the right
                    // line.
                    if (d == Math.Floor(d))
                        d++;

                }
            }

            // Middle run from c in TieSpacing2 steps: at most floor(d) + 1 lines, none at or past
            // the innermost right line a - e.
            for (int i = 0; i <= d; i++)
            {
                if (c < a - e)
                {
                    doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                    new Vector2(topLeft.X + c, bottomRight.Y)
                    , getDrawingComponent.layers[20]));
                    c = Math.Round(c + TieSpacing2, 3);
                    quantitie1++;
                }

            }

            // The dimension row lies along Y = bottomRight.Y - Offset - cover from the left edge.
            // The three dimensions are laid end to end along it using Long0B, Long1 and the right
            // edge.
            Vector2 offsetdim = new Vector2(topLeft.X, bottomRight.Y - Offset - cover);

            string text = "";
            string text1 = "";
            string text2 = "";
            // Left (text) and right (text2) labels: an optional "(count)" from result, then "ø"
            // and the name from parameters, then optionally "@" and the zone spacing.
            if (View_tie_quantity)

            {
                text = "(" + result[0] + ") ø" + parameters.tiebeamname;
                text2 = "("+result[1]+") ø"+ parameters.tiebeamname;
            }
            else
            {
                text = "ø" + parameters.tiebeamname;
                text2 = "ø" + parameters.tiebeamname;
            }
            
            if (iew_tie_space)
            {
                text = text + "@" + TieSpacing1;
                text2 = text2 + "@" + TieSpacing3;
            }
            
            if (dimencion_leangth)
            {
                // In DXF dimension text <> stands for the measured length, and \X moves what
                // follows below the dimension line.
                text = text + "\\X<>";
                text2 = text2 + "\\X<>";
            }
            

            // End dimensions need both end lengths to be non-zero. Otherwise 2 is added to the
            // middle count instead; in the collapse branch this counts the two edge lines drawn
            // there, which no loop counted.
            if (Long0T != 0 && Long0B != 0)
            {
                doc.AddEntity(getDrawingComponent.LineMedidatext(offsetdim, offsetdim + new Vector2(Long0B, 0),
                parameters.offset_dimensions, text , parameters.beam_text_2_height));

                doc.AddEntity(getDrawingComponent.LineMedidatext(
                    offsetdim + new Vector2(Long0B + Long1, 0),
                    new Vector2(bottomRight.X, offsetdim.Y),
                    parameters.offset_dimensions, text2, parameters.beam_text_2_height));
            }
            else
                quantitie1 += 2;

                // result[2] is the middle count; it must be added before text1 reads it.
                result.Add(quantitie1);
            if (View_tie_quantity)

            {
                text1 = "(" + result[2] + ") ø" + parameters.tiebeamname;
       
            }
            else
            {
                text1 = "ø" + parameters.tiebeamname;
                
            }

            
            if (iew_tie_space)
            {
                text1 = text1 + "@" + TieSpacing2;
               
            }
            
            if (dimencion_leangth)
            {
                text1 = text1 + "\\X<>";
             
            }
            
            // The middle dimension spans from the end of the left zone to the start of the right
            // zone and is left out when Long1 is 0, as after the half-and-half split.
            if (Long1 != 0)
            {
                doc.AddEntity(getDrawingComponent.LineMedidatext(
                    offsetdim + new Vector2(Long0B, 0),
                    offsetdim + new Vector2(Long0B + Long1, 0),
                    parameters.offset_dimensions, text1,parameters.beam_text_2_height));
            }

            // The list has three entries in every case: left, right and middle counts.
            return result;
        }



        /// <summary>
        /// Same layout and labels as the first TripleLine overload, but the lines and dimensions
        /// are collected and returned rather than added to doc, and the counts only feed the label
        /// text. Before that, the spacings are limited by values in parameters, from the column set
        /// or the beam set chosen by column.
        /// </summary>
        public List<EntityObject> TripleLine_entities(netDxf.Vector2 topLeft, netDxf.Vector2 bottomRight, double TieSpacing1, double TieSpacing2, double TieSpacing3, double distPrimerTie, double cover, double Offset, Boolean View_tie_quantity, Boolean iew_tie_space, Boolean dimencion_leangth, Boolean column)
        {
            // With Column_use_tie_spacing the end spacings are capped at column_S0 and the middle
            // one at column_S1. Column_Ignore_desing_results is tested after, so when both flags
            // are set the spacings are replaced outright.
            if (column)
            {
                if (parameters.Column_use_tie_spacing)
                {
                    if (TieSpacing1 > parameters.column_S0)
                        TieSpacing1 = parameters.column_S0;

                    if (TieSpacing2 > parameters.column_S1)
                        TieSpacing2 = parameters.column_S1;

                    if (TieSpacing3 > parameters.column_S0)
                        TieSpacing3 = parameters.column_S0;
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
                // Beam settings follow the same cap-then-replace order, with beam_S0 for the ends
                // and beam_S1 for the middle.
                if (parameters.Beam_use_tie_spacing)
                {
                    if (TieSpacing1 > parameters.beam_S0)
                        TieSpacing1 = parameters.beam_S0;

                    if (TieSpacing2 > parameters.beam_S1)
                        TieSpacing2 = parameters.beam_S1;

                    if (TieSpacing3 > parameters.beam_S0)
                        TieSpacing3 = parameters.beam_S0;
                }

                if (parameters.Beam_Ignore_desing_results)
                {
                    TieSpacing1 = parameters.beam_S0;
                    TieSpacing2 = parameters.beam_S1;
                    TieSpacing3 = parameters.beam_S0;
                }
            }
            List<EntityObject> entities = new List<EntityObject>();
            double a = Math.Round(bottomRight.X - topLeft.X, 3);
            int quantitie1 = 0;
            double c = 0;
            double e = 0;

            // As in the other overload, Long1, Long0B and Long0T are fields; the overlap handling
            // below overwrites them, so a later call starts from the changed end lengths.
            this.Long1 = a - this.Long0B - this.Long0T;
            List<int> result = new List<int>();
            if (Long0T + Long0B > a)
            {
                if (TieSpacing1 == TieSpacing3)
                {
                    TieSpacing2 = TieSpacing1;

                    Long0B = 0.00;
                    Long0T = 0;
                    //LEFT
                    entities.Add(getDrawingComponent.CreateLine(new Vector2(topLeft.X + distPrimerTie, topLeft.Y),
                                                                       new Vector2(topLeft.X + distPrimerTie, bottomRight.Y)
                                                                       , getDrawingComponent.layers[20]));
                    //RIGHT
                    entities.Add(getDrawingComponent.CreateLine(new Vector2(bottomRight.X - distPrimerTie, topLeft.Y),
                                                               new Vector2(bottomRight.X - distPrimerTie, bottomRight.Y)
                                                                , getDrawingComponent.layers[20]));
                    c = distPrimerTie;
                    e = distPrimerTie;
                    Long1 = a;

                }
                else
                {
                    Long0T = a / 2;
                    Long0B = Long0T;
                    Long1 = 0;
                }
            }

            // From here the placement matches the first TripleLine overload step for step; only
            // the destination of each entity differs.
            for (double i = distPrimerTie; Math.Round(i, 3) < Long0B; i += TieSpacing1)
            {
                
                c = Math.Round(i, 3);

                entities.Add(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                                                                   new Vector2(topLeft.X + c, bottomRight.Y)
                                                                   , getDrawingComponent.layers[19]));
                quantitie1++;
            }
            result.Add(quantitie1);
            quantitie1 = 0;

            for (double i = distPrimerTie; Math.Round(i, 3) < Long0T; i += TieSpacing3)
            {
                e = Math.Round(i, 3);
                //RIGHT
                entities.Add(getDrawingComponent.CreateLine(
                                                           new Vector2(bottomRight.X - e, topLeft.Y),
                                                           new Vector2(bottomRight.X - e, bottomRight.Y)
                                                            , getDrawingComponent.layers[19]));
                quantitie1++;
            }
            result.Add(quantitie1);
            quantitie1 = 0;
            double d = Math.Round(a - c - e, 3);
            if (Long1 == 0)
            {

                if (d > Math.Max(TieSpacing1,TieSpacing3))
                {
                    c += d / 2;
                    entities.Add(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                    new Vector2(topLeft.X + c, bottomRight.Y)
                    , getDrawingComponent.layers[19]));
                    if (c < Long0B)
                        result[0]++;
                    else
                        result[1]++;
                }

                d = 0;

            }
            else
            {

                // Same leftover arithmetic as above: (d + 1 - floor(d)) * TieSpacing2 is the gap
                // not covered by floor(gap / TieSpacing2) - 1 middle spacings.
                d = Math.Round(d / TieSpacing2 - 1, 3);
                if (Math.Round((d + 1 - Math.Floor(d)) * TieSpacing2, 3) <= Math.Min(TieSpacing1, TieSpacing3))
                {
                    c = Math.Round(c + ((d + 1 - Math.Floor(d)) * TieSpacing2 + Math.Min(TieSpacing1, TieSpacing3)) / 2, 3);
                }
                else if (Math.Round((d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3) <= Math.Min(TieSpacing1, TieSpacing3))
                {
                    c = Math.Round(c + (d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3);
                }
                else
                {
                    c = Math.Round(c + TieSpacing1, 3);
                    entities.Add(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                     new Vector2(topLeft.X + c, bottomRight.Y)
                     , getDrawingComponent.layers[20]));
                    quantitie1++;
                    d = Math.Round((a - c - e) / TieSpacing2 - 1, 3);

                    if (d > 1)
                        c = Math.Round(c + (d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3);
                    else
                    {

                        if (c + TieSpacing2 >= a - e - TieSpacing3)
                        {

                            c = Math.Round(a - e - TieSpacing3, 3);
                        }
                        else
                        {
                            c = Math.Round(c + (a - c - e - TieSpacing3) / 2, 3);
                            entities.Add(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                                new Vector2(topLeft.X + c, bottomRight.Y)
                                , getDrawingComponent.layers[20]));
                            quantitie1++;
                            c = Math.Round(a - e - TieSpacing3, 3);
                        }

                        d = 0;
                    }

                    if (d == Math.Floor(d))
                        d++;

                }
            }

            // Middle run; every position is checked against the innermost right line at a - e.
            for (int i = 0; i <= d; i++)
            {
                if (c < a - e)
                {
                    entities.Add(getDrawingComponent.CreateLine(new Vector2(topLeft.X + c, topLeft.Y),
                    new Vector2(topLeft.X + c, bottomRight.Y)
                    , getDrawingComponent.layers[20]));
                    c = Math.Round(c + TieSpacing2, 3);
                    quantitie1++;
                }

            }

            Vector2 offsetdim = new Vector2(topLeft.X, bottomRight.Y - Offset - cover);

            string text = "";
            string text1 = "";
            string text2 = "";
            if (View_tie_quantity)

            {
                text = "(" + result[0] + ") ø" + parameters.tiebeamname;
                text2 = "(" + result[1] + ") ø" + parameters.tiebeamname;

            }
            else
            {
                text = "ø" + parameters.tiebeamname;
                text2 = "ø" + parameters.tiebeamname;
            }
            if (iew_tie_space)
            {
                text = text + "@" + TieSpacing1;
                text2 = text2 + "@" + TieSpacing3;
            }
            if (dimencion_leangth)
            {
                text = text + "\\X<>";
                text2 = text2 + "\\X<>";
            }

            // As in the first overload, when either end length is zero the two edge lines are
            // added to the middle count instead of drawing end dimensions.
            if (Long0T != 0 && Long0B != 0)
            {
                entities.Add(getDrawingComponent.LineMedidatext(offsetdim, offsetdim + new Vector2(Long0B, 0),
                    parameters.offset_dimensions, text, parameters.beam_text_2_height));

                entities.Add(getDrawingComponent.LineMedidatext(
                    offsetdim + new Vector2(Long0B + Long1, 0),
                    new Vector2(bottomRight.X, offsetdim.Y),
                    parameters.offset_dimensions, text2, parameters.beam_text_2_height));
            }
            else
                quantitie1 += 2;

            result.Add(quantitie1);

            if (View_tie_quantity)
            {
                text1 = "(" + result[2] + ") ø" + parameters.tiebeamname;

            }
            else
            {
                text1 = "ø" + parameters.tiebeamname;

            }
            if (iew_tie_space)
            {
                text1 = text1 + "@" + TieSpacing2;
            }
            if (dimencion_leangth)
            {
                text1 = text1 + "\\X<>";
            }
            if (Long1 != 0)
            {

                entities.Add(getDrawingComponent.LineMedidatext(
                    offsetdim + new Vector2(Long0B, 0),
                    offsetdim + new Vector2(Long0B + Long1, 0),
                    parameters.offset_dimensions, text1,parameters.beam_text_2_height));
            }

            // The list holds the lines in the order placed, followed by the dimensions.
            return entities;
        }



        /// <summary>
        /// Variant for a run at an angle. The end lengths l1 and l3 and the first offsets from each
        /// end are passed in rather than read from fields, spacings are limited by parameters as in
        /// TripleLine_entities, and everything is added to doc.
        /// </summary>
        public void TripleLine(netDxf.Vector2 topLeft, netDxf.Vector2 bottomRight, double TieSpacing1, double TieSpacing2, double TieSpacing3, double l1, double l3, double distPrimerTiel1, double distPrimertiebotl3, double angle, double offset,
            Boolean View_tie_quantity, Boolean view_tie_space, Boolean dimencion_leangth, Boolean column)
        {
            if (column)
            {
                if (parameters.Column_use_tie_spacing)
                {
                    if (TieSpacing1 > parameters.column_S0)
                        TieSpacing1 = parameters.column_S0;

                    if (TieSpacing2 > parameters.column_S1)
                        TieSpacing2 = parameters.column_S1;

                    if (TieSpacing3 > parameters.column_S0)
                        TieSpacing3 = parameters.column_S0;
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
                    if (TieSpacing1 > parameters.beam_S0)
                        TieSpacing1 = parameters.beam_S0;

                    if (TieSpacing2 > parameters.beam_S1)
                        TieSpacing2 = parameters.beam_S1;

                    if (TieSpacing3 > parameters.beam_S0)
                        TieSpacing3 = parameters.beam_S0;
                }

                if (parameters.Beam_Ignore_desing_results)
                {
                    TieSpacing1 = parameters.beam_S0;
                    TieSpacing2 = parameters.beam_S1;
                    TieSpacing3 = parameters.beam_S0;
                }
            }


            // The corners are passed through Rotar_vector with -angle, and all X/Y arithmetic
            // below uses those values. Every drawn point is passed back through Rotar_vector with
            // +angle.
            topLeft = getDrawingComponent.Rotar_vector(topLeft, -angle);
            bottomRight = getDrawingComponent.Rotar_vector(bottomRight, -angle);
            double a = Math.Round(bottomRight.X - topLeft.X, 3);

            // With all three spacings equal there are no separate end zones, and the whole width
            // is treated as one middle zone.
            if (TieSpacing1 == TieSpacing2 && TieSpacing2 == TieSpacing3)
            {
                l1 = 0;
                l3 = 0;
            }
            double l2 = a - l1 - l3;
            int quantitie1 = 0;
            double c = 0;
            double e = 0;
            List<int> result = new List<int>();
            // Single zone: one line at each given first offset, then the middle algorithm fills
            // between them. Two zero counts keep result's left and right slots that the labels
            // read.
            if (l3 == 0 && l1 == 0)
            {
                TieSpacing2 = TieSpacing1;
                doc.AddEntity(getDrawingComponent.CreateLine(getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + distPrimerTiel1, topLeft.Y), angle),
                                                                   getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + distPrimerTiel1, bottomRight.Y), angle)
                                                                   , getDrawingComponent.layers[20]));
                //RIGHT
                doc.AddEntity(getDrawingComponent.CreateLine(
                                                           getDrawingComponent.Rotar_vector(new Vector2(bottomRight.X - distPrimertiebotl3, topLeft.Y), angle),
                                                           getDrawingComponent.Rotar_vector(new Vector2(bottomRight.X - distPrimertiebotl3, bottomRight.Y), angle)
                                                            , getDrawingComponent.layers[20]));
                c = distPrimerTiel1;
                e = distPrimertiebotl3;
                l2 = a;
                result.Add(quantitie1);
                result.Add(quantitie1);
            }
            else
            {

                // Left and right zones as in the first overload, bounded by l1 and l3 and each
                // starting at its own first offset.
                for (double i = distPrimerTiel1; Math.Round(i, 3) < l1; i += TieSpacing1)
                {
                    c = Math.Round(i, 3);
                    //LEFT
                    doc.AddEntity(getDrawingComponent.CreateLine(getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, topLeft.Y), angle),
                                                                       getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, bottomRight.Y), angle)
                                                                       , getDrawingComponent.layers[19]));
                    quantitie1++;
                }
                result.Add(quantitie1);
                quantitie1 = 0;

                for (double i = distPrimertiebotl3; Math.Round(i, 3) < l3; i += TieSpacing3)
                {
                    e = Math.Round(i, 3);
                    //RIGHT
                    doc.AddEntity(getDrawingComponent.CreateLine(
                                                               getDrawingComponent.Rotar_vector(new Vector2(bottomRight.X - e, topLeft.Y), angle),
                                                               getDrawingComponent.Rotar_vector(new Vector2(bottomRight.X - e, bottomRight.Y), angle)
                                                                , getDrawingComponent.layers[19]));
                    quantitie1++;
                }
                result.Add(quantitie1);
                quantitie1 = 0;
            }

            // Same gap handling as the first overload, with l1, l2 and l3 in place of Long0B,
            // Long1 and Long0T.
            double d = Math.Round(a - c - e, 3);
            if (l2 == 0)
            {

                if (d > Math.Max(TieSpacing1, TieSpacing3))
                {
                    c += d / 2;
                    doc.AddEntity(getDrawingComponent.CreateLine(getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, topLeft.Y), angle),
                    getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, bottomRight.Y), angle)
                    , getDrawingComponent.layers[19]));
                    // As before, a midpoint line at or past l1 is counted on the right.
                    if (c < l1)
                        result[0]++;
                    else
                        result[1]++;
                }

                d = 0;

            }
            else
            {
                // Middle-run fitting as in the first overload: the leftover (d + 1 - floor(d)) *
                // TieSpacing2 decides between shifting, centring or adding a line first.
                d = Math.Round(d / TieSpacing2 - 1, 3);
                if (Math.Round((d + 1 - Math.Floor(d)) * TieSpacing2, 3) <= Math.Min(TieSpacing1, TieSpacing3))
                {
                    c = Math.Round(c + ((d + 1 - Math.Floor(d)) * TieSpacing2 + Math.Min(TieSpacing1, TieSpacing3)) / 2, 3);
                }
                else if (Math.Round((d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3) <= Math.Min(TieSpacing1, TieSpacing3))
                {
                    c = Math.Round(c + (d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3);
                }
                else
                {
                    c = Math.Round(c + TieSpacing1, 3);
                    doc.AddEntity(getDrawingComponent.CreateLine(getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, topLeft.Y), angle),
                     getDrawingComponent.Rotar_vector(new Vector2(topLeft.X +c, bottomRight.Y), angle)
                     , getDrawingComponent.layers[20]));
                    quantitie1++;
                    d = Math.Round((a - c - e) / TieSpacing2 - 1, 3);

                    if (d > 1)
                        c = Math.Round(c + (d + 1 - Math.Floor(d)) * TieSpacing2 / 2, 3);
                    else
                    {

                        if (c + TieSpacing2 >= a - e - TieSpacing3)
                        {

                            c = Math.Round(a - e - TieSpacing3, 3);
                        }
                        else
                        {
                            c = Math.Round(c + (a - c - e - TieSpacing3) / 2, 3);
                            doc.AddEntity(getDrawingComponent.CreateLine(getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, topLeft.Y), angle),
                                getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, bottomRight.Y), angle)
                                , getDrawingComponent.layers[20]));
                            quantitie1++;
                            c = Math.Round(a - e - TieSpacing3, 3);
                        }

                        d = 0;
                    }

                    if (d == Math.Floor(d))
                        d++;

                }
            }
            // Middle run; positions reaching the innermost right line are skipped.
            for (int i = 0; i <= d; i++)
            {
                if (c < a - e)
                {
                    doc.AddEntity(getDrawingComponent.CreateLine(getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, topLeft.Y), angle),
                    getDrawingComponent.Rotar_vector(new Vector2(topLeft.X + c, bottomRight.Y), angle)
                    , getDrawingComponent.layers[20]));
                    c = Math.Round(c + TieSpacing2, 3);
                    quantitie1++;
                }

            }

            // The dimension row starts at topLeft shifted by offset along Y in the working frame,
            // and each endpoint is rotated back when drawn.
            Vector2 offsetdim =topLeft + new Vector2(0,offset);

            string text = "";
            string text2 = "";
            string text1 = "";

            if (View_tie_quantity)

            {
                text = "(" + result[0] + ") ø" + parameters.tiebeamname;
                text2 = "(" + result[1] + ") ø" + parameters.tiebeamname;
            }
            else
            {
                text = "ø" + parameters.tiebeamname;
                text2 = "ø" + parameters.tiebeamname;
            }
            if (view_tie_space)
            {
                text = text + "@" + TieSpacing1;
                text2 = text2 + "@" + TieSpacing3;
            }
            if (dimencion_leangth)
            {
                text = text + "\\X<>";
                text2 = text2 + "\\X<>";
            }
            // With no end zones the two edge lines are counted in the middle; otherwise both end
            // dimensions are drawn, the right one from l1 + l2 to the right edge.
            if (l3 == 0 && l1 == 0)
                quantitie1 += 2;
            else
            {

                doc.AddEntity(getDrawingComponent.LineMedidatext(getDrawingComponent.Rotar_vector(offsetdim, angle),
                                                                 getDrawingComponent.Rotar_vector(offsetdim + new Vector2(l1, 0), angle),
                                                                 parameters.offset_dimensions, text, parameters.beam_text_2_height));

                doc.AddEntity(getDrawingComponent.LineMedidatext(
                    getDrawingComponent.Rotar_vector(offsetdim + new Vector2(l1 + l2, 0), angle),
                    getDrawingComponent.Rotar_vector(new Vector2(bottomRight.X, offsetdim.Y), angle),
                    parameters.offset_dimensions, text2, parameters.beam_text_2_height));
            }



            // result now holds the left, right and middle counts; the middle label reads index 2.
            result.Add(quantitie1);
            if (View_tie_quantity)

            {
                text1 = "(" + result[2] + ") ø" + parameters.tiebeamname;

            }
            else
            {
                text1 = "ø" + parameters.tiebeamname;

            }
            if (view_tie_space)
            {
                text1 = text1 + "@" + TieSpacing2;
            }
            if (dimencion_leangth)
            {
                text1 = text1 + "\\X<>";
            }
            // The middle dimension runs from l1 to l1 + l2 and is left out when l2 is 0.
            if (l2 != 0)
            {
                doc.AddEntity(getDrawingComponent.LineMedidatext(
                    getDrawingComponent.Rotar_vector(offsetdim + new Vector2(l1, 0), angle),
                    getDrawingComponent.Rotar_vector(offsetdim + new Vector2(l1 + l2, 0), angle),
                    parameters.offset_dimensions, text1, parameters.beam_text_2_height));

            }


        }

        /// <summary>
        /// Draws a fixed pattern of three lines per zone with no counts or labels. The left lines
        /// step by dist1 from the left edge, the middle ones are dist2 apart around the midpoint,
        /// and the right ones step by dist3 from the right edge.
        /// </summary>
        public void TripleLine(Vector2 topLeft, Vector2 bottomRight, double dist1, double dist2, double dist3,
            Boolean View_tie_quantity, Boolean iew_tie_space, Boolean dimencion_leangth)
        {
            int n = 3;
            // h is the negative of the width, so topLeft.X - h / 2 is the midpoint. Example: X
            // from 0 to 100 gives h = -100 and midpoint 50; with dist2 = 10 the middle lines are
            // at 40, 50 and 60.
            double h = topLeft.X - bottomRight.X;
            for (int i = 0; i < n; i++)
            {
                // i runs 0 to 2, so the first left line lies on the left edge itself.
                doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X + dist1 * i, topLeft.Y),
                                                                   new Vector2(topLeft.X + dist1 * i, bottomRight.Y)
                                                                   , getDrawingComponent.layers[19]));
            }
            for (int i = 0; i < n; i++)
            {
                doc.AddEntity(getDrawingComponent.CreateLine(new Vector2(topLeft.X - h / 2 + dist2 * (i - 1), topLeft.Y),
                                                                   new Vector2(topLeft.X - h / 2 + dist2 * (i - 1), bottomRight.Y)
                                                                   , getDrawingComponent.layers[20]));
            }
            for (int i = 0; i < n; i++)
            {
                // The right lines step inward from bottomRight.X, the first on the edge itself.
                doc.AddEntity(getDrawingComponent.CreateLine(
                                                           new Vector2(bottomRight.X - dist3 * i, topLeft.Y),
                                                           new Vector2(bottomRight.X - dist3 * i, bottomRight.Y)
                                                            , getDrawingComponent.layers[19]));
            }
        }
    }
}

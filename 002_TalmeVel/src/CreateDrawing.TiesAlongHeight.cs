/*
 * Lays out the ties for nbar bars over the point list P_H. Each tie goes through CreateTie, and
 * selected ties also get a shifted piece copy placed at positionDespiece. The method first resets
 * the shared counters estribosH1 and estribosH2. It then picks a layout: grouped ties that span
 * farther along P_H when twice espacing is under parameters.max_space_between_ties, or otherwise
 * one tie per four consecutive points, with a CreatePercha over a left-over pair when nbar is odd.
 * An index b walks P_H in steps of 2, 4, 6 or 8, and each piece copy moves positionDespiece right,
 * so a later call continues where this one stopped.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using System;
using System.Collections.Generic;

namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// P_H is read as consecutive pairs of points, and the two points of a pair form one side
        /// of a tie. The caller must supply enough entries for the largest index reached, or the
        /// List indexer throws ArgumentOutOfRangeException. For example, nbar 7 in the grouped
        /// layout reads up to P_H[7]. N and tie_size are passed unchanged to every CreateTie and
        /// CreatePercha call.
        /// </summary>
        public void CarculoEstribosH(int nbar, double espacing, List<Vector2> P_H, double N, string tie_size)
        {
            // The counters must start at zero because the "== 0" checks below use them to draw a
            // piece copy only for the first tie of a kind. Without the reset, a second call would
            // draw no pieces for that kind.
            estribosH1 = 0;
            estribosH2 = 0;

            // PointsT is a scratch buffer for one tie and is cleared after each use. Every access
            // assumes indices 0 to 3 belong to the tie being drawn now.
            List<Vector2> PointsT = new List<Vector2>();
            // estribos is a tie-count figure, acum drives how many ties are looped, and estribos2
            // selects the layout of the middle ties. All are doubles, so the modulo and halving
            // below work on double values.
            double estribos, estribos2, acum;
            // b is the base index into P_H. Each tie reads offsets from b, and b then advances
            // past the points that tie consumed.
            int b = 0;
            // perchas collects at most one pair of points per call, because the index test that
            // fills it can match only once in each loop.
            List<Vector2> perchas = new List<Vector2>();
            // For nbar 3, only estribos is set. No tie is drawn and both counters stay at zero.
            if (nbar == 3)
                estribos = 4;
            else
            {
                // The comparison chooses the layout. When doubling espacing still stays below the
                // maximum, ties span wider groups of points. Otherwise the code falls to the
                // per-pair layout in the else branch.
                if (espacing * 2 < parameters.max_space_between_ties)
                {
                    // Writing nbar as 4k+r gives estribos = 2k+2, acum = k and estribos2 = 3-r.
                    // For example, nbar 13 (k=3, r=1) gives estribos 8, acum 3 and estribos2 2. So
                    // acum counts the ties, and estribos2 encodes nbar modulo 4.
                    estribos = Math.Floor(nbar / 4.0) * 2 + 2;
                    acum = estribos / 2 - 1;
                    estribos2 = estribos * 2 - 1 - nbar;
                    // For nbar 4 to 7, acum is 1 and exactly one tie is drawn. Which points it
                    // uses depends on estribos2, which runs from 3 down to 0 as nbar goes from 4
                    // to 7.
                    if (acum < 2)
                    {
                        // nbar 4 gives estribos2 3. The single tie takes the first four points,
                        // P_H[0] to P_H[3].
                        if (estribos2 == 3)
                        {
                            //CreateTie1r
                            PointsT.Add(P_H[b]);
                            PointsT.Add(P_H[b + 2]);
                            PointsT.Add(P_H[b + 3]);
                            PointsT.Add(P_H[b + 1]);
                            // PointsT holds b, b+2, b+3, b+1, and the call passes indices 0, 3, 2,
                            // 1. The corners therefore arrive as P_H[b], P_H[b+1], P_H[b+3],
                            // P_H[b+2], going round one pair and then back along the next.
                            CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                            estribosH1++;
                            // The value 3 is appended for ties counted in estribosH1, and 4 for
                            // ties counted in estribosH2. This pairing holds in every branch
                            // below.
                            despieceobj.Add(3);
                            //CraeteDrawing
                            Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                            // The piece copy keeps every Y and shifts X so the first corner lands
                            // on positionDespiece.X. Each side keeps its own width: PointsT[3].X -
                            // PointsT[0].X for one side, PointsT[2].X - PointsT[1].X for the
                            // other.
                            Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                            Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                            Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                            // The same corner order as the section tie is used, but with the
                            // shifted points and the flag set to true.
                            CreateTie(p3, p4, p5, p6, N, tie_size, true);
                            // positionDespiece moves right by the tie width plus
                            // parameters.Space_Between_Ties_Pices. For a width of 30 and a spacing
                            // of 10, the next piece starts 40 units further right.
                            positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                            PointsT.Clear();
                        }
                        // nbar 5 gives estribos2 2. The tie joins pair 0 with pair 2 (P_H[0], [1],
                        // [4], [5]), so it spans two pairs and is counted in estribosH2.
                        if (estribos2 == 2)
                        {
                            //CreateTie2ri
                            PointsT.Add(P_H[b]);
                            PointsT.Add(P_H[b + 4]);
                            PointsT.Add(P_H[b + 5]);
                            PointsT.Add(P_H[b + 1]);
                            CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                            estribosH2++;
                            despieceobj.Add(4);
                            //CraeteDrawing
                            Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                            Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                            Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                            Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                            CreateTie(p3, p4, p5, p6, N, tie_size, true);
                            positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                            PointsT.Clear();
                        }
                        // nbar 6 gives estribos2 1. The tie skips the first pair and joins P_H[2],
                        // [3] with P_H[4], [5], counted in estribosH1.
                        if (estribos2 == 1)
                        {
                            PointsT.Add(P_H[b + 2]);
                            PointsT.Add(P_H[b + 4]);
                            PointsT.Add(P_H[b + 5]);
                            PointsT.Add(P_H[b + 3]);
                            CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                            estribosH1++;
                            despieceobj.Add(3);
                            Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                            Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                            Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                            Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                            CreateTie(p3, p4, p5, p6, N, tie_size, true);
                            positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                            PointsT.Clear();
                        }
                        // nbar 7 gives estribos2 0. The tie joins P_H[2], [3] with P_H[6], [7], a
                        // wide span counted in estribosH2.
                        if (estribos2 == 0)
                        {
                            PointsT.Add(P_H[b + 2]);
                            PointsT.Add(P_H[b + 6]);
                            PointsT.Add(P_H[b + 7]);
                            PointsT.Add(P_H[b + 3]);
                            CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                            estribosH2++;
                            despieceobj.Add(4);
                            Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                            Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                            Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                            Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                            CreateTie(p3, p4, p5, p6, N, tie_size, true);
                            positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                            PointsT.Clear();
                        }
                    }
                    else
                    {
                        // For even acum, the ties come in three groups: a leading run of wide
                        // ties, two middle ties chosen by estribos2, and a trailing run of wide
                        // ties, for acum ties in total. Trace for nbar 17 (acum 4, estribos2 2): a
                        // wide tie at P_H[2..7], narrow ties at P_H[10..13] and P_H[16..19], then
                        // a wide tie at P_H[22..27].
                        if (acum % 2 == 0)
                        {
                            // The leading loop runs acum/2 - 1 times. For acum 2 it draws nothing;
                            // for acum 4 it draws one tie.
                            for (int n = 1; n < acum / 2; n++)
                            {
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);

                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                // Only the first wide tie gets a piece copy. The counter is
                                // incremented after the check, so later iterations skip the copy.
                                if (estribosH2 == 0)
                                {
                                    despieceobj.Add(4);
                                    Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                }
                                estribosH2++;
                                PointsT.Clear();
                                // A wide tie reads offsets 2 to 7, so stepping b by 8 puts the
                                // next tie's first pair at P_H[b+2] of the new b.
                                b = b + 8;
                            }

                            // estribos2 3 (nbar divisible by 4) puts two narrow ties in the
                            // middle. Only the first narrow tie gets a piece copy here, and that
                            // copy is drawn without checking estribosH1.
                            if (estribos2 == 3)
                            {
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                despieceobj.Add(3);
                                Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                PointsT.Clear();
                                //CreateTie3
                                b = b + 4;
                                // After b moves by 4, the second narrow tie reads P_H[b+2] to
                                // P_H[b+5]. For nbar 8, with b starting at 0, this is P_H[6], [7],
                                // [8], [9].
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                PointsT.Clear();
                                // b is moved past the last narrow tie so the trailing loop starts
                                // after it.
                                b = b + 6;
                            }
                            // estribos2 2 also places two narrow ties, with b advancing 6 between
                            // them. Only the first one draws a piece copy.
                            if (estribos2 == 2)
                            {
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                despieceobj.Add(3);
                                Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                PointsT.Clear();
                                //CreateTie3
                                b = b + 6;
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                PointsT.Clear();
                                b = b + 6;
                            }
                            // estribos2 1 places two wide ties in the middle. The first one draws
                            // a piece copy only if no wide tie has been drawn yet.
                            if (estribos2 == 1)
                            {
                                //CreateTie3ri
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                if (estribosH2 == 0)
                                {
                                    despieceobj.Add(4);
                                    Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                }
                                estribosH2++;
                                PointsT.Clear();
                                //CreateTie2r
                                b = b + 6;
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH2++;
                                PointsT.Clear();
                                b = b + 8;
                            }
                            // estribos2 0 also places two wide ties, each consuming eight entries
                            // of P_H.
                            if (estribos2 == 0)
                            {
                                //CreateTie2r right
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                if (estribosH2 == 0)
                                {
                                    despieceobj.Add(4);
                                    Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                }
                                estribosH2++;
                                PointsT.Clear();
                                //CreateTie2r h
                                b = b + 8;
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH2++;
                                PointsT.Clear();
                                b = b + 8;
                            }
                            // The trailing loop runs from acum/2 + 2 to acum, which is acum/2 - 1
                            // iterations. Together with the leading loop and the two middle ties,
                            // this totals acum. For acum 4, it runs once with l = 4.
                            for (int l = (int)acum / 2 + 2; l <= acum; l++)
                            {
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH2++;
                                PointsT.Clear();
                                b = b + 8;
                            }
                        }
                        else
                        {
                            // For odd acum, the leading loop runs (acum+1)/2 - 2 times: none for
                            // acum 3 and one for acum 5. The middle block then draws three ties
                            // instead of two.
                            for (int j = 1; j < (acum + 1) / 2 - 1; j++)
                            {
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                if (estribosH2 == 0)
                                {
                                    despieceobj.Add(4);
                                    Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                }
                                estribosH2++;
                                PointsT.Clear();
                                b = b + 8;
                            }

                            // estribos2 3 places three narrow ties, each six entries apart. Only
                            // the first one draws a piece copy.
                            if (estribos2 == 3)
                            {
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                despieceobj.Add(3);
                                Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                PointsT.Clear();
                                b = b + 6;
                                //createtie3
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                PointsT.Clear();
                                b = b + 6;
                                //createtie3

                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                PointsT.Clear();
                                b = b + 6;
                            }
                            // estribos2 2 alternates: a narrow tie with a piece copy, a wide tie
                            // whose copy depends on estribosH2 being zero, then another narrow
                            // tie.
                            if (estribos2 == 2)
                            {
                                //CreateTie3
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                despieceobj.Add(3);
                                Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                PointsT.Clear();
                                //CreateTie2ri
                                b = b + 6;
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                if (estribosH2 == 0)
                                {
                                    despieceobj.Add(4);
                                    // These corners use new names because p3 to p6 are already
                                    // declared in the enclosing block. C# does not allow an inner
                                    // block to redeclare them.
                                    Vector2 p7 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p8 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p9 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p10 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p7, p8, p9, p10, N, tie_size, true);
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                }
                                estribosH2++;
                                PointsT.Clear();
                                //Createtie3 i
                                b = b + 8;
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                PointsT.Clear();
                                b = b + 6;
                            }
                            // estribos2 1 alternates the other way: a wide tie, a narrow tie, then
                            // a wide tie.
                            if (estribos2 == 1)
                            {
                                //CreateTie3ri
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                if (estribosH2 == 0)
                                {
                                    despieceobj.Add(4);
                                    Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                }
                                estribosH2++;
                                PointsT.Clear();
                                //Createtie2ria
                                b = b + 8;
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 4]);
                                PointsT.Add(P_H[b + 5]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH1++;
                                // The narrow tie's piece copy is drawn here without checking
                                // estribosH1. Any earlier narrow tie in this call would not have
                                // stopped it.
                                despieceobj.Add(3);
                                Vector2 p7 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                Vector2 p8 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                Vector2 p9 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                Vector2 p10 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                CreateTie(p7, p8, p9, p10, N, tie_size, true);
                                positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                PointsT.Clear();
                                b = b + 6;
                                //CreateTie2r righ
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH2++;
                                PointsT.Clear();
                                b = b + 8;
                            }
                            // estribos2 0 places three wide ties in a row, each moving b by 8.
                            if (estribos2 == 0)
                            {
                                //CreateTie2r right
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                if (estribosH2 == 0)
                                {
                                    despieceobj.Add(4);
                                    Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                }
                                estribosH2++;
                                PointsT.Clear();
                                //CreateTie2r h
                                b = b + 8;
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH2++;
                                PointsT.Clear();
                                b = b + 8;
                                //CreateTie2r q
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH2++;
                                PointsT.Clear();
                                b = b + 8;
                            }
                            // The cast applies to acum+1 before the integer halving. For acum 5
                            // the loop starts at 5 and runs once, so the odd branch also totals
                            // acum ties.
                            for (int l = (int)(acum + 1) / 2 + 2; l <= acum; l++)
                            {
                                //CreateTie2r d
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 6]);
                                PointsT.Add(P_H[b + 7]);
                                PointsT.Add(P_H[b + 3]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                estribosH2++;
                                PointsT.Clear();
                                b = b + 8;
                            }
                        }
                    }
                }
                else
                {
                    // espacing separado
                    estribos = nbar;
                    // For even nbar, acum = nbar/2 - 1 narrow ties are drawn over consecutive
                    // groups of four points. nbar 6 gives two ties, on P_H[0..3] and P_H[4..7].
                    if (nbar % 2 == 0)
                    {
                        acum = estribos / 2 - 1;
                        for (int i = 1; i <= acum; i++)
                        {
                            //Createri
                            PointsT.Add(P_H[b]);
                            PointsT.Add(P_H[b + 2]);
                            PointsT.Add(P_H[b + 3]);
                            PointsT.Add(P_H[b + 1]);
                            CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);

                            // Only the first narrow tie draws a piece copy, because estribosH1 is
                            // incremented right after this check.
                            if (estribosH1 == 0)
                            {
                                despieceobj.Add(3);
                                Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                            }
                            estribosH1++;
                            PointsT.Clear();
                            // Each tie here consumes four entries, so b moves to the next group.
                            b = b + 4;
                        }
                    }
                    else
                    {
                        //HAY UCRA IMPAR
                        acum = Math.Ceiling((double)(estribos) / 2 - 1);
                        // acum = ceil(nbar/2 - 1): nbar 5 gives 2, nbar 7 gives 3, nbar 9 gives 4.
                        // Its parity picks where the odd left-over pair is handled.
                        if (acum % 2 == 0)
                        {
                            // In this loop, one wide tie plus a percha replaces two narrow steps.
                            // Trace for nbar 9: a narrow tie on P_H[0..3], a wide tie on P_H[4],
                            // [5], [8], [9] with a percha on P_H[6] and [7], then a narrow tie on
                            // P_H[10..13].
                            for (int i = 1; i <= acum; i++)
                            {
                                // Only the first point is added before the branch. Each branch
                                // adds the other three, and the shared CreateTie after the branch
                                // draws the section tie.
                                PointsT.Add(P_H[b]);
                                // The test matches only once per loop. For nbar 5 it matches at i
                                // 1 and produces the sole tie, P_H[0], [1], [4], [5].
                                if (i == Math.Floor(acum / 2))
                                {
                                    PointsT.Add(P_H[b + 4]);
                                    PointsT.Add(P_H[b + 5]);
                                    PointsT.Add(P_H[b + 1]);
                                    estribosH2++;
                                    despieceobj.Add(4);
                                    // mirror is 2 only while the piece copy is drawn, and is then
                                    // restored to 1 before any other call.
                                    mirror = 2;
                                    Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                    mirror = 1;
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                    ///// aqui hay que hacer la percha
                                    perchas.Add(P_H[b + 2]);
                                    perchas.Add(P_H[b + 3]);
                                    // As with the ties, the first call gets the section points and
                                    // the second gets the shifted copy. completed is false for
                                    // both calls.
                                    CreatePercha(false, perchas[0], perchas[1], N, tie_size, false);
                                    bool completed = false;
                                    Vector2 pp3 = new Vector2(positionDespiece.X, perchas[0].Y);
                                    Vector2 pp4 = new Vector2(positionDespiece.X + perchas[1].X - perchas[0].X, perchas[1].Y);
                                    CreatePercha(completed, pp3, pp4, N, tie_size, true);
                                    // positionDespiece moves right by the percha width plus the
                                    // piece spacing, the same way as after a tie.
                                    positionDespiece += new Vector2(perchas[1].X - perchas[0].X + parameters.Space_Between_Ties_Pices, 0);
                                    // Incrementing i skips one iteration because the wide tie
                                    // covers two steps. b moves by 2 here and by 4 after the
                                    // branch, so the next tie starts six entries later.
                                    i = i + 1;
                                    b = b + 2;
                                }
                                else
                                {
                                    // estribo normales
                                    PointsT.Add(P_H[b + 2]);
                                    PointsT.Add(P_H[b + 3]);
                                    PointsT.Add(P_H[b + 1]);
                                    if (estribosH1 == 0)
                                    {
                                        despieceobj.Add(3);
                                        mirror = 2;
                                        Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                        Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                        Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                        Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                        CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                        mirror = 1;
                                        positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                    }
                                    estribosH1++;
                                }
                                // Both branches reach this call, so the section tie is drawn after
                                // its piece copy, if any.
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);
                                PointsT.Clear();
                                b = b + 4;
                            }
                        }
                        else
                        {
                            // For odd acum, every tie is narrow, and the percha is inserted after
                            // the tie at i equal to floor(acum/2). For nbar 7: a tie on P_H[0..3],
                            // a percha on P_H[4] and [5], then a tie on P_H[6..9].
                            for (int i = 1; i <= acum; i++)
                            {
                                PointsT.Add(P_H[b]);
                                PointsT.Add(P_H[b + 2]);
                                PointsT.Add(P_H[b + 3]);
                                PointsT.Add(P_H[b + 1]);
                                CreateTie(PointsT[0], PointsT[3], PointsT[2], PointsT[1], N, tie_size, false);

                                if (estribosH1 == 0)
                                {
                                    despieceobj.Add(3);
                                    Vector2 p3 = new Vector2(positionDespiece.X, PointsT[0].Y);
                                    Vector2 p4 = new Vector2(positionDespiece.X + PointsT[3].X - PointsT[0].X, PointsT[3].Y);
                                    Vector2 p5 = new Vector2(positionDespiece.X + PointsT[2].X - PointsT[1].X, PointsT[2].Y);
                                    Vector2 p6 = new Vector2(positionDespiece.X, PointsT[1].Y);
                                    CreateTie(p3, p4, p5, p6, N, tie_size, true);
                                    positionDespiece += new Vector2(PointsT[3].X - PointsT[0].X + parameters.Space_Between_Ties_Pices, 0);
                                }
                                estribosH1++;
                                PointsT.Clear();
                                b = b + 4;
                                // Because b has already moved by 4, the percha uses the pair just
                                // after the tie that was just drawn.
                                if (i == Math.Floor(acum / 2))
                                {
                                    perchas.Add(P_H[b]);
                                    perchas.Add(P_H[b + 1]);
                                    CreatePercha(false, perchas[0], perchas[1], N, tie_size, false);
                                    bool completed = false;
                                    Vector2 pp3 = new Vector2(positionDespiece.X, perchas[0].Y);
                                    Vector2 pp4 = new Vector2(positionDespiece.X + perchas[1].X - perchas[0].X, perchas[1].Y);
                                    CreatePercha(completed, pp3, pp4, N, tie_size, true);
                                    positionDespiece += new Vector2(perchas[1].X - perchas[0].X + parameters.Space_Between_Ties_Pices, 0);
                                    // Skipping i keeps the count right. With acum 3 the loop runs
                                    // only for i 1 and 3, giving two ties and one percha, and b
                                    // moves past the percha pair.
                                    i = i + 1;
                                    b = b + 2;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

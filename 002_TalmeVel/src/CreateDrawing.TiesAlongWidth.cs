/*
 * Lays out the ties that run across a section's width, taking their corners from P_H and drawing
 * each tie in place with CreateTie(..., false). At most one tie of each kind is also drawn as a
 * detail piece at positionDespiece with CreateTie(..., true). P_H entries are used in pairs (2k,
 * 2k+1), each pair forming one side of a tie. A tie joins either neighbouring pairs (first kind:
 * counted in estribosW1, recorded as 1 in despieceobj) or pairs two apart (second kind: counted in
 * estribosW2, recorded as 2). The pattern depends on nbar, on whether twice espacing is below
 * parameters.max_space_between_ties, and on nbar modulo 4 or 2; odd counts with wide spacing also
 * get one two-point CreatePercha piece. The method shares positionDespiece, despieceobj and mirror
 * with the rest of the class and resets only the two counters.
 */
using System;
using System.Collections.Generic;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using netDxf.Units;

namespace TalmeVel
{
    partial class CreateDrawing
    {
        /// <summary>
        /// P_H must hold enough entries for the highest index reached; for example nbar = 9 with
        /// close spacing reads indices 2 to 11, so it needs at least 12 entries. N and tie_size are
        /// passed unchanged to every CreateTie and CreatePercha call. The results are the drawn
        /// entities and the updated estribosW1, estribosW2, despieceobj and positionDespiece.
        /// </summary>
        public void CarculoEstribosW(int nbar, double espacing, List<Vector2> P_H, double N, string tie_size)
        {
            // Only the two counters start from zero on each call. positionDespiece and despieceobj
            // keep their values, so detail pieces from successive calls continue to the right of
            // earlier ones and the list keeps growing.
            estribosW1 = estribosW2 = 0;
            // Scratch list for the current tie's corners in the order P_H[a], P_H[b], P_H[b+1],
            // P_H[a+1], so consecutive points go round the tie. It is cleared after every tie, so
            // indices 0 to 3 always mean the current one.
            List<Vector2> pts = new List<Vector2>();
            double n;
            // Cursor into P_H. It only moves by even steps (2, 4, 6 or 8), so every side it
            // addresses is an even/odd index pair.
            int i = 0;
            // Holds the two points of the CreatePercha piece in the odd wide-spacing branch. It is
            // filled at most once per call and never cleared.
            List<Vector2> pts1 = new List<Vector2>();
            // Three bars only set n = 4 and draw no tie in this method. Otherwise twice espacing
            // below parameters.max_space_between_ties takes the close pattern, and anything else
            // takes the wide pattern. For example, espacing 10 with a limit of 25 gives 20 < 25,
            // which picks the close one.
            if (nbar == 3)
                n = 4;
            else if (espacing * 2 < parameters.max_space_between_ties)
            {
                // n = floor(nbar / 4) * 2 + 2, so nbar 4 to 7 gives 4, 8 to 11 gives 6, and 12 to
                // 15 gives 8.
                n = Math.Floor(nbar / 4.0) * 2 + 2;
                // c = n / 2 - 1, which equals floor(nbar / 4): 1 for nbar 4 to 7, 2 for 8 to 11, 3
                // for 12 to 15. It chooses between the single-tie case and the even or odd
                // sequences below.
                double c = n / 2 - 1;
                // f = 2n - 1 = 4 * floor(nbar / 4) + 3, so h = f - nbar = 3 - nbar % 4, which lies
                // between 0 and 3. For nbar = 9: n = 6, f = 11 and h = 2.
                double f = n * 2 - 1;
                double h = f - nbar;
                // With c = 1 (nbar 4 to 7) exactly one tie is drawn, reading from i = 0, and its
                // detail piece is laid out because it is the only tie of the call.
                if (c < 2)
                {
                    if (h == 3)
                    {
                        // h = 3 (nbar 4): joins the pair at indices 0,1 with its neighbour at 2,3,
                        // making a first-kind tie.
                        pts.Add(P_H[i]);
                        pts.Add(P_H[i + 2]);
                        pts.Add(P_H[i + 3]);
                        pts.Add(P_H[i + 1]);
                        // Draws the tie at its place in the section; the final flag is the only
                        // argument that differs from the detail call that follows.
                        CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                        estribosW1++;
                        // The detail copy keeps each corner's Y and moves X so the first side sits
                        // at positionDespiece.X, with each other side keeping its own width. For
                        // example, pts[0].X = 10 and pts[1].X = 35 put po2 at positionDespiece.X +
                        // 25.
                        Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                        Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                        Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                        Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                        CreateTie(po1, po2, po3, po4, N, tie_size, true);
                        // Advances the shared cursor by the tie width plus
                        // parameters.Space_Between_Ties_Pices. With a width of 25 and a gap of 5,
                        // the next detail piece starts 30 further right.
                        positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                            + parameters.Space_Between_Ties_Pices, 0);
                        // Records the kind of the detail piece just laid out, in the same order
                        // the pieces advance along positionDespiece.
                        despieceobj.Add(1);
                        pts.Clear();
                    }
                    if (h == 2)
                    {
                        // h = 2 (nbar 5): joins pair 0,1 with pair 4,5, skipping pair 2,3, so it
                        // counts as the second kind and records 2.
                        pts.Add(P_H[i]);
                        pts.Add(P_H[i + 4]);
                        pts.Add(P_H[i + 5]);
                        pts.Add(P_H[i + 1]);
                        CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                        estribosW2++;
                        Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                        Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                        Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                        Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                        CreateTie(po1, po2, po3, po4, N, tie_size, true);
                        positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                            + parameters.Space_Between_Ties_Pices, 0);
                        despieceobj.Add(2);
                        pts.Clear();
                    }
                    if (h == 1)
                    {
                        // h = 1 (nbar 6): starts at the second pair, indices 2,3, and joins it
                        // with its neighbour at 4,5.
                        pts.Add(P_H[i + 2]);
                        pts.Add(P_H[i + 4]);
                        pts.Add(P_H[i + 5]);
                        pts.Add(P_H[i + 3]);
                        CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                        estribosW1++;
                        Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                        Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                        Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                        Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                        CreateTie(po1, po2, po3, po4, N, tie_size, true);
                        positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                            + parameters.Space_Between_Ties_Pices, 0);
                        despieceobj.Add(1);
                        pts.Clear();
                    }
                    if (h == 0)
                    {
                        // h = 0 (nbar 7): joins pair 2,3 with pair 6,7, which are two pairs apart.
                        pts.Add(P_H[i + 2]);
                        pts.Add(P_H[i + 6]);
                        pts.Add(P_H[i + 7]);
                        pts.Add(P_H[i + 3]);
                        CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                        estribosW2++;
                        Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                        Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                        Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                        Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                        CreateTie(po1, po2, po3, po4, N, tie_size, true);
                        positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                            + parameters.Space_Between_Ties_Pices, 0);
                        despieceobj.Add(2);
                        pts.Clear();
                    }
                }
                else
                {
                    // For c of 2 or more, ties come as a leading run of second-kind ties, then a
                    // middle group chosen by h, then a trailing run. The run lengths depend on
                    // whether c is even or odd.
                    if (c % 2 == 0)
                    {
                        // The leading run loops while j < c / 2, so it runs c/2 - 1 times: never
                        // for c = 2 and once for c = 4. Each tie uses P_H[i+2], P_H[i+6] and their
                        // partners.
                        for (int j = 1; j < (c / 2); j++)
                        {
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            // A detail piece is laid out only for the first second-kind tie of the
                            // call; later ones are drawn in place and only counted.
                            if (estribosW2 == 0)
                            {
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                                despieceobj.Add(2);
                            }
                            estribosW2++;
                            pts.Clear();
                            // An 8-entry step means successive ties in a run join pairs 1 and 3,
                            // then 5 and 7, and so on.
                            i = i + 8;
                        }
                        // Middle group for h = 3 gives two first-kind ties. The first is drawn in
                        // place only; after a 4-entry step, the second is also laid out as the
                        // group's detail piece.
                        if (h == 3)
                        {
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            pts.Clear();
                            // After this step, the next tie's first side (new i+2) is the pair
                            // right after the previous tie's far side (old i+4,i+5).
                            i = i + 4;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                            Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                            Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                            Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                            CreateTie(po1, po2, po3, po4, N, tie_size, true);
                            positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                + parameters.Space_Between_Ties_Pices, 0);
                            despieceobj.Add(1);
                            pts.Clear();
                            // Leaves i 10 entries past the group's start, ready for the trailing
                            // run.
                            i = i + 6;
                        }
                        else if (h == 2)
                        {
                            // h = 2 gives two first-kind ties, 6 entries apart, with the first
                            // laid out as the detail piece. For nbar = 9 (c = 2), they use
                            // P_H[2..5] and P_H[8..11], and both surrounding loops run zero times.
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                            Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                            Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                            Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                            CreateTie(po1, po2, po3, po4, N, tie_size, true);
                            positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                + parameters.Space_Between_Ties_Pices, 0);
                            despieceobj.Add(1);
                            pts.Clear();
                            i = i + 6;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            pts.Clear();
                            i = i + 6;
                        }
                        else if (h == 1)
                        {
                            // h = 1 gives two second-kind ties, and the first adds a detail piece
                            // only if none of this kind exists yet. The 6-entry step starts the
                            // second tie on the pair right after the first tie's far pair.
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            if (estribosW2 == 0)
                            {
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                                despieceobj.Add(2);
                            }
                            estribosW2++;
                            pts.Clear();
                            i = i + 6;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                        }
                        else if (h == 0)
                        {
                            // h = 0 gives two second-kind ties a full 8 entries apart, the same
                            // spacing as the runs. A detail piece is added only if none of this
                            // kind exists yet.
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            if (estribosW2 == 0)
                            {
                                despieceobj.Add(2);
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                            }
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                        }
                        // The trailing run goes from c/2 + 2 up to c, which is c/2 - 1 iterations.
                        // Together with the leading run, this adds c - 2 second-kind ties; c = 4
                        // gives one tie in each run.
                        for (int j = (int)(c / 2) + 2; j <= c; j++)
                        {
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                        }
                    }
                    else
                    {
                        // Odd c is 3 or more here, since c = 1 was handled above. The leading run
                        // loops while j < (c + 1)/2 - 1, which is (c + 1)/2 - 2 times: none for c
                        // = 3 and one for c = 5.
                        for (int j = 1; j < (c + 1) / 2 - 1; j++)
                        {
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            if (estribosW2 == 0)
                            {
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                                despieceobj.Add(2);
                            }
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                        }
                        // Middle group for odd c with h = 3 gives three first-kind ties, each 6
                        // entries after the previous one. Only the first is laid out as a detail
                        // piece.
                        if (h == 3)
                        {
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                            Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                            Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                            Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                            CreateTie(po1, po2, po3, po4, N, tie_size, true);
                            positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                + parameters.Space_Between_Ties_Pices, 0);
                            despieceobj.Add(1);
                            pts.Clear();
                            i = i + 6;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            pts.Clear();
                            i = i + 6;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            pts.Clear();
                            i = i + 6;
                        }
                        else if (h == 2)
                        {
                            // h = 2 gives first kind, second kind, first kind. The first tie
                            // always adds a detail piece, and the second-kind tie adds one only if
                            // none exists yet. The step is 6 after a first-kind tie and 8 after a
                            // second-kind one.
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                            Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                            Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                            Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                            CreateTie(po1, po2, po3, po4, N, tie_size, true);
                            positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                + parameters.Space_Between_Ties_Pices, 0);
                            despieceobj.Add(1);
                            pts.Clear();
                            i = i + 6;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            // Reuses po1 to po4 from above. positionDespiece has already moved, so
                            // this detail lands after the first one.
                            if (estribosW2 == 0)
                            {
                                despieceobj.Add(2);
                                po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                            }
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            pts.Clear();
                            i = i + 6;
                        }
                        else if (h == 1)
                        {
                            // h = 1 gives second kind, first kind, second kind. The middle
                            // first-kind tie is laid out as a detail piece using po5 to po8.
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            if (estribosW2 == 0)
                            {
                                despieceobj.Add(2);
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                            }
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 4]);
                            pts.Add(P_H[i + 5]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW1++;
                            Vector2 po5 = new Vector2(positionDespiece.X, pts[0].Y);
                            Vector2 po6 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                            Vector2 po7 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                            Vector2 po8 = new Vector2(positionDespiece.X, pts[3].Y);
                            CreateTie(po5, po6, po7, po8, N, tie_size, true);
                            positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                + parameters.Space_Between_Ties_Pices, 0);
                            despieceobj.Add(1);
                            pts.Clear();
                            i = i + 6;

                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                        }
                        else if (h == 0)
                        {
                            // h = 0 gives three second-kind ties, each 8 entries apart, with at
                            // most one detail piece, added for the first of them.
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            if (estribosW2 == 0)
                            {
                                despieceobj.Add(2);
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                            }
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                        }

                        // The trailing run for odd c goes from (c + 1)/2 + 2 to c, which is c - (c
                        // + 1)/2 - 1 iterations: none for c = 3 and one for c = 5.
                        for (int j = (int)((c + 1) / 2) + 2; j <= c; j++)
                        {
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 6]);
                            pts.Add(P_H[i + 7]);
                            pts.Add(P_H[i + 3]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            estribosW2++;
                            pts.Clear();
                            i = i + 8;
                        }
                    }

                }

            }
            else
            {
                // Wide spacing: n is just the bar count. Every tie here joins neighbouring pairs,
                // except the single spanning tie when nbar is odd and m is even.
                n = nbar;
                if (nbar % 2 == 0)
                {
                    // Even nbar gives d = n/2 - 1 first-kind ties, each on four consecutive
                    // entries, stepping 4 so no pair is shared. For nbar = 6 this gives ties on
                    // P_H[0..3] and P_H[4..7].
                    double d = n / 2 - 1;
                    for (int j = 1; j <= d; j++)
                    {
                        pts.Add(P_H[i]);
                        pts.Add(P_H[i + 2]);
                        pts.Add(P_H[i + 3]);
                        pts.Add(P_H[i + 1]);
                        CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                        // Only the first tie of this run gets a detail piece, because estribosW1
                        // is zero only before it is drawn.
                        if (estribosW1 == 0)
                        {
                            Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                            Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                            Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                            Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                            CreateTie(po1, po2, po3, po4, N, tie_size, true);
                            positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                + parameters.Space_Between_Ties_Pices, 0);
                            despieceobj.Add(1);
                        }
                        estribosW1++;
                        pts.Clear();
                        i = i + 4;
                    }
                }
                else
                {
                    // m = ceil(nbar/2 - 1) = (nbar - 1)/2 for odd nbar: 5 gives 2, 7 gives 3, 9
                    // gives 4. Its parity decides where the CreatePercha piece and any spanning
                    // tie go.
                    double m = Math.Ceiling(n / 2 - 1);
                    // For even m, iteration floor(m/2) draws one tie spanning two pairs, with the
                    // CreatePercha piece on the pair it skips. Every other iteration draws a
                    // first-kind tie.
                    if (m % 2 == 0)
                    {
                        for (int j = 1; j <= m; j++)
                        {
                            // Every tie in this loop starts at P_H[i]; the branch below fills the
                            // other three corners.
                            pts.Add(P_H[i]);
                            // For nbar = 5 (m = 2), j = 1 is the middle: the tie uses P_H[0],
                            // P_H[4], P_H[5], P_H[1], the piece uses P_H[2], P_H[3], and i ends at
                            // 6. For nbar = 9, first-kind ties on P_H[0..3] and P_H[10..13]
                            // surround the spanning one on P_H[4..9].
                            if (j == Math.Floor(m / 2))
                            {
                                pts.Add(P_H[i + 4]);
                                pts.Add(P_H[i + 5]);
                                pts.Add(P_H[i + 1]);
                                pts1.Add(P_H[i + 2]);
                                pts1.Add(P_H[i + 3]);
                                estribosW2++;
                                // mirror is 0 only during the detail CreateTie call. It is 3 for
                                // everything after, including the in-place tie drawn at the end of
                                // the iteration.
                                mirror = 0;
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                mirror = 3;
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                                // The spanning tie's detail is laid out without a counter check;
                                // this branch is entered once per call because j is advanced past
                                // it.
                                despieceobj.Add(2);
                                // Draws the two-point piece in place, then lays out its detail
                                // copy after the tie's detail and advances positionDespiece by its
                                // width plus the gap. No despieceobj entry is added and no counter
                                // changes.
                                CreatePercha(true, pts1[0], pts1[1], N, tie_size, false);
                                bool h = true;
                                Vector2 po5 = new Vector2(positionDespiece.X, pts1[0].Y);
                                Vector2 po6 = new Vector2(positionDespiece.X + pts1[1].X - pts1[0].X, pts1[1].Y);
                                CreatePercha(h, po5, po6, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts1[1].X - pts1[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                                // Advancing j consumes one extra iteration. Adding 2 to i here
                                // plus the common 4 below moves i 6 entries, to the pair after the
                                // tie's far side.
                                j = j + 1;
                                i = i + 2;
                            }
                            else
                            {
                                // Builds a first-kind tie on the four consecutive entries starting
                                // at P_H[i].
                                pts.Add(P_H[i + 2]);
                                pts.Add(P_H[i + 3]);
                                pts.Add(P_H[i + 1]);
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                // Only the first first-kind tie of the call is laid out as detail,
                                // with mirror at 0 during that call.
                                if (estribosW1 == 0)
                                {
                                    mirror = 0;
                                    CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                    mirror = 3;
                                    positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                        + parameters.Space_Between_Ties_Pices, 0);
                                    despieceobj.Add(1);
                                }
                                estribosW1++;

                            }

                            // Both branches draw the current tie in place here, after mirror is
                            // back at 3; pts is then emptied for the next iteration.
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            pts.Clear();
                            i = i + 4;

                        }
                    }
                    else
                    {
                        // For odd m, every iteration draws a first-kind tie on four consecutive
                        // entries, and the middle iteration is followed by a lone CreatePercha
                        // piece on the next pair. For nbar = 7 (m = 3), ties sit on P_H[0..3] and
                        // P_H[6..9], with the piece on P_H[4] and P_H[5].
                        for (int j = 1; j <= m; j++)
                        {
                            pts.Add(P_H[i]);
                            pts.Add(P_H[i + 2]);
                            pts.Add(P_H[i + 3]);
                            pts.Add(P_H[i + 1]);
                            CreateTie(pts[0], pts[1], pts[2], pts[3], N, tie_size, false);
                            // Detail for the first tie only, since estribosW1 is zero only then;
                            // mirror is not changed in this branch.
                            if (estribosW1 == 0)
                            {
                                despieceobj.Add(1);
                                Vector2 po1 = new Vector2(positionDespiece.X, pts[0].Y);
                                Vector2 po2 = new Vector2(positionDespiece.X + pts[1].X - pts[0].X, pts[1].Y);
                                Vector2 po3 = new Vector2(positionDespiece.X + pts[2].X - pts[3].X, pts[2].Y);
                                Vector2 po4 = new Vector2(positionDespiece.X, pts[3].Y);
                                CreateTie(po1, po2, po3, po4, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts[1].X - pts[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                            }
                            estribosW1++;
                            pts.Clear();
                            i = i + 4;
                            // floor(m/2) is reached once; for m = 3 that is j = 1, right after the
                            // first tie, and i already points at the following pair.
                            if (j == Math.Floor(m / 2))
                            {
                                pts1.Add(P_H[i]);
                                pts1.Add(P_H[i + 1]);
                                CreatePercha(true, pts1[0], pts1[1], N, tie_size, false);
                                bool h = true;
                                Vector2 po5 = new Vector2(positionDespiece.X, pts1[0].Y);
                                Vector2 po6 = new Vector2(positionDespiece.X + pts1[1].X - pts1[0].X, pts1[1].Y);
                                CreatePercha(h, po5, po6, N, tie_size, true);
                                positionDespiece = positionDespiece + new Vector2(pts1[1].X - pts1[0].X
                                    + parameters.Space_Between_Ties_Pices, 0);
                                // Skipping an iteration and 2 entries moves past the piece's pair,
                                // so the loop draws m - 1 ties in all around the one piece.
                                j = j + 1;
                                i = i + 2;
                            }
                            
                        }
                    }

                }

            }
        }
    }
}

/*
 * Reads a JSON file of element geometry and writes two DXF drawings from it: a 3D model where each
 * box becomes six Face3d quads on a colored layer, and a flat sheet of grid elevation outlines
 * drawn as closed polylines. Model3D must run first, since it creates the layers that CreateFace
 * indexes and fills the shared data field that Porticos and Pespectiva read. Porticos lays each
 * group of outlines side by side along X, carrying the running offset and extent in fields from
 * one group to the next. Main builds both documents, then offers to save each through its own
 * prompt loop.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;


namespace _3DEDXF
{
    class CreateModel3D
    {
        public DatosPorticos2D data;

        List<Vector2> p = new List<Vector2>();

        /// <summary>
        /// Running extent of the current group in Porticos; starting at plus or minus 5e10 lets the
        /// first compared coordinate replace each bound, and the bounds are reset to these values
        /// after every non-empty group.
        /// </summary>
        double minX = 50000000000;
        double maxX = -50000000000;
        double minY = 50000000000;
        double maxY = -50000000000;
        /// <summary>
        /// Horizontal shift added to every outline point in Porticos; it only grows and is never
        /// reset, so a second call keeps placing groups after the ones drawn by the first.
        /// </summary>
        public double despieceX = 0;
        public double despieceY = 0;
        /// <summary>
        /// Pespectiva adds 100 to this for each outline it draws.
        /// </summary>
        public double despiece = 0;
        /// <summary>
        /// Gap added between consecutive groups in Porticos, on top of each group's width.
        /// </summary>
        double separacion = 200;

        StreamReader r;
        String json;
        /// <summary>
        /// ShowText reads RectangleWidth and Style from this, so it has to be assigned before
        /// ShowText is called or a NullReferenceException follows.
        /// </summary>
        public MText textCopy;

        /// <summary>
        /// Model3D fills both lists with distinct Layer objects in the order Beam, Columns, Wall,
        /// Floor; a second Model3D call appends another four to each list.
        /// </summary>
        public List<Layer> layers2d = new List<Layer>();
        public List<Layer> layers3d = new List<Layer>();

        /// <summary>
        /// Creates the layers, loads the data file into the data field, and adds six faces per box
        /// to doc, each on the layers3d entry picked by the box's layer index.
        /// </summary>
        public void Model3D(DxfDocument doc)
        {
            Layer layer;
            layer = CreateLayer("Beam", netDxf.AciColor.Green);
            layers2d.Add(layer);
            layer = CreateLayer("Columns", netDxf.AciColor.Blue);
            layers2d.Add(layer);
            layer = CreateLayer("Wall", netDxf.AciColor.Red);
            layers2d.Add(layer);

            layer = CreateLayer("Floor", netDxf.AciColor.DarkGray);
            layers2d.Add(layer);

            // CreateFace takes layers from this list only, so this order fixes what each
            // Points3D.layer value means.
            layer = CreateLayer("Beam", netDxf.AciColor.Green);
            layers3d.Add(layer);
            layer = CreateLayer("Columns", netDxf.AciColor.Blue);
            layers3d.Add(layer);
            layer = CreateLayer("Wall", netDxf.AciColor.Red);
            layers3d.Add(layer);

            layer = CreateLayer("Floor", netDxf.AciColor.DarkGray);
            layers3d.Add(layer);

            // The relative name resolves against the process working directory, and a missing file
            // throws here before doc receives anything.
            r = new StreamReader("Data_element.dt");
            json = r.ReadToEnd();

            // Porticos and Pespectiva read this field, so they fail with a NullReferenceException
            // if Model3D has not run first.
            data = JsonConvert.DeserializeObject<DatosPorticos2D>(json);

            for (int i=0; i< data.points3D.Count; i++)
            {
                Vector3 q0 = new Vector3(data.points3D[i].p0.X, data.points3D[i].p0.Y, data.points3D[i].p0.Z);
                Vector3 q1 = new Vector3(data.points3D[i].p1.X, data.points3D[i].p1.Y, data.points3D[i].p1.Z);
                Vector3 q2 = new Vector3(data.points3D[i].p2.X, data.points3D[i].p2.Y, data.points3D[i].p2.Z);
                Vector3 q3 = new Vector3(data.points3D[i].p3.X, data.points3D[i].p3.Y, data.points3D[i].p3.Z);
                Vector3 q4 = new Vector3(data.points3D[i].p4.X, data.points3D[i].p4.Y, data.points3D[i].p4.Z);
                Vector3 q5 = new Vector3(data.points3D[i].p5.X, data.points3D[i].p5.Y, data.points3D[i].p5.Z);
                Vector3 q6 = new Vector3(data.points3D[i].p6.X, data.points3D[i].p6.Y, data.points3D[i].p6.Z);
                Vector3 q7 = new Vector3(data.points3D[i].p7.X, data.points3D[i].p7.Y, data.points3D[i].p7.Z);
                // The faces treat p0..p3 and p4..p7 as two opposite rings in which p(k+4) is
                // joined to pk: the first and last quads are those rings and the other four are
                // the sides, for example p4,p5,p1,p0 joins edge p0-p1 to edge p4-p5.
                doc.AddEntity(CreateFace(q0, q1, q2, q3, data.points3D[i].layer));
                doc.AddEntity(CreateFace(q7, q4, q0, q3, data.points3D[i].layer));
                doc.AddEntity(CreateFace(q4, q5, q1, q0, data.points3D[i].layer));
                doc.AddEntity(CreateFace(q6, q7, q3, q2, data.points3D[i].layer));
                doc.AddEntity(CreateFace(q5, q6, q2, q1, data.points3D[i].layer));
                doc.AddEntity(CreateFace(q7, q6, q5, q4, data.points3D[i].layer));
            }
        }

        /// <summary>
        /// Draws each vectorViwe outline with no offset as two closed rings, p0..p3 and p4..p7,
        /// without the side quads that Porticos adds.
        /// </summary>
        public void Pespectiva(DxfDocument doc2)
        {
            for(int i = 0; i < data.vectorViwe.Count; i++)
            {
                //la linea de abajo
                List<Vector2> pos = new List<Vector2>();
                // Repeating p0 as the fifth point closes the ring by returning to the start, since
                // CreateListLine never sets a closed flag.
                pos.Add(data.vectorViwe[i].p0);
                pos.Add(data.vectorViwe[i].p1);
                pos.Add(data.vectorViwe[i].p2);
                pos.Add(data.vectorViwe[i].p3);
                pos.Add(data.vectorViwe[i].p0);
                doc2.AddEntity(CreateListLine(pos, 0));

                // Clearing does not affect the polyline just added, because CreateListLine copies
                // the points into a vertex list of its own.
                pos.Clear();

                //la linea de arriba
                List<Vector2> pos1 = new List<Vector2>();

                pos1.Add(data.vectorViwe[i].p4);
                pos1.Add(data.vectorViwe[i].p5);
                pos1.Add(data.vectorViwe[i].p6);
                pos1.Add(data.vectorViwe[i].p7);
                pos1.Add(data.vectorViwe[i].p4);
                doc2.AddEntity(CreateListLine(pos1, 0));

                despiece = despiece + 100;

                pos.Clear();
            }

        }

        /// <summary>
        /// Draws the outlines of the gripsX groups and then the gripsY groups into doc2; each
        /// outline becomes four closed polylines (ring p0..p3, ring p4..p7, side p0,p1,p5,p4 and
        /// side p3,p2,p6,p7), all shifted right by despieceX, and after each group the shift grows
        /// by the group's width plus separacion.
        /// </summary>
        public void Porticos(DxfDocument doc2)
        {
            for (int j = 0; j < data.gripsX.Count; j++)
            {
                for (int k = 0; k < data.gripsX[j].gripGrupo.Count; k++)
                {
                    // Extent is measured on the raw X coordinates before the despieceX shift,
                    // folding in every member of the group so the bounds cover the whole group.
                    minX = Math.Min(data.gripsX[j].gripGrupo[k].p0.X, Math.Min(data.gripsX[j].gripGrupo[k].p1.X, Math.Min(data.gripsX[j].gripGrupo[k].p2.X, Math.Min(data.gripsX[j].gripGrupo[k].p3.X, Math.Min(data.gripsX[j].gripGrupo[k].p4.X, Math.Min(data.gripsX[j].gripGrupo[k].p5.X, Math.Min(data.gripsX[j].gripGrupo[k].p6.X, Math.Min(data.gripsX[j].gripGrupo[k].p7.X, minX))))))));
                    maxX = Math.Max(data.gripsX[j].gripGrupo[k].p0.X, Math.Max(data.gripsX[j].gripGrupo[k].p1.X, Math.Max(data.gripsX[j].gripGrupo[k].p2.X, Math.Max(data.gripsX[j].gripGrupo[k].p3.X, Math.Max(data.gripsX[j].gripGrupo[k].p4.X, Math.Max(data.gripsX[j].gripGrupo[k].p5.X, Math.Max(data.gripsX[j].gripGrupo[k].p6.X, Math.Max(data.gripsX[j].gripGrupo[k].p7.X, maxX))))))));

                    //la linea de abajo
                    List<Vector2> pos = new List<Vector2>();
                    // Only X is shifted; Y stays as read, so groups keep their original heights.
                    pos.Add(data.gripsX[j].gripGrupo[k].p0 + new Vector2(despieceX, 0));
                    pos.Add(data.gripsX[j].gripGrupo[k].p1 + new Vector2(despieceX, 0));
                    pos.Add(data.gripsX[j].gripGrupo[k].p2 + new Vector2(despieceX, 0));
                    pos.Add(data.gripsX[j].gripGrupo[k].p3 + new Vector2(despieceX, 0));
                    pos.Add(data.gripsX[j].gripGrupo[k].p0 + new Vector2(despieceX, 0));
                    doc2.AddEntity(CreateListLine(pos, 0));

                    pos.Clear();

                    //la linea de arriba
                    List<Vector2> pos1 = new List<Vector2>();
                    pos1.Add(data.gripsX[j].gripGrupo[k].p4 + new Vector2(despieceX, 0));
                    pos1.Add(data.gripsX[j].gripGrupo[k].p5 + new Vector2(despieceX, 0));
                    pos1.Add(data.gripsX[j].gripGrupo[k].p6 + new Vector2(despieceX, 0));
                    pos1.Add(data.gripsX[j].gripGrupo[k].p7 + new Vector2(despieceX, 0));
                    pos1.Add(data.gripsX[j].gripGrupo[k].p4 + new Vector2(despieceX, 0));
                    doc2.AddEntity(CreateListLine(pos1, 0));

                    pos1.Clear();

                    //la linea q une de izq y la de abajo
                    List<Vector2> pos2 = new List<Vector2>();
                    pos2.Add(data.gripsX[j].gripGrupo[k].p0 + new Vector2(despieceX, 0));
                    pos2.Add(data.gripsX[j].gripGrupo[k].p1 + new Vector2(despieceX, 0));
                    pos2.Add(data.gripsX[j].gripGrupo[k].p5 + new Vector2(despieceX, 0));
                    pos2.Add(data.gripsX[j].gripGrupo[k].p4 + new Vector2(despieceX, 0));
                    pos2.Add(data.gripsX[j].gripGrupo[k].p0 + new Vector2(despieceX, 0));
                    doc2.AddEntity(CreateListLine(pos2, 0));

                    pos2.Clear();

                    //la linea q une de dch y la de abajo
                    List<Vector2> pos3 = new List<Vector2>();
                    pos3.Add(data.gripsX[j].gripGrupo[k].p3 + new Vector2(despieceX, 0));
                    pos3.Add(data.gripsX[j].gripGrupo[k].p2 + new Vector2(despieceX, 0));
                    pos3.Add(data.gripsX[j].gripGrupo[k].p6 + new Vector2(despieceX, 0));
                    pos3.Add(data.gripsX[j].gripGrupo[k].p7 + new Vector2(despieceX, 0));
                    pos3.Add(data.gripsX[j].gripGrupo[k].p3 + new Vector2(despieceX, 0));
                    doc2.AddEntity(CreateListLine(pos3, 0));

                    pos3.Clear();

                    Vector2 p = (data.gripsX[j].gripGrupo[k].p0 + data.gripsX[j].gripGrupo[k].p1 + data.gripsX[j].gripGrupo[k].p2 +
                                             data.gripsX[j].gripGrupo[k].p3 + data.gripsX[j].gripGrupo[k].p4 + data.gripsX[j].gripGrupo[k].p5 +
                                             data.gripsX[j].gripGrupo[k].p6 + data.gripsX[j].gripGrupo[k].p7) / 8;
                }

                // Empty groups leave the offset and bounds untouched, so they take no space;
                // without this check maxX - minX would be -5e10 - 5e10 = -1e11 and pull every
                // later group far to the left.
                if (0 < data.gripsX[j].gripGrupo.Count)
                {
                    // Example: with despieceX at 0 and a group whose X values run from 100 to 600,
                    // the next group is shifted by 0 + 500 + 200 = 700.
                    despieceX = despieceX + (maxX - minX) + separacion;

                    minX = 50000000000;
                    maxX = -50000000000;
                }
            }

            // Y groups continue from the offset left by the X groups, so they are placed after
            // them along X on the same sheet.
            for (int j = 0; j < data.gripsY.Count; j++)
            {
                for (int k = 0; k < data.gripsY[j].gripGrupo.Count; k++)
                {
                    // These bounds are taken from X coordinates too, matching the X-direction
                    // spread applied below.
                    minY = Math.Min(data.gripsY[j].gripGrupo[k].p0.X, Math.Min(data.gripsY[j].gripGrupo[k].p1.X, Math.Min(data.gripsY[j].gripGrupo[k].p2.X, Math.Min(data.gripsY[j].gripGrupo[k].p3.X, Math.Min(data.gripsY[j].gripGrupo[k].p4.X, Math.Min(data.gripsY[j].gripGrupo[k].p5.X, Math.Min(data.gripsY[j].gripGrupo[k].p6.X, Math.Min(data.gripsY[j].gripGrupo[k].p7.X, minY))))))));
                    maxY = Math.Max(data.gripsY[j].gripGrupo[k].p0.X, Math.Max(data.gripsY[j].gripGrupo[k].p1.X, Math.Max(data.gripsY[j].gripGrupo[k].p2.X, Math.Max(data.gripsY[j].gripGrupo[k].p3.X, Math.Max(data.gripsY[j].gripGrupo[k].p4.X, Math.Max(data.gripsY[j].gripGrupo[k].p5.X, Math.Max(data.gripsY[j].gripGrupo[k].p6.X, Math.Max(data.gripsY[j].gripGrupo[k].p7.X, maxY))))))));

                    //la linea de abajo
                    List<Vector2> pos = new List<Vector2>();
                    pos.Add(data.gripsY[j].gripGrupo[k].p0 + new Vector2(despieceX, 0));
                    pos.Add(data.gripsY[j].gripGrupo[k].p1 + new Vector2(despieceX, 0));
                    pos.Add(data.gripsY[j].gripGrupo[k].p2 + new Vector2(despieceX, 0));
                    pos.Add(data.gripsY[j].gripGrupo[k].p3 + new Vector2(despieceX, 0));
                    pos.Add(data.gripsY[j].gripGrupo[k].p0 + new Vector2(despieceX, 0));
                    doc2.AddEntity(CreateListLine(pos, 0));

                    pos.Clear();

                    //la linea de arriba
                    List<Vector2> pos1 = new List<Vector2>();
                    pos1.Add(data.gripsY[j].gripGrupo[k].p4 + new Vector2(despieceX, 0));
                    pos1.Add(data.gripsY[j].gripGrupo[k].p5 + new Vector2(despieceX, 0));
                    pos1.Add(data.gripsY[j].gripGrupo[k].p6 + new Vector2(despieceX, 0));
                    pos1.Add(data.gripsY[j].gripGrupo[k].p7 + new Vector2(despieceX, 0));
                    pos1.Add(data.gripsY[j].gripGrupo[k].p4 + new Vector2(despieceX, 0));
                    doc2.AddEntity(CreateListLine(pos1, 0));

                    pos1.Clear();

                    //la linea q une de izq y la de abajo
                    List<Vector2> pos2 = new List<Vector2>();
                    pos2.Add(data.gripsY[j].gripGrupo[k].p0 + new Vector2(despieceX, 0));
                    pos2.Add(data.gripsY[j].gripGrupo[k].p1 + new Vector2(despieceX, 0));
                    pos2.Add(data.gripsY[j].gripGrupo[k].p5 + new Vector2(despieceX, 0));
                    pos2.Add(data.gripsY[j].gripGrupo[k].p4 + new Vector2(despieceX, 0));
                    pos2.Add(data.gripsY[j].gripGrupo[k].p0 + new Vector2(despieceX, 0));
                    doc2.AddEntity(CreateListLine(pos2, 0));

                    pos2.Clear();

                    //la linea q une de dch y la de abajo
                    List<Vector2> pos3 = new List<Vector2>();
                    pos3.Add(data.gripsY[j].gripGrupo[k].p3 + new Vector2(despieceX, 0));
                    pos3.Add(data.gripsY[j].gripGrupo[k].p2 + new Vector2(despieceX, 0));
                    pos3.Add(data.gripsY[j].gripGrupo[k].p6 + new Vector2(despieceX, 0));
                    pos3.Add(data.gripsY[j].gripGrupo[k].p7 + new Vector2(despieceX, 0));
                    pos3.Add(data.gripsY[j].gripGrupo[k].p3 + new Vector2(despieceX, 0));
                    doc2.AddEntity(CreateListLine(pos3, 0));

                    pos3.Clear();

                    Vector2 p = (data.gripsY[j].gripGrupo[k].p0 + data.gripsY[j].gripGrupo[k].p1 + data.gripsY[j].gripGrupo[k].p2 +
                                             data.gripsY[j].gripGrupo[k].p3 + data.gripsY[j].gripGrupo[k].p4 + data.gripsY[j].gripGrupo[k].p5 +
                                             data.gripsY[j].gripGrupo[k].p6 + data.gripsY[j].gripGrupo[k].p7) / 8;
                }
                if (0 < data.gripsY[j].gripGrupo.Count)
                {
                    despieceX = despieceX + (maxY - minY) + separacion;

                    minY = 50000000000;
                    maxY = -50000000000;
                }
            }
            
        }

        /// <summary>
        /// Makes one vertex per point in list order, keeping repeats such as a closing copy of the
        /// first point; an empty list yields a polyline with no vertices.
        /// </summary>
        public LwPolyline CreateListLine(List<Vector2> pos, double grosor)
        {
            LwPolyline lin = new LwPolyline();
            List<LwPolylineVertex> v = new List<LwPolylineVertex>();

            foreach (Vector2 p in pos)
            {
                v.Add(new LwPolylineVertex(p));
            }

            lin.Vertexes.AddRange(v);

            return lin;
        }

        /// <summary>
        /// Sets the four corners in the given order and picks layers3d[layer]; before Model3D has
        /// run the list is empty, so any index throws ArgumentOutOfRangeException.
        /// </summary>
        public Face3d CreateFace(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, int layer)
        {
            Face3d face = new Face3d();
            face.FirstVertex = p1;
            face.SecondVertex = p2;
            face.ThirdVertex = p3;
            face.FourthVertex = p4;
            face.Layer = layers3d[layer];

            return face;
        }

        public Layer CreateLayer(string name, AciColor color)
        {
            Layer layer = new Layer(name);
            layer.Color = color;
            return layer;
        }

        /// <summary>
        /// Builds a text block at pos with the given height, taking width and style from textCopy
        /// and centring it on pos via the MiddleCenter attachment.
        /// </summary>
        public MText ShowText(Vector2 pos, string text, double Height)
        {
            MText mtext = new MText(text, pos, Height, textCopy.RectangleWidth, textCopy.Style);
            mtext.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;

            return mtext;
        }
    }

    static class Program
    {
        /// <summary>
        /// The SaveFileDialog and MessageBox calls below need the single-threaded apartment this
        /// attribute sets.
        /// </summary>
        [STAThread]
        static void Main()
        {
            DxfDocument doc = new DxfDocument();

            DxfDocument doc2 = new DxfDocument();

            CreateModel3D routine = new CreateModel3D();

            // Has to precede Porticos, which reads the data this call loads.
            routine.Model3D(doc);

            routine.Porticos(doc2);

            SaveFileDialog save_file_dialog = new SaveFileDialog();
            SaveFileDialog save_file_dialog2 = new SaveFileDialog();

            save_file_dialog.Filter =
                "dxf (.dxf)|*.dxf|" +
                "All Files (.)|*.*";
            save_file_dialog2.Filter =
                "dxf (.dxf)|*.dxf|" +
                "All Files (.)|*.*";

            // Determine whether the user selected a file name from the saveFileDialog.
            Boolean bucle = true;
            // FileName stays empty until a dialog is accepted with a name: Yes opens the dialog
            // and loops, so cancelling the dialog brings the question back, while No or Cancel on
            // the message box ends the loop without saving.
            while (bucle == true)
            {
                if (save_file_dialog.FileName != "")
                {
                    bucle = false;
                    // bucle is cleared before saving, so an exception from Save leaves Main
                    // instead of repeating the prompt.
                    doc.Save(save_file_dialog.FileName);
                }
                else
                {
                    var message = MessageBox.Show("Do you want to save 3D?", "Save 3D model", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (message == DialogResult.Yes) save_file_dialog.ShowDialog();
                    else bucle = false;
                }
            }

            // Same prompt loop for the elevation sheet, reached only after the 3D prompt has
            // ended.
            Boolean bucle2 = true;
            while (bucle2 == true)
            {
                if (save_file_dialog2.FileName != "")
                {
                    bucle2 = false;
                    doc2.Save(save_file_dialog2.FileName);
                }
                else
                {
                    var message = MessageBox.Show("Do you want to save grid elevation views?", "Save elevations", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (message == DialogResult.Yes) save_file_dialog2.ShowDialog();
                    else bucle2 = false;
                }
            }
        }
    }
}

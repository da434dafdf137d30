/*
 * Holds the working state of the drawing generator and two helpers that feed it. The template
 * files Style.dxf and detalle columna.dxf are loaded once, when a CreateDrawing is constructed.
 * ties_check turns a tie polyline into a shape-based name and a length. It registers each distinct
 * shape once in volumetria_completa and appends the name to ties_sections on every call.
 * beam_long_rebar_add builds a rebar polyline on a given layer and returns it.
 */
using System;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Tables;

namespace TalmeVel

{
    partial class CreateDrawing
    {
        public UserParameters parameters = new UserParameters();

        /// <summary>
        /// Loaded by a field initializer, so this happens during construction; the relative path is
        /// resolved against the process working directory, not the executable's folder.
        /// </summary>
        public DxfDocument source = DxfDocument.Load("Style.dxf");
        SaveFileDialog savedirectory = new SaveFileDialog();
        public DxfDocument source2 = DxfDocument.Load("detalle columna.dxf");
        public System.Collections.Generic.List<int> barrastorsion = new System.Collections.Generic.List<int>();
        public System.Collections.Generic.List<Vector2> p1torsion = new System.Collections.Generic.List<Vector2>();
        public System.Collections.Generic.List<Vector2> p2torsion = new System.Collections.Generic.List<Vector2>();
        public System.Collections.Generic.List<Column_Elevation> column_elevation = new System.Collections.Generic.List<Column_Elevation>();
        public Sections_frame_lists section_frames_list = new Sections_frame_lists();
        public System.Collections.Generic.List<Vector2> posiconcolumn_elevation = new System.Collections.Generic.List<Vector2>();
        System.Collections.Generic.List<EntityObject> elevation_sections = new System.Collections.Generic.List<EntityObject>();

        Vector2 column_elevation_pos = new Vector2();
        Vector2 move_Columna = new Vector2(-50, 50);
        public Volumetria volumetria_completa = new Volumetria();
        public System.Collections.Generic.List<Volumetria> volumetrias_vigas = new System.Collections.Generic.List<Volumetria>();
        /// <summary>
        /// Gets one name per ties_check call, duplicates included and in call order; the names are
        /// the same keys used in volumetria_completa.id_ties.
        /// </summary>
        public System.Collections.Generic.List<string> ties_sections = new System.Collections.Generic.List<string>();
        /// <summary>
        /// The lookup assumes that data.rebardata.MyName, Areas and Diameters are parallel arrays;
        /// if tiesize is not among the names, area and diameter stay 0, and the stored weight is
        /// then 0.
        /// </summary>
        public void ties_check(LwPolyline line_, string tiesize)
        {
            Volumetria_Ties myties = new Volumetria_Ties();
            int decimals = 2;
            int index = Array.IndexOf(data.rebardata.MyName, tiesize);
            double lenght = 0;
            string name_ties_ = "";
            myties.rebarname = tiesize;

            if (index >= 0)
            {
                myties.rebararea = data.rebardata.Areas[index];
                myties.rebardiam = data.rebardata.Diameters[index];
            }

            // Six vertices are read as an open hanger: the length is the sum of the five segments,
            // and the name uses the middle segment (vertices 2 to 3) followed by the first and
            // last segments as hooks G1 and G2. For example, segments 0.1, 0.3, 0.5, 0.3 and 0.1
            // give a length of 1.3 and the name Percha_0.5_G10.1_G20.1, with the numbers formatted
            // in the current culture.
            if (line_.Vertexes.Count == 6)
            {
                for (int i = 0; i < line_.Vertexes.Count - 1; i++)
                {
                    lenght = lenght + Vector2.Distance(line_.Vertexes[i].Position, line_.Vertexes[i + 1].Position);
                }

                name_ties_ = "Percha_" + Math.Round(Vector2.Distance(line_.Vertexes[2].Position, line_.Vertexes[3].Position), decimals) + "_G1" +
                             Math.Round(
                                 Vector2.Distance(line_.Vertexes[0].Position, line_.Vertexes[1].Position), decimals) +
                             "_G2" + Math.Round(Vector2.Distance(line_.Vertexes[line_.Vertexes.Count - 2].Position, line_.Vertexes[line_.Vertexes.Count - 1].Position)
                                 , decimals);
            }
            else if (line_.Vertexes.Count == 7)
            {
                double radius = Vector2.Distance(line_.Vertexes[2].Position, line_.Vertexes[3].Position);
                name_ties_ = "Circular" + Math.Round(radius, decimals) + "_G1" +
                             Math.Round(
                                 Vector2.Distance(line_.Vertexes[0].Position, line_.Vertexes[1].Position), decimals);
                lenght = Math.PI * radius;
                lenght = lenght + Vector2.Distance(line_.Vertexes[0].Position, line_.Vertexes[1].Position);
                lenght = lenght + Vector2.Distance(line_.Vertexes[1].Position, line_.Vertexes[2].Position);
                lenght = lenght + Vector2.Distance(line_.Vertexes[4].Position, line_.Vertexes[5].Position);
                lenght = lenght + Vector2.Distance(line_.Vertexes[5].Position, line_.Vertexes[6].Position);
            }

            else if (line_.Vertexes.Count == 14)
            {
                double width = Vector2.Distance(line_.Vertexes[6].Position, line_.Vertexes[9].Position);
                double heigth = Vector2.Distance(line_.Vertexes[4].Position, line_.Vertexes[7].Position);

                for (int i = 0; i < line_.Vertexes.Count - 1; i++)
                {
                    lenght = lenght + Vector2.Distance(line_.Vertexes[i].Position, line_.Vertexes[i + 1].Position);
                }

                name_ties_ = "Rectangular_" + Math.Round(Math.Max(width, heigth), decimals) + "X" +
                             Math.Round(Math.Min(width, heigth), decimals) + "_G1" +
                             Math.Round(
                                 Vector2.Distance(line_.Vertexes[0].Position, line_.Vertexes[1].Position), decimals);
            }

            // Any other vertex count leaves the name empty and the length 0, so all such polylines
            // share one key. Deduplication is by name only: the first polyline with a given name
            // is stored with its length and form, and later matches only add to ties_sections,
            // without their tiesize being compared.
            index = this.volumetria_completa.id_ties.IndexOf(name_ties_);

            if (index == -1)
            {
                // The label is sequential from the current count, so the third distinct shape
                // becomes Tie_3; id_ties and ties are appended together so that their indexes stay
                // aligned.
                myties.name = "Tie_" + (volumetria_completa.id_ties.Count + 1);
                myties.lenght = lenght;
                myties.form = line_;
                // Weight of one piece = length × bar area × parameters.pesoacero; quantity is left
                // at its default here.
                myties.peso = myties.lenght * myties.rebararea * this.parameters.pesoacero;
                volumetria_completa.id_ties.Add(name_ties_);
                volumetria_completa.ties.Add(myties);
            }

            ties_sections.Add(name_ties_);
        }

        public Vector2 positionDespiece = new Vector2();
        public System.Collections.Generic.List<Vector2> pointsW = new System.Collections.Generic.List<Vector2>();
        public System.Collections.Generic.List<Vector2> pointsH = new System.Collections.Generic.List<Vector2>();
        public System.Collections.Generic.List<int> nameTIe = new System.Collections.Generic.List<int>();
        public double minX = 0;
        public double minY = 0;
        public double maxX = 0;
        public double maxY = 0;
        public int mirror = 0;
        public double despieceOffset = 0;
        public double ganchoStribos = Math.Sqrt(0.00290322);
        public double Long0T = 0;
        public double Long0B = 0;
        public double Long1 = 0;
        public int estribosW1 = 0;
        public int estribosW2 = 0;
        public int estribosH1 = 0;
        public int estribosH2 = 0;
        private DxfDocument doc = new DxfDocument();

        public System.Collections.Generic.List<Vector2> despiecetextpoints = new System.Collections.Generic.List<Vector2>();
        public System.Collections.Generic.List<int> despieceobj = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<Portico> Porticos = new System.Collections.Generic.List<Portico>();


        /// <summary>
        /// Builds the polyline from the points and the thickness grosor through
        /// getDrawingComponent.CreateListLine, assigns the given layer and returns the same object
        /// to the caller.
        /// </summary>
        public netDxf.Entities.LwPolyline beam_long_rebar_add(System.Collections.Generic.List<netDxf.Vector2> pos, double grosor, Layer layer)
        {
            //Draw rebar
            string tiesize = "";
            LwPolyline line_ = getDrawingComponent.CreateListLine(pos, grosor);
            line_.Layer = layer;
            if ((layer == getDrawingComponent.layers[2] || layer == getDrawingComponent.layers[3] ||
                 layer == getDrawingComponent.layers[4] || layer == getDrawingComponent.layers[5]) && tiesize != "")
            {
                tiesize = "ø";

                Volumetria_Ties myties = new Volumetria_Ties();
                int decimals = 2;
                int index = Array.IndexOf(data.rebardata.MyName, tiesize);
                double lenght = 0;
                string name_ties_ = "";
                myties.rebarname = tiesize;

                if (index >= 0)
                {
                    myties.rebararea = data.rebardata.Areas[index];
                    myties.rebardiam = data.rebardata.Diameters[index];
                }


                index = this.volumetria_completa.id_ties.IndexOf(name_ties_);

                if (index == -1)
                {
                    myties.name = "Tie_" + (volumetria_completa.id_ties.Count + 1);
                    myties.lenght = lenght;
                    myties.form = line_;
                    myties.peso = myties.lenght * myties.rebararea * this.parameters.pesoacero;
                    volumetria_completa.id_ties.Add(name_ties_);
                    volumetria_completa.ties.Add(myties);
                }

                ties_sections.Add(name_ties_);
            }

            return line_;
        }

    }
}

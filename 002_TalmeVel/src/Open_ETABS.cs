/*
 * Pulls a structural model out of ETABS through its API into one Data object and saves it as JSON,
 * or loads such JSON back. The first two image buttons start a new ETABS instance or attach to a
 * running one through abrir, run datosetabs when the model path qualifies, and then let cerrar
 * release the session. The third button reads a saved JSON file instead. datosetabs reads units,
 * rebar, grids, areas, design results and frames in a fixed order. Meanwhile a pool-thread task
 * runs muros_section_designer over the model's .$et text to fill the section-designer shapes, and
 * datosetabs waits for it before using them. A per-story pass then builds beam chains and the
 * column and wall tables, and the JSON is written only if every column's rebar could be read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using ETABSv17;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Linq;
using netDxf;
using netDxf.Header;

namespace TalmeVel
{
    /// <summary>
    /// A fixed-size WinForms window. Three image buttons choose where the model comes from, and a
    /// small panel opens an options dialog. The read result is left in data when the form closes
    /// itself. datosetabs sets data to null when some column's rebar cannot be read. A failed parse
    /// in pictureBox3_Click leaves data as it was.
    /// </summary>
    public class Open_ETABS : Form
    {
        /// <summary>
        /// Filled either by datosetabs or by deserializing a chosen JSON file. Many of its lists
        /// are parallel: one entry per area, frame, section or story, all matched by index. Any
        /// code that appends to one of them must append to its partners in the same step, or later
        /// index lookups will read the wrong element or run out of range.
        /// </summary>
        public Data data;
        /// <summary>
        /// The live ETABS application object. abrir sets it, either by creating a new instance or
        /// by attaching to a running one. cerrar clears it, optionally exiting ETABS first, so each
        /// button click works on a fresh connection.
        /// </summary>
        public cOAPI mySapObject = null;
        /// <summary>
        /// ret is overwritten by nearly every API call. cerrar checks only its final value, so a
        /// nonzero code from an earlier call is reported only if no later call replaces it. abrir
        /// sets it to 0 right after connecting.
        /// </summary>
        public int ret = 0; public cSapModel mySapModel = null;
        /// <summary>
        /// Shown only when neither default install path holds the ETABS executable. A file picked
        /// here replaces ProgramPath for the rest of the session.
        /// </summary>
        public OpenFileDialog directorioprogram = new OpenFileDialog();
        /// <summary>
        /// Its FileName carries the model path from abrir into the click handlers and datosetabs.
        /// datosetabs drops the last four characters to get the base path shared by the .$et input
        /// and the .EDXF output. pictureBox3_Click replaces the dialog object before using it.
        /// </summary>
        public OpenFileDialog directoriomodel = new OpenFileDialog();
        /// <summary>
        /// The first executable location tried. abrir switches this field to the non-x86 path, or
        /// to a user-picked file, when the file here does not exist. The change persists for later
        /// clicks.
        /// </summary>
        public string ProgramPath = @"C:\Program Files (x86)\Computers and Structures\ETABS 17\ETABS.exe";
        /// <summary>
        /// Ratio from the model's database length unit to metres. datosetabs sets it before the
        /// parse task starts, and Cambiar_unidades multiplies by it so lengths read from the text
        /// export match the metre values the API returns. It stays 1 when the database already uses
        /// metres. Example: a database in millimetres reports a first bar diameter of 16 against
        /// 0.016 m, giving 0.001.
        /// </summary>
        double factor_long = 1;
        /// <summary>
        /// Tooltip for panel1, shown by mouseover and hidden by mouseleave.
        /// </summary>
        ToolTip tip = new ToolTip();
        /// <summary>
        /// Created only when abrir starts a new ETABS instance; attaching does not use it.
        /// </summary>
        public cHelper myHelper;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Panel panel1;
        private Panel panel2;
        private IContainer components = null;
        /// <summary>
        /// Builds the controls only. No ETABS connection is made until one of the image buttons is
        /// clicked.
        /// </summary>
        public Open_ETABS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts a new ETABS instance and opens a model picked by the user. The extension test
        /// uses the path the API reports after opening. The comparison is case-sensitive, so only
        /// names ending in exactly EDB reach datosetabs. cerrar runs whenever a model object was
        /// obtained, even when the name test fails.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            abrir(false);
            if (mySapModel != null)
            {
                // Guards the Substring call below against paths shorter than three characters,
                // where a start index of Length - 3 would be negative and throw.
                if (directoriomodel.FileName.Length >= 3)
                    if (directoriomodel.FileName.Substring(directoriomodel.FileName.Length - 3) == "EDB")
                        datosetabs();
                cerrar();
            }
        }

        /// <summary>
        /// Attaches to an already running ETABS. The model path comes from that running program, so
        /// besides EDB a name ending in $et is also accepted. datosetabs removes four characters
        /// either way, so .EDB and .$et leave the same base path.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            abrir(true);
            if (mySapModel != null)
            {
                if (directoriomodel.FileName.Length >= 3)
                    if (directoriomodel.FileName.Substring(directoriomodel.FileName.Length - 3) == "EDB" || directoriomodel.FileName.Substring(directoriomodel.FileName.Length - 3) == "$et")
                        datosetabs();
                cerrar();
            }
        }

        /// <summary>
        /// Loads a JSON model written earlier by datosetabs. A new dialog starts with an empty
        /// FileName, so the first StreamReader call throws and the catch branch shows the picker.
        /// The loop repeats until a file is read or the user answers No to the retry prompt. Yes
        /// and Cancel both show the picker again.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            directoriomodel = new OpenFileDialog();
            bool seguir = true;
            while (seguir)
            {
                try
                {
                    // Any failure here, including an empty or missing path, goes to the outer
                    // catch and re-prompts. The reader is never disposed, so the file handle stays
                    // open until the object is collected.
                    StreamReader rd = new StreamReader(directoriomodel.FileName);
                    string text = rd.ReadToEnd();
                    // The raw text is copied to the fixed relative path before parsing is tried,
                    // so even an unparsable file replaces that copy. A missing target folder
                    // throws into the outer catch and re-prompts.
                    File.WriteAllText("Unity/Model.EDXF", text);
                    try
                    {
                        // The form closes only after a successful parse. On failure a warning is
                        // shown, the loop still ends, and data keeps its previous value.
                        data = JsonConvert.DeserializeObject<Data>(text);
                        this.Close();
                    }
                    catch
                    {
                        MessageBox.Show("The file selected isn't support by the program.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    seguir = false;
                }
                catch
                {
                    // Clearing the name lets the emptiness test below tell a cancelled picker
                    // apart from a chosen file. The filter limits the list to .EDXF files, with an
                    // all-files choice.
                    directoriomodel.FileName = "";
                    directoriomodel.Filter = "ZENLELIX-Detailing Planos (.EDXF)|*.EDXF|All Files (*.*)|*.*";
                    directoriomodel.ShowDialog();
                    if (directoriomodel.FileName == "")
                        if (MessageBox.Show("Do you want to open a file?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.No)
                            seguir = false;
                }
            }
        }

        /// <summary>
        /// Projects desp onto a member's local axes. The local frame comes from the direction p1→p2
        /// plus an extra rotation in degrees, and each result component is rounded to four places.
        /// Example: p1 = (0,0,0), p2 = (0,1,0) and rotacion 0 give the rows (0,0,1), (1,0,0) and
        /// (0,1,0), so desp (a,b,c) maps to (c,a,b).
        /// </summary>
        Vector3 local_global(Vector3 p1, Vector3 p2, double rotacion, Vector3 desp)
        {
            Vector3 dir = p2 - p1;
            dir.Normalize();
            double rotate = 0;
            List<Vector3> matriz = new List<Vector3>();
            // Length of the direction's projection on the X–Z plane. It is zero for a member along
            // Y, which the v and w defaults below handle.
            double modulo = Math.Sqrt(dir.X * dir.X + dir.Z * dir.Z);
            int i = 4;
            // A member along ±Z starts from a quarter turn against its Z sign. Any other member
            // starts from a quarter turn, plus a second quarter turn when X is zero but Z is not.
            if (Math.Abs(dir.Z) == 1)
                rotate -= Math.PI / 2 * dir.Z;
            else
            {
                rotate += Math.PI / 2;
                if ((dir.X == 0) && (dir.Z != 0))
                    rotate += Math.PI / 2;
            }
            double x = dir.Y;
            double u = modulo;
            // v and w are the X and Z components divided by the X–Z length. With no X–Z part, v is
            // 1 and w is 0, so no division by zero occurs and the matrix stays defined.
            double v = (modulo != 0) ? dir.X / modulo : 1;
            double w = (v == 1) ? 0 : dir.Z / modulo;
            // Rounding to four places makes sin and cos of quarter-turn multiples exactly 0 or ±1.
            // Tiny floating residues therefore cannot tip the sign test below.
            double sinr = Math.Round(Math.Sin(rotate), i);
            double cosr = Math.Round(Math.Cos(rotate), i);
            // When this would-be matrix entry is negative, the frame is flipped by a half turn.
            // The user rotation, converted from degrees, is added afterwards, and sin and cos are
            // recomputed from the total angle.
            if (((-cosr * w * x + v * sinr < 0)))
            {
                rotate += Math.PI;
            }
            rotate += Math.PI * rotacion / 180;
            sinr = Math.Round(Math.Sin(rotate), i);
            cosr = Math.Round(Math.Cos(rotate), i);
            matriz.Clear();
            // The three rows are rebuilt from the final angle. Their order fixes which local
            // component is returned first, second and third.
            matriz.Add(new Vector3(v * u, -v * cosr * x - w * sinr, v * x * sinr - cosr * w));
            matriz.Add(new Vector3(x, u * cosr, -u * sinr));
            matriz.Add(new Vector3(u * w, -cosr * w * x + v * sinr, w * x * sinr + v * cosr));
            // Each local component is the dot product of one matrix row with desp, rounded to four
            // places so later equality tests on the results stay stable.
            Vector3 local = new Vector3(Math.Round(Vector3.DotProduct(matriz[0], desp), i), Math.Round(Vector3.DotProduct(matriz[1], desp), i), Math.Round(Vector3.DotProduct(matriz[2], desp), i));
            return local;
        }

        /// <summary>
        /// Reads the open model into a fresh Data object and, unless some column rebar is
        /// unreadable, saves it as JSON and closes the form. Order matters. Units are fixed first,
        /// so every later API value is in tonf, m and °C. factor_long must be known before the
        /// parse task starts. Areas are read before the pier results and before beam chains look at
        /// walls. Frames are classified before the per-story pass indexes their typerebar and
        /// designorientation entries.
        /// </summary>
        void datosetabs()
        {
            // Number of decimal places for every stored coordinate and ordinate. Later code finds
            // shared points and grid lines by exact equality, which works only because all of
            // these values are rounded the same way.
            int decimales = 4;
            eTemperature eT = 0; eTemperature Temper = eTemperature.C;
            eLength eL = eLength.NotApplicable; eLength Lengt = eLength.m;
            eForce eF = eForce.NotApplicable; eForce Forc = eForce.tonf;
            // The model is saved before anything is read. muros_section_designer later reads the
            // sibling .$et text file from disk, not through the API.
            ret = mySapModel.File.Save();
            List<string> columnasprobladas = new List<string>();
            // Present units become tonf, metres and degrees Celsius for all later calls. The
            // database units are read back separately, only to detect whether factor_long must be
            // derived.
            ret = mySapModel.SetPresentUnits_2(Forc, Lengt, Temper);
            ret = mySapModel.GetDatabaseUnits_2(ref eF, ref eL, ref eT);
            data = new Data();
            Interfaz_Usuario user_interface = new Interfaz_Usuario();
            DatosInnecesarios vacio = new DatosInnecesarios();
            // The rebar names fill rebardata. Area and diameter are then read once per name, in
            // the same order, so the three lists stay index-aligned.
            ret = mySapModel.PropRebar.GetNameList(ref data.rebardata.NumberNames, ref data.rebardata.MyName);
            foreach (string n in data.rebardata.MyName)
            {
                double area = 0, diam = 0;
                ret = mySapModel.PropRebar.GetRebarProps(n, ref area, ref diam);
                data.rebardata.Areas.Add(area);
                data.rebardata.Diameters.Add(diam);
            }
            // Runs only when the database length unit is not metres. The first rebar's diameter is
            // read in database units and again in metres, and the ratio is kept. This needs at
            // least one rebar in the model. Example: 16 mm and 0.016 m give 0.016 / 16 = 0.001.
            if (Lengt != eL)
            {
                ret = mySapModel.SetPresentUnits_2(eF, eL, eT);
                double area = 0, diam = 0;
                ret = mySapModel.PropRebar.GetRebarProps(data.rebardata.MyName[0], ref area, ref diam);
                factor_long = diam;
                // Units return to tonf and metres, so every remaining call keeps returning metric
                // values.
                ret = mySapModel.SetPresentUnits_2(Forc, Lengt, Temper);
                ret = mySapModel.PropRebar.GetRebarProps(data.rebardata.MyName[0], ref area, ref diam);
                factor_long = diam / factor_long;
            }
            string direccion = directoriomodel.FileName;
            // Drops the last four characters, the dot and extension, leaving the base path used
            // for the .$et input and for the .EDXF output at the end.
            direccion = direccion.Remove(direccion.Length - 4);
            // Parses the section-designer shapes on a pool thread while the API reads below
            // continue. data must already exist here, because the task writes into
            // data.sectionDesigner. The task is waited on only when a section-designer frame
            // section is met.
            Task sectionDesignerTask = Task.Run(() => {
                muros_section_designer(File.ReadAllLines(direccion + ".$et"), decimales);

            });
            string[] gridnamestorys = null;
            // Story names come back in API order, and Base is appended. Every per-story list in
            // planosdata therefore gets one more entry than the model has stories, and the pier
            // results use the same list to find a row's story.
            ret = mySapModel.Story.GetNameList(ref vacio.NumberNames, ref gridnamestorys);
            data.planosdata.storys = gridnamestorys.ToList();
            data.planosdata.storys.Add("Base");
            Gridsystem gridsystem = new Gridsystem();
            // Only the first grid system is read. Its origin and rotation go straight into
            // planosdata, and its line IDs and ordinates are copied below.
            ret = mySapModel.GridSys.GetNameList(ref gridsystem.NumberNames, ref gridsystem.gridnames);
            ret = mySapModel.GridSys.GetGridSysCartesian(gridsystem.gridnames[0], ref data.planosdata.Xo, ref data.planosdata.Yo,
                ref data.planosdata.RZ, ref gridsystem.StoryRangeIsDefault, ref gridsystem.TopStory, ref gridsystem.BottomStory,
                ref gridsystem.BubbleSize, ref gridsystem.GridColor, ref gridsystem.NumXLines, ref gridsystem.GridLineIDX,
                ref gridsystem.OrdinateX, ref gridsystem.VisibleX, ref gridsystem.BubbleLocX, ref gridsystem.NumYLines,
                ref gridsystem.GridLineIDY, ref gridsystem.OrdinateY, ref gridsystem.VisibleY, ref gridsystem.BubbleLocY,
                ref gridsystem.NumGenLines, ref gridsystem.GridLineIDGen, ref gridsystem.GenOrdX1, ref gridsystem.GenOrdY1,
                ref gridsystem.GenOrdX2, ref gridsystem.GenOrdY2, ref gridsystem.VisibleGen, ref gridsystem.BubbleLocGen);
            // The Visible array length bounds each copy, keeping line IDs and ordinates paired.
            // Ordinates are rounded like point coordinates, so the grid-label lookups in the beam
            // chains can match them exactly after adding the grid origin.
            for (int i = 0; i < gridsystem.VisibleX.Length; i++)
            {
                data.planosdata.GridLineIDX.Add(gridsystem.GridLineIDX[i]);
                data.planosdata.OrdinateX.Add(Math.Round(gridsystem.OrdinateX[i], decimales));
            }
            for (int i = 0; i < gridsystem.VisibleY.Length; i++)
            {
                data.planosdata.GridLineIDY.Add(gridsystem.GridLineIDY[i]);
                data.planosdata.OrdinateY.Add(Math.Round(gridsystem.OrdinateY[i], decimales));
            }

            // Each area whose property is not None is recorded. The area_data lists (points,
            // pointsX/Y/Z, unique, DesignOrientation, thickness and pier) gain one entry each per
            // such area and are matched by index everywhere below.
            ret = mySapModel.AreaObj.GetNameList(ref vacio.NumberNames, ref vacio.MyName);
            if (vacio.NumberNames != 0)
            {
                foreach (string n in vacio.MyName)
                {
                    string Propecialidad = "";
                    ret = mySapModel.AreaObj.GetProperty(n, ref Propecialidad);
                    if (Propecialidad != "None")
                    {
                        // Receives the slab or wall property values; only its thickness is kept.
                        Wallinfo wall = new Wallinfo();
                        ret = mySapModel.AreaObj.GetPoints(n, ref vacio.NumberNames, ref vacio.PointNames);
                        ListData X = new ListData();
                        ListData Y = new ListData();
                        ListData Z = new ListData();
                        Liststring printname = new Liststring();
                        // acostado becomes true when any vertex height differs from the first
                        // stored, rounded height, meaning the area is not flat.
                        bool acostado = false;
                        foreach (string n1 in vacio.PointNames)
                        {
                            double x = 0, y = 0, z = 0;
                            ret = mySapModel.PointObj.GetCoordCartesian(n1, ref x, ref y, ref z, "Global");
                            printname.texto.Add(n1);
                            X.listData.Add(Math.Round(x, decimales));
                            Y.listData.Add(Math.Round(y, decimales));
                            Z.listData.Add(Math.Round(z, decimales));
                            if (z != Z.listData[0])
                                acostado = true;
                        }
                        data.area_data.points.Add(printname);
                        data.area_data.pointsX.Add(X);
                        data.area_data.pointsY.Add(Y);
                        data.area_data.pointsZ.Add(Z);
                        data.area_data.unique.Add(n);
                        // Orientation codes: 2 for a flat area, 1 when the normal from the first
                        // three vertices has no Z part (a vertical wall), and 3 for any other
                        // sloped area. Example: vertices (0,0,0), (1,0,0) and (1,0,3) give edges
                        // (1,0,0) and (1,0,3). Their cross product (0,-3,0) has Z = 0, so the area
                        // gets 1.
                        if (!acostado)
                        {
                            data.area_data.DesignOrientation.Add(2);
                        }
                        else
                        if (Vector3.CrossProduct(new Vector3(X.listData[1] - X.listData[0], Y.listData[1] - Y.listData[0], Z.listData[1] - Z.listData[0]), new Vector3(X.listData[2] - X.listData[0], Y.listData[2] - Y.listData[0], Z.listData[2] - Z.listData[0])).Z == 0)
                        {
                            data.area_data.DesignOrientation.Add(1);
                        }
                        else
                        {
                            data.area_data.DesignOrientation.Add(3);
                        }
                        // The slab getter and the wall getter both write into the same Wallinfo
                        // fields, with the wall read second. Only Thickness is carried into
                        // area_data.
                        ret = mySapModel.PropArea.GetSlab(Propecialidad, ref wall.EtabsSlabPropType, ref wall.EtabsShellType,
                            ref wall.MatProp, ref wall.Thickness, ref wall.color, ref wall.notes, ref wall.GUID);
                        ret = mySapModel.PropArea.GetWall(Propecialidad, ref wall.EtabsWallPropType, ref wall.EtabsShellType,
                            ref wall.MatProp, ref wall.Thickness, ref wall.color, ref wall.notes, ref wall.GUID);
                        data.area_data.thickness.Add(wall.Thickness);
                        // The property-name variable is reused to receive the pier label. Areas
                        // whose pier is None are later left out of the wall tables.
                        ret = mySapModel.AreaObj.GetPier(n, ref Propecialidad);
                        data.area_data.pier.Add(Propecialidad);
                    }
                }
            }
            // Yes runs the analysis and the concrete frame design so the summaries read below
            // exist. No skips both, and the frame results then depend on whatever design is
            // already stored in the model.
            DialogResult play_stop = MessageBox.Show("Would you like to star the design?", "Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (play_stop == DialogResult.Yes)
            {
                ret = mySapModel.Analyze.RunAnalysis();
                ret = mySapModel.DesignConcrete.StartDesign();
            }
            Results_pier results_Pier = new Results_pier();
            // Entered only when at least one vertical wall exists; the first answer is Yes or No,
            // never Cancel. Each pass asks the user to run the wall design inside ETABS and then
            // reads the pier summary. A non-empty result is processed and ends the loop. Cancel
            // also ends it, after that one read.
            while (play_stop != DialogResult.Cancel && data.area_data.DesignOrientation.Contains(1))
            {
                play_stop = MessageBox.Show("Please start the shear wall desing clicking on the wall desing button in your ETABS program, when the desing finish click OK button." +
                    "\n\nIf the walls are already desing, please click OK button", "Design", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                ret = mySapModel.DesignShearWall.GetPierSummaryResults(ref results_Pier.Story, ref results_Pier.PierLabel,
                                            ref results_Pier.Station, ref results_Pier.DesignType, ref results_Pier.PierSecType,
                                            ref results_Pier.EdgeBar, ref results_Pier.EndBar, ref results_Pier.BarSpacing,
                                            ref results_Pier.ReinfPercent, ref results_Pier.CurrPercent, ref results_Pier.DCRatio,
                                            ref results_Pier.PierLeg, ref results_Pier.LegX1, ref results_Pier.LegY1,
                                            ref results_Pier.LegX2, ref results_Pier.LegY2, ref results_Pier.EdgeLeft,
                                            ref results_Pier.EdgeRight, ref results_Pier.AsLeft, ref results_Pier.AsRight,
                                            ref results_Pier.ShearAv, ref results_Pier.StressCompLeft, ref results_Pier.StressCompRight,
                                            ref results_Pier.StressLimitLeft, ref results_Pier.StressLimitRight, ref results_Pier.CDepthLeft,
                                            ref results_Pier.CLimitLeft, ref results_Pier.CDepthRight, ref results_Pier.CLimitRight,
                                            ref results_Pier.InelasticRotDemand, ref results_Pier.InelasticRotCapacity,
                                            ref results_Pier.NormCompStress, ref results_Pier.NormCompStressLimit, ref results_Pier.CDepth,
                                            ref results_Pier.BZoneL, ref results_Pier.BZoneR, ref results_Pier.BZoneLength,
                                            ref results_Pier.WarnMsg, ref results_Pier.ErrMsg);
                // An empty label array means no wall design results exist yet, so the prompt
                // repeats unless the user chose Cancel.
                if (results_Pier.PierLabel.Length != 0)
                {
                    // Converts the pier rows into per-story results stored in
                    // planosdata.pier_Results.
                    Results_wall_desing(results_Pier);
                    play_stop = DialogResult.Cancel;
                }
            }
            // The frame arrays are sized once to the frame count and filled by index i, matching
            // MyName. Clearing the offset lists keeps them one entry per frame.
            ret = mySapModel.FrameObj.GetNameList(ref data.frame_Data.NumberNames, ref data.frame_Data.MyName);
            data.frame_Data.lenghtoffsetI.Clear();
            data.frame_Data.lenghtoffsetJ.Clear();
            data.frame_Data.PropName = new string[data.frame_Data.NumberNames];
            data.frame_Data.StoryName = new string[data.frame_Data.NumberNames];
            data.frame_Data.PointName1 = new string[data.frame_Data.NumberNames];
            data.frame_Data.PointName2 = new string[data.frame_Data.NumberNames];
            data.frame_Data.Point1X = new double[data.frame_Data.NumberNames];
            data.frame_Data.Point1Y = new double[data.frame_Data.NumberNames];
            data.frame_Data.Point1Z = new double[data.frame_Data.NumberNames];
            data.frame_Data.Point2X = new double[data.frame_Data.NumberNames];
            data.frame_Data.Point2Y = new double[data.frame_Data.NumberNames];
            data.frame_Data.Point2Z = new double[data.frame_Data.NumberNames];
            data.frame_Data.Angle = new double[data.frame_Data.NumberNames];
            data.frame_Data.Offset1X = new double[data.frame_Data.NumberNames];
            data.frame_Data.Offset2X = new double[data.frame_Data.NumberNames];
            data.frame_Data.Offset1Y = new double[data.frame_Data.NumberNames];
            data.frame_Data.Offset2Y = new double[data.frame_Data.NumberNames];
            data.frame_Data.Offset1Z = new double[data.frame_Data.NumberNames];
            data.frame_Data.Offset2Z = new double[data.frame_Data.NumberNames];
            data.frame_Data.CardinalPoint = new int[data.frame_Data.NumberNames];
            data.frame_Data.csys = new string[data.frame_Data.NumberNames];
            data.frame_Data.Mirror2 = new bool[data.frame_Data.NumberNames];
            data.frame_Data.StiffTransform = new bool[data.frame_Data.NumberNames];
            // typerebar and designorientation get exactly one entry per frame in every branch
            // below, in MyName order. The per-story pass reads them through the frame's index in
            // MyName.
            for (int i = 0; i < data.frame_Data.NumberNames; i++)
            {
                double x, y, z;
                x = 0; y = 0; z = 0;
                bool MyBool = true;
                string Section = "";
                // Fills this frame's section name; None means the frame has no section and is
                // handled at the bottom.
                ret = mySapModel.FrameObj.GetSection(data.frame_Data.MyName[i], ref data.frame_Data.PropName[i], ref Section);
                ret = mySapModel.FrameObj.GetPoints(data.frame_Data.MyName[i], ref data.frame_Data.PointName1[i], ref data.frame_Data.PointName2[i]);
                // Both ends are read into the same x, y and z. After the second read these hold
                // point 2's rounded coordinates, which the swap blocks below write into slot 1.
                ret = mySapModel.PointObj.GetCoordCartesian(data.frame_Data.PointName1[i], ref x, ref y, ref z, "Global");
                x = Math.Round(x, decimales);
                y = Math.Round(y, decimales);
                z = Math.Round(z, decimales);
                data.frame_Data.Point1X[i] = x;
                data.frame_Data.Point1Y[i] = y;
                data.frame_Data.Point1Z[i] = z;
                ret = mySapModel.PointObj.GetCoordCartesian(data.frame_Data.PointName2[i], ref x, ref y, ref z, "Global");
                x = Math.Round(x, decimales);
                y = Math.Round(y, decimales);
                z = Math.Round(z, decimales);
                data.frame_Data.Point2X[i] = x;
                data.frame_Data.Point2Y[i] = y;
                data.frame_Data.Point2Z[i] = z;
                // Frames whose ends share plan coordinates are columns, orientation 1, and their
                // point 1 is made the lower end.
                if (data.frame_Data.Point1X[i] == data.frame_Data.Point2X[i] && data.frame_Data.Point1Y[i] == data.frame_Data.Point2Y[i])
                {
                    if (z < data.frame_Data.Point1Z[i])
                    {
                        string namex = data.frame_Data.PointName2[i];
                        data.frame_Data.PointName2[i] = data.frame_Data.PointName1[i];
                        data.frame_Data.Point2X[i] = data.frame_Data.Point1X[i];
                        data.frame_Data.Point2Y[i] = data.frame_Data.Point1Y[i];
                        data.frame_Data.Point2Z[i] = data.frame_Data.Point1Z[i];
                        data.frame_Data.Point1X[i] = x;
                        data.frame_Data.Point1Y[i] = y;
                        data.frame_Data.Point1Z[i] = z;
                        data.frame_Data.PointName1[i] = namex;
                    }
                    data.frame_Data.designorientation.Add(1);
                }
                else
                {
                    // Level frames get orientation 2, with point 1 made the end of smaller X, or
                    // of smaller Y when X is equal. Example: a frame from (5,0,3) to (0,0,3) has x
                    // = 0 < 5, so its ends swap and point 1 becomes (0,0,3).
                    if (data.frame_Data.Point1Z[i] == data.frame_Data.Point2Z[i])
                    {
                        if (x < data.frame_Data.Point1X[i])
                        {
                            string namex = data.frame_Data.PointName2[i];
                            data.frame_Data.PointName2[i] = data.frame_Data.PointName1[i];
                            data.frame_Data.Point2X[i] = data.frame_Data.Point1X[i];
                            data.frame_Data.Point2Y[i] = data.frame_Data.Point1Y[i];
                            data.frame_Data.Point2Z[i] = data.frame_Data.Point1Z[i];
                            data.frame_Data.Point1X[i] = x;
                            data.frame_Data.Point1Y[i] = y;
                            data.frame_Data.Point1Z[i] = z;
                            data.frame_Data.PointName1[i] = namex;
                        }
                        else
                            if (y < data.frame_Data.Point1Y[i] && x == data.frame_Data.Point1X[i])
                        {
                            string namex = data.frame_Data.PointName2[i];
                            data.frame_Data.PointName2[i] = data.frame_Data.PointName1[i];
                            data.frame_Data.Point2X[i] = data.frame_Data.Point1X[i];
                            data.frame_Data.Point2Y[i] = data.frame_Data.Point1Y[i];
                            data.frame_Data.Point2Z[i] = data.frame_Data.Point1Z[i];
                            data.frame_Data.Point1X[i] = x;
                            data.frame_Data.Point1Y[i] = y;
                            data.frame_Data.Point1Z[i] = z;
                            data.frame_Data.PointName1[i] = namex;
                        }
                        data.frame_Data.designorientation.Add(2);
                    }
                    else
                    {
                        // Sloped frames get orientation 3, with point 1 at the lower end.
                        if (z < data.frame_Data.Point1Z[i])
                        {
                            string namex = data.frame_Data.PointName2[i];
                            data.frame_Data.PointName2[i] = data.frame_Data.PointName1[i];
                            data.frame_Data.Point2X[i] = data.frame_Data.Point1X[i];
                            data.frame_Data.Point2Y[i] = data.frame_Data.Point1Y[i];
                            data.frame_Data.Point2Z[i] = data.frame_Data.Point1Z[i];
                            data.frame_Data.Point1X[i] = x;
                            data.frame_Data.Point1Y[i] = y;
                            data.frame_Data.Point1Z[i] = z;
                            data.frame_Data.PointName1[i] = namex;
                        }
                        data.frame_Data.designorientation.Add(3);
                    }

                }

                // The local-axis angle is kept per frame. The beam chains later compare it with 0,
                // 180, 90 and 270 to pick the column dimension that lies along a beam.
                ret = mySapModel.FrameObj.GetLocalAxes(data.frame_Data.MyName[i], ref data.frame_Data.Angle[i], ref MyBool);
                // End-length offsets are read first. Each end with any restrained degree of
                // freedom then gets vacio.df added to its offset. The loops stop at the first
                // restrained flag, so df is added at most once per end.
                ret = mySapModel.FrameObj.GetEndLengthOffset(data.frame_Data.MyName[i], ref vacio.AutoOffset, ref vacio.Length1, ref vacio.Length2, ref vacio.RZ);
                ret = mySapModel.PointObj.GetRestraint(data.frame_Data.PointName1[i], ref vacio.restrains);
                foreach (bool a in vacio.restrains)
                {
                    if (a)
                    {
                        vacio.Length1 = vacio.Length1 + vacio.df;
                        break;
                    }
                }
                ret = mySapModel.PointObj.GetRestraint(data.frame_Data.PointName2[i], ref vacio.restrains);
                foreach (bool a in vacio.restrains)
                {
                    if (a)
                    {
                        vacio.Length2 = vacio.Length2 + vacio.df;
                        break;
                    }
                }
                // One offset entry per end per frame, matching the cleared lists above.
                data.frame_Data.lenghtoffsetI.Add(vacio.Length1);
                data.frame_Data.lenghtoffsetJ.Add(vacio.Length2);
                // Insertion offsets arrive as three-component arrays per end. They are split into
                // X, Y and Z entries below.
                ret = mySapModel.FrameObj.GetInsertionPoint(data.frame_Data.MyName[i], ref data.frame_Data.CardinalPoint[i],
                    ref data.frame_Data.Mirror2[i], ref data.frame_Data.StiffTransform[i], ref vacio.Offset1, ref vacio.Offset2,
                    ref data.frame_Data.csys[i]);
                data.frame_Data.Offset1X[i] = vacio.Offset1[0];
                data.frame_Data.Offset2X[i] = vacio.Offset2[0];
                data.frame_Data.Offset1Y[i] = vacio.Offset1[1];
                data.frame_Data.Offset2Y[i] = vacio.Offset2[1];
                data.frame_Data.Offset1Z[i] = vacio.Offset1[2];
                data.frame_Data.Offset2Z[i] = vacio.Offset2[2];
                // Frames with no section skip everything below and get typerebar 0.
                if (data.frame_Data.PropName[i] != "None")
                {
                    eFramePropType eframe = 0;
                    // The frame property type (rectangle, circle, section designer and so on)
                    // decides how the size and rebar are read.
                    ret = mySapModel.PropFrame.GetTypeOAPI(data.frame_Data.PropName[i], ref eframe);
                    // typerebar is queried for every frame, not only for new sections. The
                    // classification further down therefore always uses the current frame's rebar
                    // kind.
                    vacio.mytipe = typerebar(data.frame_Data.PropName[i], (int)eframe, mySapModel);
                    // Geometry and rebar are read once per section name. In every branch below,
                    // each frame_Section list (MyNames, PropType, t3, t2, Cuantiaminima, cuantia,
                    // Mcoverbot, Mcovertop and Dcaracolumna) gains exactly one entry, so a
                    // section's index is its position in MyNames.
                    if (!data.frame_Section.MyNames.Contains(data.frame_Data.PropName[i]))
                    {
                        string PropName = ""; string InputSec = ""; double h = 0; double b = 0; int Color = 0; string Notes = ""; string Guid = "";
                        data.frame_Section.MyNames.Add(data.frame_Data.PropName[i]);
                        data.frame_Section.PropType.Add((int)eframe);
                        // For a rectangle, h is the depth t3 and b the width t2.
                        if (eframe == eFramePropType.Rectangular)
                        {
                            ret = mySapModel.PropFrame.GetRectangle(data.frame_Data.PropName[i], ref InputSec, ref PropName, ref h, ref b, ref Color, ref Notes, ref Guid);
                        }
                        if (eframe == eFramePropType.Circle)
                        {
                            // A circle's diameter is used as both depth and width.
                            ret = mySapModel.PropFrame.GetCircle(data.frame_Data.PropName[i], ref InputSec, ref PropName, ref h, ref Color, ref Notes, ref Guid);
                            b = h;
                        }
                        // For section-designer sections the background parse must be finished
                        // first. The section is found by name in nameSDcolumn, whose entries are
                        // stored index-aligned with SDcolumn. Depth and width become the largest
                        // polygon bounding-box extents. Example: a polygon with corners (0,0),
                        // (0.4,0), (0.4,0.8) and (0,0.8) gives b = 0.4 and h = 0.8.
                        if (eframe == eFramePropType.SD)
                        {
                            sectionDesignerTask.Wait();
                            int i_poly = data.sectionDesigner.nameSDcolumn.IndexOf(data.frame_Data.PropName[i]);
                            foreach (SDPoly poly in data.sectionDesigner.SDcolumn[i_poly].polys)
                            {
                                // Sentinels of ±9e10 are replaced by the first vertex, so each
                                // polygon's true extents emerge.
                                double Xmax = -9e10, Ymax = -9e10, Xmin = 9e10, Ymin = 9e10;
                                foreach (Vector2 adentro in poly.contorno)
                                {
                                    if (Xmax < adentro.X) Xmax = adentro.X;
                                    if (Xmin > adentro.X) Xmin = adentro.X;
                                    if (Ymax < adentro.Y) Ymax = adentro.Y;
                                    if (Ymin > adentro.Y) Ymin = adentro.Y;
                                }
                                if (Xmax - Xmin > b) b = Xmax - Xmin;
                                if (Ymax - Ymin > h) h = Ymax - Ymin;
                            }
                        }
                        // Sections whose size stayed zero default to 0.3 by 0.3. The area-based
                        // ratios below therefore never divide by zero.
                        if (h == 0) h = 0.3;
                        if (b == 0) b = 0.3;
                        data.frame_Section.t3.Add(Math.Round(h, decimales));
                        data.frame_Section.t2.Add(Math.Round(b, decimales));
                        // Only rectangular and circular column sections have their rebar read.
                        // column_Rebar lists grow only here, so their index follows the order of
                        // such sections, not the frame_Section index.
                        if (vacio.mytipe == 1)
                        {
                            if (eframe == eFramePropType.Rectangular || eframe == eFramePropType.Circle)
                            {
                                // Bar counts are zeroed before the call so values from an earlier
                                // section cannot carry over if the API leaves them unchanged.
                                vacio.NumberCBars = 0; vacio.NumberR3Bars = 0; vacio.NumberR2Bars = 0; vacio.Number2DirTieBars = 0; vacio.Number2DirTieBars = 0;
                                ret = mySapModel.PropFrame.GetRebarColumn_1(data.frame_Data.PropName[i], ref vacio.MatPropLong, ref vacio.MatPropConfine,
                                    ref vacio.Pattern, ref vacio.ConfineType, ref vacio.Cover, ref vacio.NumberCBars, ref vacio.NumberR3Bars, ref vacio.NumberR2Bars,
                                    ref vacio.RebarSize, ref vacio.TieSize, ref vacio.TieSpacingLongit, ref vacio.Number2DirTieBars, ref vacio.Number3DirTieBars,
                                    ref vacio.ToBeDesigned, ref vacio.LongitCornerRebarSize, ref vacio.LongitRebarArea, ref vacio.LongitCornerRebarArea);
                                data.column_Rebar.MatPropLong.Add(vacio.MatPropLong); data.column_Rebar.MatPropConfine.Add(vacio.MatPropConfine);
                                data.column_Rebar.Pattern.Add(vacio.Pattern); data.column_Rebar.ConfineType.Add(vacio.ConfineType); data.column_Rebar.Cover.Add(vacio.Cover);
                                data.column_Rebar.NumberCBars.Add(vacio.NumberCBars); data.column_Rebar.NumberR3Bars.Add(vacio.NumberR3Bars);
                                data.column_Rebar.NumberR2Bars.Add(vacio.NumberR2Bars); data.column_Rebar.RebarSize.Add(vacio.RebarSize); data.column_Rebar.TieSize.Add(vacio.TieSize);
                                data.column_Rebar.TieSpacingLongit.Add(vacio.TieSpacingLongit); data.column_Rebar.Number2DirTieBars.Add(vacio.Number2DirTieBars);
                                data.column_Rebar.Number3DirTieBars.Add(vacio.Number3DirTieBars); data.column_Rebar.ToBeDesigned.Add(vacio.ToBeDesigned);
                                data.column_Rebar.LongitCornerRebarSize.Add(vacio.LongitCornerRebarSize); data.column_Rebar.LongitRebarArea.Add(vacio.LongitRebarArea);
                                data.column_Rebar.LongitCornerRebarArea.Add(vacio.LongitCornerRebarArea);
                                // A column whose tie size or main bar size is blank is listed as
                                // unreadable. Any name in that list makes the method skip saving
                                // at the end.
                                if (vacio.TieSize == "" || vacio.RebarSize == "")
                                    columnasprobladas.Add(data.frame_Data.PropName[i]);
                                // Diameters of the main, corner and tie bars are looked up by size
                                // name. They are stored per column below, with the corner diameter
                                // zeroed for circles.
                                ret = mySapModel.PropRebar.GetRebarProps(vacio.RebarSize, ref vacio.REarea, ref vacio.REdiam);
                                ret = mySapModel.PropRebar.GetRebarProps(vacio.LongitCornerRebarSize, ref vacio.RCarea, ref vacio.RCdiam);
                                ret = mySapModel.PropRebar.GetRebarProps(vacio.TieSize, ref vacio.REstarea, ref vacio.REstdiam);
                                switch (eframe)
                                {
                                    case eFramePropType.Rectangular:
                                        // Rectangle: the minimum area is b·h times the column
                                        // minimum ratio. The ratio counts four corner bars plus
                                        // (R2 + R3 − 4)·2 side bars, over b·h, rounded to four
                                        // places. Example: 0.3×0.5 with corner area 0.0005, bar
                                        // area 0.0003, R2 = 3 and R3 = 4 gives (0.002 +
                                        // 3·2·0.0003)/0.15 = 0.0253.
                                        data.frame_Section.Cuantiaminima.Add(data.frame_Section.t2.Last() * data.frame_Section.t3.Last() * user_interface.cuantiaminimacol);
                                        data.frame_Section.cuantia.Add(Math.Round((vacio.LongitCornerRebarArea * 4 + (vacio.NumberR2Bars + vacio.NumberR3Bars - 4) * 2 * vacio.LongitRebarArea) /
                                                                    (data.frame_Section.t2.Last() * data.frame_Section.t3.Last()), 4));
                                        break;
                                    case eFramePropType.Circle:
                                        // Circle: the gross area is π·d²/4, with the diameter
                                        // stored as t3. The ratio is the bar count times the bar
                                        // area over that area. Example: d = 0.5 with 8 bars of
                                        // 0.0005 gives 0.004/0.19635 ≈ 0.0204.
                                        data.frame_Section.Cuantiaminima.Add(data.frame_Section.t3.Last() * data.frame_Section.t3.Last() * Math.PI * user_interface.cuantiaminimacol / 4);
                                        data.frame_Section.cuantia.Add(Math.Round(vacio.NumberCBars * vacio.LongitRebarArea / (data.frame_Section.t3.Last() * data.frame_Section.t3.Last() * Math.PI / 4), 4));
                                        // Circular columns have no corner bars, so the stored
                                        // corner diameter is zeroed.
                                        vacio.RCdiam = 0;
                                        break;
                                }
                                // These column_Rebar entries finish the row started above, keeping
                                // every column_Rebar list the same length.
                                data.column_Rebar.REdiam.Add(vacio.REdiam); data.column_Rebar.RCdiam.Add(vacio.RCdiam);
                                data.column_Rebar.Name.Add(data.frame_Data.PropName[i]);
                                data.column_Rebar.REstdiam.Add(vacio.REstdiam); data.frame_Section.Mcoverbot.Add(0); data.frame_Section.Mcovertop.Add(0);
                                data.frame_Section.Dcaracolumna.Add(0);
                            }
                            else
                            {
                                // Column sections of other shapes get zero ratios and covers. A
                                // non-section-designer section is forced to 0.5 by 0.5, while a
                                // section-designer section keeps its bounding-box size.
                                if (eframe != eFramePropType.SD)
                                {
                                    data.frame_Section.t2[data.frame_Section.MyNames.Count - 1] = 0.5;
                                    data.frame_Section.t3[data.frame_Section.MyNames.Count - 1] = 0.5;
                                }
                                data.frame_Section.Cuantiaminima.Add(0);
                                data.frame_Section.cuantia.Add(0); data.frame_Section.Mcoverbot.Add(0); data.frame_Section.Mcovertop.Add(0);
                                data.frame_Section.Dcaracolumna.Add(0);
                            }
                        }
                        else
                        {
                            if (vacio.mytipe == 2)
                            {
                                // Beams store their bottom and top covers and a minimum steel area
                                // of b·h times the beam ratio. Dcaracolumna is twice the depth,
                                // and the actual ratio stays 0.
                                ret = mySapModel.PropFrame.GetRebarBeam(data.frame_Data.PropName[i], ref vacio.MatPropLong, ref vacio.MatPropConfine, ref vacio.CoverTop, ref vacio.CoverBot,
                                    ref vacio.TopLeftArea, ref vacio.TopRightArea, ref vacio.BotLeftArea, ref vacio.BotRightArea);
                                data.frame_Section.Mcoverbot.Add(vacio.CoverBot); data.frame_Section.Mcovertop.Add(vacio.CoverTop);
                                data.frame_Section.Cuantiaminima.Add(data.frame_Section.t2.Last() * data.frame_Section.t3.Last() * user_interface.cuantiaminimavigas); data.frame_Section.cuantia.Add(0);
                                data.frame_Section.Dcaracolumna.Add(2 * data.frame_Section.t3.Last());
                            }
                            else
                            {
                                // Sections of any other rebar kind still get zero entries, keeping
                                // the frame_Section lists aligned.
                                data.frame_Section.Dcaracolumna.Add(0);
                                data.frame_Section.Cuantiaminima.Add(0); data.frame_Section.cuantia.Add(0); data.frame_Section.Mcoverbot.Add(0); data.frame_Section.Mcovertop.Add(0);
                            }
                        }
                    }
                    // index locates this frame's section in the frame_Section lists, for new and
                    // repeated sections alike.
                    int index = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[i]);
                    // typerebar codes per frame: 2 for a beam, 1 for a rectangular or circular
                    // column, 3 for a section-designer frame, 5 for a column of another shape, 4
                    // for anything else, and 0 for no section.
                    if (vacio.mytipe == 2)
                    {
                        data.frame_Data.typerebar.Add(2);
                        // Beam design rows are read only when ETABS reports design results.
                        // Without them the beam still counts as type 2 but gets no Beam_Rebar row.
                        if (mySapModel.DesignConcrete.GetResultsAvailable())
                        {
                            BeamResults results = new BeamResults();
                            ret = mySapModel.DesignConcrete.GetSummaryResultsBeam(data.frame_Data.MyName[i], ref results.NumberItems, ref results.FrameName, ref results.Location,
                                ref results.TopCombo, ref results.TopArea, ref results.BotCombo, ref results.BotArea, ref results.VMajorCombo, ref results.VMajorArea, ref results.TLCombo, ref results.TLArea,
                                ref results.TTCombo, ref results.TTArea, ref results.ErrorSummary, ref results.WarningSummary, eItemType.Objects);
                            ListData Vmayor = new ListData();
                            ListData Torsion = new ListData();
                            ListData Aceroinf = new ListData();
                            ListData Acerosup = new ListData();
                            ListData Location = new ListData();
                            Liststring Warning = new Liststring();
                            Liststring Errors = new Liststring();
                            // With no returned rows, nothing is added to Beam_Rebar, and the chain
                            // builder falls back to the section minimum for this beam.
                            if (results.FrameName != null)
                            {
                                // Consecutive rows that share a Location are merged. The larger
                                // value of each area goes into the second row, the first row's
                                // messages are collected, and ii skips ahead so only the merged
                                // row is stored.
                                for (int ii = 0; ii < results.Location.Length; ii++)
                                {
                                    if (ii < results.Location.Length - 1)
                                    {
                                        if (results.Location[ii] == results.Location[ii + 1])
                                        {
                                            results.BotArea[ii + 1] = Math.Max(results.BotArea[ii], results.BotArea[ii + 1]);
                                            results.TopArea[ii + 1] = Math.Max(results.TopArea[ii], results.TopArea[ii + 1]);
                                            results.VMajorArea[ii + 1] = Math.Max(results.VMajorArea[ii], results.VMajorArea[ii + 1]);
                                            results.TTArea[ii + 1] = Math.Max(results.TTArea[ii], results.TTArea[ii + 1]);
                                            results.TLArea[ii + 1] = Math.Max(results.TLArea[ii], results.TLArea[ii + 1]);
                                            if (!Errors.texto.Contains(results.ErrorSummary[ii])) Errors.texto.Add(results.ErrorSummary[ii]);
                                            if (!Warning.texto.Contains(results.WarningSummary[ii])) Warning.texto.Add(results.WarningSummary[ii]);
                                            ii++;
                                        }
                                    }
                                    Location.listData.Add(results.Location[ii]);
                                    // Bottom and top steel each add one face's share of the
                                    // longitudinal torsion steel, TL·b/(2b + 2h). Example: b =
                                    // 0.3, h = 0.5 and TLArea 0.0008 add 0.0008·0.3/1.6 = 0.00015.
                                    Aceroinf.listData.Add(results.BotArea[ii] + results.TLArea[ii] * data.frame_Section.t2[index] / (data.frame_Section.t2[index] * 2 + data.frame_Section.t3[index] * 2));
                                    Acerosup.listData.Add(results.TopArea[ii] + results.TLArea[ii] * data.frame_Section.t2[index] / (data.frame_Section.t2[index] * 2 + data.frame_Section.t3[index] * 2));
                                    // Shear steel per station adds the transverse torsion steel to
                                    // the major-shear steel.
                                    Vmayor.listData.Add(results.VMajorArea[ii] + results.TTArea[ii]);
                                    Torsion.listData.Add(results.TLArea[ii]);
                                    if (!Errors.texto.Contains(results.ErrorSummary[ii])) Errors.texto.Add(results.ErrorSummary[ii]);
                                    if (!Warning.texto.Contains(results.WarningSummary[ii])) Warning.texto.Add(results.WarningSummary[ii]);
                                }
                                // A leading empty message is dropped only when real messages
                                // follow. A beam with no messages keeps a single empty string,
                                // which the chain builder tests through texto[0].
                                if (Errors.texto.Count > 1 && Errors.texto[0] == "")
                                    Errors.texto.RemoveAt(0);
                                if (Warning.texto.Count > 1 && Warning.texto[0] == "")
                                    Warning.texto.RemoveAt(0);
                                // Beam_Rebar gains a row only for beams that returned results.
                                // FrameName is searched later to find a beam's row, and -1 there
                                // means no results.
                                data.Beam_Rebar.BotArea.Add(Aceroinf);
                                data.Beam_Rebar.TopArea.Add(Acerosup);
                                data.Beam_Rebar.location.Add(Location);
                                data.Beam_Rebar.Acerocortante.Add(Vmayor);
                                data.Beam_Rebar.Acerolongtorsion.Add(Torsion);
                                data.Beam_Rebar.warning.Add(Warning);
                                data.Beam_Rebar.errors.Add(Errors);
                                data.Beam_Rebar.FrameName.Add(data.frame_Data.MyName[i]);
                            }
                        }
                    }
                    else
                    if (vacio.mytipe == 1 || eframe == eFramePropType.SD)
                    {
                        // Rectangular, circular and section-designer columns get result entries;
                        // other column shapes only get code 5.
                        if (eframe == eFramePropType.Rectangular || eframe == eFramePropType.Circle || eframe == eFramePropType.SD)
                        {
                            ListData Acerocortante = new ListData();
                            ListData Location = new ListData();
                            Liststring Warning = new Liststring();
                            Liststring Errors = new Liststring();
                            // Section-designer columns are coded 3 so the story pass groups them
                            // with the concrete columns.
                            if (eframe != eFramePropType.SD)
                                data.frame_Data.typerebar.Add(1);
                            else
                                data.frame_Data.typerebar.Add(3);
                            // Column results are read only when design results exist; otherwise
                            // placeholders are stored below.
                            if (mySapModel.DesignConcrete.GetResultsAvailable())
                            {
                                ResultsColumn results = new ResultsColumn();
                                ret = mySapModel.DesignConcrete.GetSummaryResultsColumn(data.frame_Data.MyName[i], ref results.NumberItems, ref results.FrameName, ref results.MyOption,
                                      ref results.Location, ref results.PMMCombo, ref results.PMMArea, ref results.PMMRatio, ref results.VMajorCombo, ref results.AVMajor, ref results.VMinorCombo, ref results.AVMinor,
                                      ref results.ErrorSummary, ref results.WarningSummary, eItemType.Objects);
                                if (results.FrameName != null)
                                {
                                    // At each station the larger of the major and minor shear
                                    // steel is kept. A warning naming the combo is added once for
                                    // each combo whose PMM ratio exceeds 1.
                                    for (int ii = 0; ii < results.AVMajor.Length; ii++)
                                    {
                                        if (!Errors.texto.Contains(results.ErrorSummary[ii])) Errors.texto.Add(results.ErrorSummary[ii]);
                                        if (!Warning.texto.Contains(results.WarningSummary[ii])) Warning.texto.Add(results.WarningSummary[ii]);
                                        if ((results.PMMRatio[ii] > 1) && (!Warning.texto.Contains("O/S #35 Capacity ratio exceeds limit on combo " + results.PMMCombo[ii]))) Warning.texto.Add("O/S #35 Capacity ratio exceeds limit on combo " + results.PMMCombo[ii]);
                                        if (results.AVMajor[ii] < results.AVMinor[ii])
                                        {
                                            Acerocortante.listData.Add(results.AVMinor[ii]);
                                        }
                                        else
                                        {
                                            Acerocortante.listData.Add(results.AVMajor[ii]);
                                        }
                                    }
                                    // The station locations are copied whole, so Location and
                                    // Acerocortante have one entry per returned row.
                                    Location.listData.AddRange(results.Location);
                                }
                                else
                                {
                                    // Without returned rows, three zero shear values, one zero
                                    // location and empty messages keep the column's entries usable
                                    // downstream.
                                    Acerocortante.listData.Add(0);
                                    Acerocortante.listData.Add(0);
                                    Acerocortante.listData.Add(0);
                                    Location.listData.Add(0);
                                    Warning.texto.Add("");
                                    Errors.texto.Add("");
                                }
                            }
                            else
                            {
                                // Same placeholders when the model has no design results at all.
                                Acerocortante.listData.Add(0);
                                Acerocortante.listData.Add(0);
                                Acerocortante.listData.Add(0);
                                Location.listData.Add(0);
                                Warning.texto.Add("");
                                Errors.texto.Add("");
                            }
                            // Non-section-designer columns are checked against the seismic minimum
                            // and maximum ratios from Interfaz_Usuario. Ratios are printed times
                            // 100, so 0.0253 appears as 2.53%.
                            if (eframe != eFramePropType.SD)
                            {
                                if (user_interface.cuantiaminimacol > data.frame_Section.cuantia[index])
                                    Warning.texto.Add("The amount of reinforcement on the column (" + (data.frame_Section.cuantia[index] * 100).ToString() + "%) is less than minimum allowed for seismic desing (" + (user_interface.cuantiaminimacol * 100) + "%).");
                                if (user_interface.cuantiamaximacol < data.frame_Section.cuantia[index])
                                    Warning.texto.Add("The amount of reinforcement on the column (" + (data.frame_Section.cuantia[index] * 100).ToString() + "%) exceeds than maximum allowed for seismic desing (" + (user_interface.cuantiamaximacol * 100) + "%).");
                            }
                            // Same rule as for beams: an empty first message is dropped only when
                            // other messages follow.
                            if (Errors.texto.Count > 1 && Errors.texto[0] == "")
                                Errors.texto.RemoveAt(0);
                            if (Warning.texto.Count > 1 && Warning.texto[0] == "")
                                Warning.texto.RemoveAt(0);
                            // column_resultsJson gains one row per rectangular, circular or
                            // section-designer column frame, keyed by ColumnName.
                            data.column_resultsJson.Acerocortante.Add(Acerocortante);
                            data.column_resultsJson.ColumnName.Add(data.frame_Data.MyName[i]);
                            data.column_resultsJson.location.Add(Location);
                            data.column_resultsJson.warning.Add(Warning);
                            data.column_resultsJson.errors.Add(Errors);
                        }
                        else
                        {
                            data.frame_Data.typerebar.Add(5);
                        }
                    }
                    else
                    {
                        if (eframe == eFramePropType.SD)
                            data.frame_Data.typerebar.Add(3);
                        else
                            data.frame_Data.typerebar.Add(4);
                    }
                }
                else
                {
                    data.frame_Data.typerebar.Add(0);
                }
            }
            // Group names are read once. The same list is rescanned for each story and again for
            // each new beam chain.
            ret = mySapModel.GroupDef.GetNameList(ref vacio.NumberNames, ref vacio.MyName);
            // Each iteration builds and appends one entry to every per-story planosdata list, Base
            // included.
            foreach (string story in data.planosdata.storys)
            {
                Liststoryscolumn storycolumn = new Liststoryscolumn();
                Liststorysbeam storybeam = new Liststorysbeam();
                Liststoryscolumn storysmurosfueraC = new Liststoryscolumn();
                Liststoryscolumn storysmurosfuerabeam = new Liststoryscolumn();
                List<string> curve = new List<string>();
                List<string> nodraw = new List<string>();
                List<string> points = new List<string>();
                List<string> diagonal = new List<string>();
                int curvename = 0;
                // Groups are classed by case-insensitive prefix. Frame members (assignment type 2)
                // of curves and diagonal groups go into curve. nodraw groups send frame members to
                // nodraw and area members (type 5) to points. These lists are rebuilt identically
                // for every story.
                foreach (string name in vacio.MyName)
                {
                    // The length guards keep Substring from throwing on names shorter than the
                    // prefix.
                    if (name.Length >= 6)
                    {
                        if (name.Substring(0, 6).ToLower() == "curves")
                        {
                            ret = mySapModel.GroupDef.GetAssignments(name, ref vacio.NumberNames, ref vacio.type, ref vacio.PointNames);
                            for (int i = 0; i < vacio.NumberNames; i++)
                                if (vacio.type[i] == 2)
                                    curve.Add(vacio.PointNames[i]);
                        }
                        else
                        if (name.Substring(0, 6).ToLower() == "nodraw")
                        {
                            ret = mySapModel.GroupDef.GetAssignments(name, ref vacio.NumberNames, ref vacio.type, ref vacio.PointNames);
                            for (int i = 0; i < vacio.NumberNames; i++)
                            {
                                if (vacio.type[i] == 2)
                                    nodraw.Add(vacio.PointNames[i]);
                                if (vacio.type[i] == 5)
                                    points.Add(vacio.PointNames[i]);
                            }
                        }
                        // Tested independently of the branch above, so any name of at least eight
                        // characters is also checked for the diagonal prefix.
                        if (name.Length >= 8)
                        {
                            if (name.Substring(0, 8).ToLower() == "diagonal")
                            {
                                ret = mySapModel.GroupDef.GetAssignments(name, ref vacio.NumberNames, ref vacio.type, ref vacio.PointNames);
                                for (int i = 0; i < vacio.NumberNames; i++)
                                    if (vacio.type[i] == 2)
                                        curve.Add(vacio.PointNames[i]);
                            }
                        }
                    }
                }
                string[] unique = null;
                List<string> printedlabels = new List<string>();
                // The story's bounds, from its points.
                ret = mySapModel.PointObj.GetNameListOnStory(story, ref vacio.NumberNames, ref unique);
                // Story bounds start at sentinels of ±9e8 and shrink or grow to each point. A
                // story with no points keeps the sentinels.
                data.planosdata.minX.Add(900000000);
                data.planosdata.minY.Add(900000000);
                data.planosdata.minZ.Add(900000000);
                data.planosdata.maxX.Add(-900000000);
                data.planosdata.maxY.Add(-900000000);
                data.planosdata.maxZ.Add(-900000000);
                // last is the index of the bound entries just added for this story.
                int last = data.planosdata.minX.Count - 1;
                foreach (string point in unique)
                {
                    double x = 0, y = 0, z = 0;
                    ret = mySapModel.PointObj.GetCoordCartesian(point, ref x, ref y, ref z, "Global");
                    data.planosdata.minX[last] = Math.Min(data.planosdata.minX[last], x);
                    data.planosdata.minY[last] = Math.Min(data.planosdata.minY[last], y);
                    data.planosdata.minZ[last] = Math.Min(data.planosdata.minZ[last], z);
                    data.planosdata.maxX[last] = Math.Max(data.planosdata.maxX[last], x);
                    data.planosdata.maxY[last] = Math.Max(data.planosdata.maxY[last], y);
                    data.planosdata.maxZ[last] = Math.Max(data.planosdata.maxZ[last], z);
                }
                // unique is reused for the story's frame names. NumberNames bounds the loop
                // because the same field is shared with other calls.
                ret = mySapModel.FrameObj.GetNameListOnStory(story, ref vacio.NumberNames, ref unique);
                for (int i = 0; i < vacio.NumberNames; i++)
                {
                    string name = ""; string otherstory = "";
                    // indexofthing maps the story's frame name to its slot in every frame_Data
                    // array and list.
                    int indexofthing = Array.IndexOf(data.frame_Data.MyName, unique[i]);
                    ret = mySapModel.FrameObj.GetLabelFromName(unique[i], ref name, ref otherstory);
                    // Frames in a nodraw group are skipped. A frame is handled only on the story
                    // its label belongs to, which GetLabelFromName reports.
                    if (!nodraw.Contains(unique[i]))
                    {
                        if (story == otherstory)
                        {
                            if (data.frame_Data.designorientation[indexofthing] == 1)
                            {
                                // Columns of code 1 or 3 go into storycolumn; other vertical
                                // frames go into storysmurosfueraC.
                                if (data.frame_Data.typerebar[indexofthing] == 1 || data.frame_Data.typerebar[indexofthing] == 3)
                                {
                                    storycolumn.unique.Add(unique[i]);
                                    storycolumn.label.Add(name);
                                }
                                else
                                {
                                    storysmurosfueraC.unique.Add(unique[i]);
                                    storysmurosfueraC.label.Add(name);
                                }
                            }
                            // Level and sloped frames of code 2 start beam chains; any other such
                            // frame goes into storysmurosfuerabeam.
                            if (data.frame_Data.designorientation[indexofthing] == 2 || data.frame_Data.designorientation[indexofthing] == 3)
                            {
                                if (data.frame_Data.typerebar[indexofthing] == 2)
                                {
                                    // printedlabels collects every label a chain consumes, so a
                                    // beam already placed in a chain on this story does not start
                                    // another.
                                    if (!printedlabels.Contains(name))
                                    {
                                        // lines gathers the chain walking backwards from this beam
                                        // through point-1 ends. lines1 later receives it reversed,
                                        // followed by the forward walk. Both hold parallel lists
                                        // for positions, support widths, depths, crossing beams,
                                        // grid labels and wall marks.
                                        beamelevation lines = new beamelevation();
                                        beamelevation lines1 = new beamelevation();
                                        // g, objecttype, objectname and pointnumber are reused by
                                        // every group and connectivity query in both walks.
                                        int g = 0;
                                        int[] objecttype = null;
                                        string[] objectname = null;
                                        int[] pointnumber = null;
                                        int flag = 1;
                                        // indexbeam is the beam being walked and indexbeamanterior
                                        // the one before it. The wall tests compare vertices
                                        // against both.
                                        int indexbeam = indexofthing, indexbeamanterior;
                                        List<string> type = new List<string>();
                                        List<string> type2 = new List<string>();
                                        // Finds the curves or diagonal group holding this beam.
                                        // type keeps that group's frame members, and a curves
                                        // match also appends the marker Curve, used at the end to
                                        // name the chain. When no group matches, type ends up
                                        // holding the last scanned group's members.
                                        foreach (string name2 in vacio.MyName)
                                        {
                                            if (name2.Length >= 6)
                                            {
                                                if (name2.Substring(0, 6).ToLower() == "curves")
                                                {
                                                    type.Clear(); type2.Clear();
                                                    ret = mySapModel.GroupDef.GetAssignments(name2, ref g, ref vacio.type, ref vacio.PointNames);
                                                    for (int j = 0; j < g; j++)
                                                    {
                                                        if (vacio.type[j] == 2)
                                                            type.Add(vacio.PointNames[j]);
                                                        if (vacio.type[j] == 5)
                                                            type2.Add(vacio.PointNames[j]);
                                                    }
                                                    if (type.Contains(data.frame_Data.MyName[indexbeam]))
                                                    {
                                                        type.Add("Curve");
                                                        break;
                                                    }
                                                }
                                                if (name2.Length >= 8)
                                                {
                                                    if (name2.Substring(0, 8).ToLower() == "diagonal")
                                                    {
                                                        type.Clear(); type2.Clear();
                                                        ret = mySapModel.GroupDef.GetAssignments(name2, ref g, ref vacio.type, ref vacio.PointNames);
                                                        for (int j = 0; j < g; j++)
                                                        {
                                                            if (vacio.type[j] == 2)
                                                                type.Add(vacio.PointNames[j]);
                                                            if (vacio.type[j] == 5)
                                                                type2.Add(vacio.PointNames[j]);
                                                        }
                                                        if (type.Contains(data.frame_Data.MyName[indexbeam]))
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Each pass records the current beam, then inspects what
                                        // meets its point 1. A collinear beam becomes the next
                                        // current beam (flag = 1). Columns give support widths C1
                                        // and C2, other beams give a crossing section, and
                                        // vertical walls give wall marks.
                                        while (flag != 0)
                                        {
                                            indexbeamanterior = indexbeam;
                                            flag = 0;
                                            // Locates the section and the design row of the
                                            // current beam; -1 from the rebar search means the
                                            // beam has no design results.
                                            int indexofsection = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexbeam]);
                                            int indexofrebarbeam = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexbeam]);
                                            // V holds the beam depth t3 for the current beam.
                                            lines.V.Add(data.frame_Section.t3[indexofsection]);
                                            ret = mySapModel.FrameObj.GetLabelFromName(data.frame_Data.MyName[indexbeam], ref name, ref otherstory);
                                            printedlabels.Add(name);
                                            lines.unique.Add(data.frame_Data.MyName[indexbeam]);
                                            lines.label.Add(name);
                                            // Placeholders for this beam. The connectivity checks
                                            // below overwrite only the slots that apply.
                                            lines.C1.Add(0);
                                            lines.C2.Add(0);
                                            lines.hf.Add(0);
                                            lines.wf.Add(0);
                                            lines.namef.Add("");
                                            lines.ejex.Add("");
                                            lines.ejey.Add("");
                                            lines.muro1.Add(0);
                                            lines.muro2.Add(0);
                                            lines.murof1.Add(0);
                                            lines.murof2.Add(0);
                                            lines.pier1.Add("");
                                            lines.pier2.Add("");
                                            lines.pierf1.Add("");
                                            lines.pierf2.Add("");
                                            // Continuous steel is the smallest station area per
                                            // face, never below the section minimum. Without
                                            // results it is the minimum alone.
                                            if (indexofrebarbeam == -1)
                                            {
                                                lines.acerocorridotop.Add(data.frame_Section.Cuantiaminima[indexofsection]);
                                                lines.acerocorridobot.Add(data.frame_Section.Cuantiaminima[indexofsection]);
                                            }
                                            else
                                            {
                                                lines.acerocorridotop.Add(Math.Max(data.Beam_Rebar.TopArea[indexofrebarbeam].listData.Min(), data.frame_Section.Cuantiaminima[indexofsection]));
                                                lines.acerocorridobot.Add(Math.Max(data.Beam_Rebar.BotArea[indexofrebarbeam].listData.Min(), data.frame_Section.Cuantiaminima[indexofsection]));
                                                // Messages are copied straight into lines1, because
                                                // lines is only a staging list that gets reversed.
                                                if (data.Beam_Rebar.warning[indexofrebarbeam].texto[0] != "")
                                                {
                                                    foreach (string warning in data.Beam_Rebar.warning[indexofrebarbeam].texto)
                                                    {
                                                        lines1.warning.Add(warning);
                                                    }
                                                }
                                                if (data.Beam_Rebar.errors[indexofrebarbeam].texto[0] != "")
                                                {
                                                    foreach (string warning in data.Beam_Rebar.errors[indexofrebarbeam].texto)
                                                    {
                                                        lines1.errors.Add(warning);
                                                    }
                                                }
                                            }


                                            // A straight beam along X stores its point-1 X as the
                                            // node position. Grid labels are found by matching X +
                                            // Xo and Y + Yo against the stored ordinates.
                                            if (data.frame_Data.Point1Y[indexbeam] == data.frame_Data.Point2Y[indexbeam] && !curve.Contains(data.frame_Data.MyName[indexbeam]))
                                            {
                                                lines.P.Add(data.frame_Data.Point1X[indexbeam]);
                                                int index = data.planosdata.OrdinateX.FindIndex(n => n == data.frame_Data.Point1X[indexbeam] + data.planosdata.Xo);
                                                if (index != -1)
                                                    lines.ejex[lines.ejex.Count - 1] = data.planosdata.GridLineIDX[index];
                                                index = data.planosdata.OrdinateY.FindIndex(n => n == data.frame_Data.Point1Y[indexbeam] + data.planosdata.Yo);
                                                if (index != -1)
                                                    lines.ejey[lines.ejey.Count - 1] = data.planosdata.GridLineIDY[index];
                                                // Connectivity is read only at point 1. Since point
                                                // 1 is the lower-X end of a level beam, this walk
                                                // moves toward smaller X.
                                                ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName1[indexbeam], ref g, ref objecttype, ref objectname, ref pointnumber);
                                                for (int j = 0; j < g; j++)
                                                {
                                                    int indexthing = Array.IndexOf(data.frame_Data.MyName, objectname[j]);
                                                    ret = mySapModel.FrameObj.GetLabelFromName(objectname[j], ref name, ref otherstory);
                                                    // Frames whose label is already in the chain are
                                                    // ignored, so the walk cannot turn back onto itself.
                                                    if (!lines.label.Contains(name))
                                                        if (objecttype[j] == 2)
                                                        {
                                                            if (!nodraw.Contains(objectname[j])
                                                                && (data.frame_Data.typerebar[indexthing] == 2)
                                                                || (data.frame_Data.typerebar[indexthing] == 1)
                                                                || data.frame_Data.typerebar[indexthing] == 3)
                                                            {
                                                                // Section index of the connected frame, used for its
                                                                // depth and width below.
                                                                indexofsection = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexthing]);
                                                                // A column whose top point is one of this beam's
                                                                // ends sits below the joint and sets C2; any other
                                                                // connected column sets C1. Its dimension along X is
                                                                // t3 when its local angle is 0 or 180, and t2
                                                                // otherwise.
                                                                if (data.frame_Data.designorientation[indexthing] == 1)
                                                                {
                                                                    if (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName2[indexbeam]
                                                                        || data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                    {
                                                                        if (data.frame_Data.Angle[indexthing] == 0 || data.frame_Data.Angle[indexthing] == 180)
                                                                            lines.C2[lines.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        else
                                                                            lines.C2[lines.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (data.frame_Data.Angle[indexthing] == 0 || data.frame_Data.Angle[indexthing] == 180)
                                                                            lines.C1[lines.C1.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        else
                                                                            lines.C1[lines.C1.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                    }
                                                                }
                                                                else if ((data.frame_Data.designorientation[indexthing] == 2) && (data.frame_Data.typerebar[indexthing] == 2))
                                                                {
                                                                    // A level beam on the same Y line that is not in the
                                                                    // curve list continues the chain. Any other level
                                                                    // beam is treated as crossing, and its depth, width
                                                                    // and section name are stored at this node.
                                                                    if ((data.frame_Data.Point1Y[indexthing] == data.frame_Data.Point2Y[indexthing]) && (data.frame_Data.Point1Y[indexbeam] == data.frame_Data.Point1Y[indexthing]) && (!curve.Contains(objectname[j])))
                                                                    {
                                                                        flag = 1; indexbeam = indexthing;
                                                                    }
                                                                    else
                                                                    {
                                                                        lines.hf[lines.P.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        lines.wf[lines.P.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        lines.namef[lines.P.Count - 1] = data.frame_Section.MyNames[indexofsection];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                }
                                                // Vertical walls meeting point 1 that are not in a
                                                // nodraw group are classified by their vertices.
                                                // This runs after the frame loop, so indexbeam may
                                                // already point at the next beam.
                                                for (int j = 0; j < g; j++)
                                                {
                                                    if (objecttype[j] == 5)
                                                        if (!points.Contains(objectname[j]))
                                                        {
                                                            // Only areas recorded in area_data are considered;
                                                            // an area missing there yields -1 and is skipped.
                                                            int indexofelement = data.area_data.unique.FindIndex(n => n == objectname[j]);
                                                            if (indexofelement != -1)
                                                            {
                                                                if (data.area_data.DesignOrientation[indexofelement] == 1)
                                                                {
                                                                    // punto2 is set when a vertex sits at the previous
                                                                    // beam's point 2. P1 is cleared when a vertex sits
                                                                    // at the current beam's point 1. dif is set when a
                                                                    // vertex lies above the previous beam's ends while
                                                                    // being at neither of them.
                                                                    bool punto2 = false, dif = false, P1 = true;
                                                                    for (int k = 0; k < data.area_data.pointsX[indexofelement].listData.Count; k++)
                                                                    {
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point2X[indexbeamanterior] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point2Y[indexbeamanterior] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point2Z[indexbeamanterior])
                                                                            punto2 = true;
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point1X[indexbeam] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point1Y[indexbeam] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point1Z[indexbeam])
                                                                            P1 = false;
                                                                        if (data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point2Z[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point1Z[indexbeamanterior])
                                                                            if ((data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point2X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point2Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point2Z[indexbeamanterior]) &&
                                                                            (data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point1X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point1Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point1Z[indexbeamanterior]))
                                                                            dif = true;

                                                                    }
                                                                    // Muro inferios
                                                                    if (!punto2)
                                                                    {
                                                                        // On the chain's first beam, P1 is forced true. The
                                                                        // thickness and pier label then go into the f1 slots
                                                                        // when dif holds, and into the f2 slots otherwise.
                                                                        if (indexbeam == indexbeamanterior) P1 = true;
                                                                        if (P1)
                                                                        {
                                                                            if (dif)
                                                                            {
                                                                                lines.murof1[lines.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines.pierf1[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                            else
                                                                            {
                                                                                lines.murof2[lines.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines.pierf2[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Muro Superiores
                                                                        if (dif)
                                                                        {
                                                                            // A wall with a vertex at the previous beam's point
                                                                            // 2 marks this node with -1 and decrements the
                                                                            // previous node's mark. A node already marked
                                                                            // therefore drops to -2.
                                                                            lines.muro1[lines.P.Count - 1] = -1;
                                                                            lines.pier1[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            if (lines.P.Count != 1)
                                                                                lines.muro1[lines.P.Count - 2] += -1;
                                                                        }
                                                                        else
                                                                        {
                                                                            lines.muro2[lines.P.Count - 1] = -1;
                                                                            lines.pier2[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            if (lines.P.Count != 1)
                                                                                lines.muro2[lines.P.Count - 2] += -1;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                }
                                            }
                                            else
                                            if (data.frame_Data.Point1X[indexbeam] == data.frame_Data.Point2X[indexbeam] && !curve.Contains(data.frame_Data.MyName[indexbeam]))
                                            {
                                                // Same as the X case with the axes swapped. The
                                                // position is point-1 Y, and connectivity is again
                                                // read at point 1, so this walk moves toward smaller
                                                // Y.
                                                lines.P.Add(data.frame_Data.Point1Y[indexbeam]);
                                                int index = data.planosdata.OrdinateX.FindIndex(n => n == data.frame_Data.Point1X[indexbeam] + data.planosdata.Xo);
                                                if (index != -1)
                                                    lines.ejex[lines.ejex.Count - 1] = data.planosdata.GridLineIDX[index];
                                                index = data.planosdata.OrdinateY.FindIndex(n => n == data.frame_Data.Point1Y[indexbeam] + data.planosdata.Yo);
                                                if (index != -1)
                                                    lines.ejey[lines.ejey.Count - 1] = data.planosdata.GridLineIDY[index];
                                                // Connected frames are filtered exactly as in the X
                                                // case, except that the nodraw test here covers all
                                                // three frame codes.
                                                ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName1[indexbeam], ref g, ref objecttype, ref objectname, ref pointnumber);
                                                for (int j = 0; j < g; j++)
                                                {
                                                    int indexthing = Array.IndexOf(data.frame_Data.MyName, objectname[j]);
                                                    ret = mySapModel.FrameObj.GetLabelFromName(objectname[j], ref name, ref otherstory);
                                                    if (!lines.label.Contains(name))
                                                        if (objecttype[j] == 2)
                                                        {
                                                            if (!nodraw.Contains(objectname[j])
                                                                && ((data.frame_Data.typerebar[indexthing] == 2)
                                                                || (data.frame_Data.typerebar[indexthing] == 1)
                                                                || data.frame_Data.typerebar[indexthing] == 3))
                                                            {
                                                                indexofsection = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexthing]);
                                                                if (data.frame_Data.designorientation[indexthing] == 1)
                                                                {
                                                                    if (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName2[indexbeam] || (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName1[indexbeam]))
                                                                    {
                                                                        // Along Y, a column contributes t3 when its local
                                                                        // angle is 90 or 270, and t2 otherwise.
                                                                        if (data.frame_Data.Angle[indexthing] == 90 || data.frame_Data.Angle[indexthing] == 270)
                                                                            lines.C2[lines.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        else
                                                                            lines.C2[lines.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (data.frame_Data.Angle[indexthing] == 90 || data.frame_Data.Angle[indexthing] == 270)
                                                                            lines.C1[lines.C1.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        else
                                                                            lines.C1[lines.C1.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                    }
                                                                }
                                                                else if ((data.frame_Data.designorientation[indexthing] == 2) && (data.frame_Data.typerebar[indexthing] == 2))
                                                                {
                                                                    // Along Y, a connected level beam continues the
                                                                    // chain when both its ends share this beam's point-1
                                                                    // X and it is not in the curve list.
                                                                    if ((data.frame_Data.Point1X[indexthing] == data.frame_Data.Point2X[indexthing]) && (data.frame_Data.Point1X[indexbeam] == data.frame_Data.Point1X[indexthing]) && (!curve.Contains(objectname[j])))
                                                                    {
                                                                        flag = 1; indexbeam = indexthing;
                                                                    }
                                                                    else
                                                                    {
                                                                        lines.hf[lines.P.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        lines.wf[lines.P.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        lines.namef[lines.P.Count - 1] = data.frame_Section.MyNames[indexofsection];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                }
                                                for (int j = 0; j < g; j++)
                                                {
                                                    if (objecttype[j] == 5)
                                                        if (!points.Contains(objectname[j]))
                                                        {
                                                            int indexofelement = data.area_data.unique.FindIndex(n => n == objectname[j]);
                                                            if (indexofelement != -1)
                                                            {
                                                                if (data.area_data.DesignOrientation[indexofelement] == 1)
                                                                {
                                                                    bool punto2 = false, dif = false, P1 = true;
                                                                    for (int k = 0; k < data.area_data.pointsX[indexofelement].listData.Count; k++)
                                                                    {
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point2X[indexbeamanterior] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point2Y[indexbeamanterior] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point2Z[indexbeamanterior])
                                                                            punto2 = true;
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point1X[indexbeam] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point1Y[indexbeam] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point1Z[indexbeam])
                                                                            P1 = false;
                                                                        if (data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point2Z[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point1Z[indexbeamanterior])
                                                                            if ((data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point2X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point2Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point2Z[indexbeamanterior]) &&
                                                                            (data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point1X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point1Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point1Z[indexbeamanterior]))
                                                                            dif = true;

                                                                    }
                                                                    // Muro inferios
                                                                    if (!punto2)
                                                                    {
                                                                        if (indexbeam == indexbeamanterior) P1 = true;
                                                                        if (P1)
                                                                        {
                                                                            if (dif)
                                                                            {
                                                                                lines.murof1[lines.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines.pierf1[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                            else
                                                                            {
                                                                                lines.murof2[lines.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines.pierf2[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Muro Superiores
                                                                        if (dif)
                                                                        {
                                                                            lines.muro1[lines.P.Count - 1] = -1;
                                                                            lines.pier1[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            if (lines.P.Count != 1)
                                                                                lines.muro1[lines.P.Count - 2] += -1;
                                                                        }
                                                                        else
                                                                        {
                                                                            lines.muro2[lines.P.Count - 1] = -1;
                                                                            lines.pier2[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            if (lines.P.Count != 1)
                                                                                lines.muro2[lines.P.Count - 2] += -1;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                }
                                            }
                                            else
                                            if (type.Contains(data.frame_Data.MyName[indexbeam]))
                                            {
                                                // For members of this beam's curves or diagonal
                                                // group, the node position is the running distance
                                                // along the chain. The first beam gets 0, then each
                                                // member's length is subtracted from the previous
                                                // position, since the walk runs backwards. Example:
                                                // members 4 and 3 long give positions 0 and -3.
                                                lines.P.Add((lines.label.Count == 1) ? 0 : (lines.P[lines.P.Count - 1] - Vector3.Distance(new Vector3(data.frame_Data.Point1X[indexbeam], data.frame_Data.Point1Y[indexbeam], data.frame_Data.Point1Z[indexbeam]), new Vector3(data.frame_Data.Point2X[indexbeam], data.frame_Data.Point2Y[indexbeam], data.frame_Data.Point2Z[indexbeam]))));
                                                int index = data.planosdata.OrdinateX.FindIndex(n => n == data.frame_Data.Point1X[indexbeam] + data.planosdata.Xo);
                                                if (index != -1)
                                                    lines.ejex[lines.ejex.Count - 1] = data.planosdata.GridLineIDX[index];
                                                index = data.planosdata.OrdinateY.FindIndex(n => n == data.frame_Data.Point1Y[indexbeam] + data.planosdata.Yo);
                                                if (index != -1)
                                                    lines.ejey[lines.ejey.Count - 1] = data.planosdata.GridLineIDY[index];
                                                // Grid labels are still looked up by point 1, so
                                                // only nodes that land exactly on grid ordinates get
                                                // axis names.
                                                ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName1[indexbeam], ref g, ref objecttype, ref objectname, ref pointnumber);
                                                for (int j = 0; j < g; j++)
                                                {
                                                    int indexthing = Array.IndexOf(data.frame_Data.MyName, objectname[j]);
                                                    ret = mySapModel.FrameObj.GetLabelFromName(objectname[j], ref name, ref otherstory);
                                                    if (!lines.label.Contains(name))
                                                        if (objecttype[j] == 2)
                                                        {
                                                            if (!nodraw.Contains(objectname[j])
                                                                && ((data.frame_Data.typerebar[indexthing] == 2)
                                                                || (data.frame_Data.typerebar[indexthing] == 1)
                                                                || data.frame_Data.typerebar[indexthing] == 3))
                                                            {
                                                                indexofsection = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexthing]);
                                                                if (data.frame_Data.designorientation[indexthing] == 1)
                                                                {
                                                                    // A connected column uses the X rule (angles 0 or
                                                                    // 180) when its end points differ more in X than in
                                                                    // Y, and the Y rule (angles 90 or 270) otherwise. It
                                                                    // is matched through either of its end names.
                                                                    if (Math.Abs(data.frame_Data.Point1X[indexthing] - data.frame_Data.Point2X[indexthing]) > Math.Abs(data.frame_Data.Point1Y[indexthing] - data.frame_Data.Point2Y[indexthing]))
                                                                    {
                                                                        if (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                        {
                                                                            if (data.frame_Data.Angle[indexthing] == 0 || data.frame_Data.Angle[indexthing] == 180)
                                                                                lines.C2[lines.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                            else
                                                                                lines.C2[lines.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        }
                                                                        else if (data.frame_Data.PointName1[indexthing] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName1[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                        {
                                                                            if (data.frame_Data.Angle[indexthing] == 0 || data.frame_Data.Angle[indexthing] == 180)
                                                                                lines.C1[lines.C1.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                            else
                                                                                lines.C1[lines.C1.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                        {
                                                                            if (data.frame_Data.Angle[indexthing] == 90 || data.frame_Data.Angle[indexthing] == 270)
                                                                                lines.C2[lines.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                            else
                                                                                lines.C2[lines.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        }
                                                                        else if (data.frame_Data.PointName1[indexthing] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName1[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                        {
                                                                            if (data.frame_Data.Angle[indexthing] == 90 || data.frame_Data.Angle[indexthing] == 270)
                                                                                lines.C1[lines.C1.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                            else
                                                                                lines.C1[lines.C1.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        }
                                                                    }
                                                                }
                                                                else if (data.frame_Data.designorientation[indexthing] == 2 || (data.frame_Data.designorientation[indexthing] == 3))
                                                                {
                                                                    // Any connected level or sloped frame in the same
                                                                    // group continues the chain, whatever its direction.
                                                                    if (type.Contains(objectname[j]))
                                                                    {
                                                                        flag = 1; indexbeam = indexthing;
                                                                    }
                                                                    else
                                                                    {
                                                                        lines.hf[lines.P.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        lines.wf[lines.P.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        lines.namef[lines.P.Count - 1] = data.frame_Section.MyNames[indexofsection];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                }
                                                for (int j = 0; j < g; j++)
                                                {
                                                    if (objecttype[j] == 5)
                                                        if (!points.Contains(objectname[j]))
                                                        {
                                                            int indexofelement = data.area_data.unique.FindIndex(n => n == objectname[j]);
                                                            if (indexofelement != -1)
                                                            {
                                                                if (data.area_data.DesignOrientation[indexofelement] == 1)
                                                                {
                                                                    bool punto2 = false, dif = false, P1 = true;
                                                                    for (int k = 0; k < data.area_data.pointsX[indexofelement].listData.Count; k++)
                                                                    {
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point2X[indexbeamanterior] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point2Y[indexbeamanterior] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point2Z[indexbeamanterior])
                                                                            punto2 = true;
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point1X[indexbeam] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point1Y[indexbeam] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point1Z[indexbeam])
                                                                            P1 = false;
                                                                        if (data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point2Z[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point1Z[indexbeamanterior])
                                                                            if ((data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point2X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point2Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point2Z[indexbeamanterior]) &&
                                                                            (data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point1X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point1Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point1Z[indexbeamanterior]))
                                                                            dif = true;

                                                                    }
                                                                    // Muro inferios
                                                                    if (!punto2)
                                                                    {
                                                                        if (indexbeam == indexbeamanterior) P1 = true;
                                                                        if (P1)
                                                                        {
                                                                            if (dif)
                                                                            {
                                                                                lines.murof1[lines.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines.pierf1[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                            else
                                                                            {
                                                                                lines.murof2[lines.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines.pierf2[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Muro Superiores
                                                                        if (dif)
                                                                        {
                                                                            lines.muro1[lines.P.Count - 1] = -1;
                                                                            lines.pier1[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            if (lines.P.Count != 1)
                                                                                lines.muro1[lines.P.Count - 2] += -1;
                                                                        }
                                                                        else
                                                                        {
                                                                            lines.muro2[lines.P.Count - 1] = -1;
                                                                            lines.pier2[lines.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            if (lines.P.Count != 1)
                                                                                lines.muro2[lines.P.Count - 2] += -1;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                }
                                            }
                                            else
                                            {
                                                // A beam that is neither straight along X or Y nor
                                                // in a group only gets a position. No connectivity
                                                // search is made, so the walk stops here.
                                                lines.P.Add((lines.label.Count == 1) ?
                                                0 : (lines.P[lines.P.Count - 1] -
                                                    Vector3.Distance(new Vector3(data.frame_Data.Point1X[indexbeam], data.frame_Data.Point1Y[indexbeam], data.frame_Data.Point1Z[indexbeam]),
                                                        new Vector3(data.frame_Data.Point2X[indexbeam], data.frame_Data.Point2Y[indexbeam], data.frame_Data.Point2Z[indexbeam]))));
                                            }
                                        }
                                        // Copies the backward walk into lines1 in reverse order,
                                        // so lines1 starts at the far end and ends at the starting
                                        // beam. The outer while runs once, because the inner loop
                                        // copies every entry.
                                        while (lines1.P.Count < lines.P.Count)
                                        {
                                            for (int i1 = 0; i1 < lines.P.Count; i1++)
                                            {
                                                lines1.C1.Add(lines.C1[lines.P.Count - (i1 + 1)]);
                                                lines1.C2.Add(lines.C2[lines.P.Count - (i1 + 1)]);
                                                lines1.V.Add(lines.V[lines.P.Count - (i1 + 1)]);
                                                lines1.P.Add(lines.P[lines.P.Count - (i1 + 1)]);
                                                lines1.label.Add(lines.label[lines.P.Count - (i1 + 1)]);
                                                lines1.unique.Add(lines.unique[lines.P.Count - (i1 + 1)]);
                                                lines1.acerocorridotop.Add(lines.acerocorridotop[lines.P.Count - (i1 + 1)]);
                                                lines1.acerocorridobot.Add(lines.acerocorridobot[lines.P.Count - (i1 + 1)]);
                                                lines1.wf.Add(lines.wf[lines.P.Count - (i1 + 1)]); lines1.hf.Add(lines.hf[lines.P.Count - (i1 + 1)]);
                                                lines1.namef.Add(lines.namef[lines.P.Count - (i1 + 1)]);
                                                lines1.ejex.Add(lines.ejex[lines.P.Count - (i1 + 1)]);
                                                lines1.ejey.Add(lines.ejey[lines.P.Count - (i1 + 1)]);
                                                lines1.muro1.Add(lines.muro1[lines.P.Count - (i1 + 1)]);
                                                lines1.muro2.Add(lines.muro2[lines.P.Count - (i1 + 1)]);
                                                lines1.murof1.Add(lines.murof1[lines.P.Count - (i1 + 1)]);
                                                lines1.murof2.Add(lines.murof2[lines.P.Count - (i1 + 1)]);
                                                lines1.pier1.Add(lines.pier1[lines.P.Count - (i1 + 1)]);
                                                lines1.pier2.Add(lines.pier2[lines.P.Count - (i1 + 1)]);
                                                lines1.pierf1.Add(lines.pierf1[lines.P.Count - (i1 + 1)]);
                                                lines1.pierf2.Add(lines.pierf2[lines.P.Count - (i1 + 1)]);
                                            }
                                        }
                                        // The forward walk restarts at the original beam and
                                        // follows point-2 ends. After it, the node lists hold one
                                        // more entry than label, unique and the steel lists, and
                                        // the final node's V stays 0.
                                        flag = 1;
                                        indexbeam = indexofthing;
                                        indexbeamanterior = indexbeam;
                                        while (flag != 0)
                                        {
                                            indexbeamanterior = indexbeam;
                                            // The design row of the beam now being walked supplies
                                            // its messages.
                                            int indexofrebarbeam = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexbeam]);
                                            if (indexofrebarbeam != -1)
                                            {
                                                // An empty first message means the beam has none to
                                                // copy.
                                                if (data.Beam_Rebar.warning[indexofrebarbeam].texto[0] != "")
                                                {
                                                    foreach (string warning in data.Beam_Rebar.warning[indexofrebarbeam].texto)
                                                    {
                                                        lines1.warning.Add(warning);
                                                    }
                                                }
                                                if (data.Beam_Rebar.errors[indexofrebarbeam].texto[0] != "")
                                                {
                                                    foreach (string warning in data.Beam_Rebar.errors[indexofrebarbeam].texto)
                                                    {
                                                        lines1.errors.Add(warning);
                                                    }
                                                }
                                            }
                                            // Each pass appends one node of placeholders. A
                                            // connected collinear beam found below writes its
                                            // depth into this node's V.
                                            lines1.C1.Add(0);
                                            lines1.C2.Add(0);
                                            lines1.V.Add(0);
                                            lines1.hf.Add(0);
                                            lines1.wf.Add(0);
                                            lines1.namef.Add("");
                                            lines1.ejex.Add("");
                                            lines1.ejey.Add("");
                                            lines1.muro1.Add(0);
                                            lines1.muro2.Add(0);
                                            lines1.murof1.Add(0);
                                            lines1.murof2.Add(0);
                                            lines1.pier1.Add("");
                                            lines1.pier2.Add("");
                                            lines1.pierf1.Add("");
                                            lines1.pierf2.Add("");
                                            // The walk stops unless a next beam is found below.
                                            flag = 0;
                                            if (data.frame_Data.Point1Y[indexbeam] == data.frame_Data.Point2Y[indexbeam] && !curve.Contains(data.frame_Data.MyName[indexbeam]))
                                            {
                                                // Position is point-2 X, and connectivity is read at
                                                // point 2, so this walk moves toward larger X.
                                                lines1.P.Add(data.frame_Data.Point2X[indexbeam]);
                                                int index = data.planosdata.OrdinateX.FindIndex(n => n == data.frame_Data.Point2X[indexbeam] + data.planosdata.Xo);
                                                if (index != -1)
                                                    lines1.ejex[lines1.ejex.Count - 1] = data.planosdata.GridLineIDX[index];
                                                index = data.planosdata.OrdinateY.FindIndex(n => n == data.frame_Data.Point2Y[indexbeam] + data.planosdata.Yo);
                                                if (index != -1)
                                                    lines1.ejey[lines1.ejey.Count - 1] = data.planosdata.GridLineIDY[index];
                                                ret = mySapModel.FrameObj.GetLabelFromName(data.frame_Data.MyName[indexbeam], ref name, ref otherstory);
                                                // Connectivity at point 2 of the beam being walked.
                                                ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName2[indexbeam], ref g, ref objecttype, ref objectname, ref pointnumber);
                                                for (int j = 0; j < g; j++)
                                                {
                                                    int indexthing = Array.IndexOf(data.frame_Data.MyName, objectname[j]);
                                                    ret = mySapModel.FrameObj.GetLabelFromName(objectname[j], ref name, ref otherstory);
                                                    if (!lines1.label.Contains(name))
                                                        if (objecttype[j] == 2)
                                                        {
                                                            if (!nodraw.Contains(objectname[j])
                                                                && ((data.frame_Data.typerebar[indexthing] == 2)
                                                                || (data.frame_Data.typerebar[indexthing] == 1)
                                                                || data.frame_Data.typerebar[indexthing] == 3))
                                                            {
                                                                int indexofsection = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexthing]);
                                                                if (data.frame_Data.designorientation[indexthing] == 1)
                                                                {
                                                                    if (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName2[indexbeam] || (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName1[indexbeam]))
                                                                    {
                                                                        // The same column rule as the backward walk, writing
                                                                        // into the node just appended to lines1.
                                                                        if (data.frame_Data.Angle[indexthing] == 0 || data.frame_Data.Angle[indexthing] == 180)
                                                                            lines1.C2[lines1.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        else
                                                                            lines1.C2[lines1.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (data.frame_Data.Angle[indexthing] == 0 || data.frame_Data.Angle[indexthing] == 180)
                                                                            lines1.C1[lines1.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        else
                                                                            lines1.C1[lines1.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                    }
                                                                }
                                                                else if (data.frame_Data.designorientation[indexthing] == 2 && (data.frame_Data.typerebar[indexthing] == 2))
                                                                {
                                                                    // A collinear level beam is appended to lines1 at
                                                                    // once: its depth on the new node, plus its label,
                                                                    // name and steel. It then becomes the current beam.
                                                                    if ((data.frame_Data.Point1Y[indexthing] == data.frame_Data.Point2Y[indexthing]) && data.frame_Data.Point2Y[indexbeam] == data.frame_Data.Point2Y[indexthing] && !curve.Contains(objectname[j]))
                                                                    {
                                                                        lines1.V[lines1.V.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        printedlabels.Add(name);
                                                                        lines1.unique.Add(data.frame_Data.MyName[indexthing]);
                                                                        lines1.label.Add(name);
                                                                        // Steel for the newly appended beam follows the same
                                                                        // minimum-floor rule as the backward walk.
                                                                        indexofrebarbeam = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexthing]);
                                                                        if (indexofrebarbeam == -1)
                                                                        {
                                                                            lines1.acerocorridotop.Add(data.frame_Section.Cuantiaminima[indexofsection]);
                                                                            lines1.acerocorridobot.Add(data.frame_Section.Cuantiaminima[indexofsection]);
                                                                        }
                                                                        else
                                                                        {
                                                                            lines1.acerocorridotop.Add(Math.Max(data.Beam_Rebar.TopArea[indexofrebarbeam].listData.Min(), data.frame_Section.Cuantiaminima[indexofsection]));
                                                                            lines1.acerocorridobot.Add(Math.Max(data.Beam_Rebar.BotArea[indexofrebarbeam].listData.Min(), data.frame_Section.Cuantiaminima[indexofsection]));
                                                                        }
                                                                        flag = 1; indexbeam = indexthing;
                                                                    }
                                                                    else
                                                                    {
                                                                        // A non-collinear level beam at point 2 is recorded
                                                                        // as the crossing section of this node.
                                                                        lines1.hf[lines1.P.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        lines1.wf[lines1.P.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        lines1.namef[lines1.P.Count - 1] = data.frame_Section.MyNames[indexofsection];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                }
                                                for (int j = 0; j < g; j++)
                                                {
                                                    if (objecttype[j] == 5)
                                                        if (!points.Contains(objectname[j]))
                                                        {
                                                            int indexofelement = data.area_data.unique.FindIndex(n => n == objectname[j]);
                                                            if (indexofelement != -1)
                                                            {
                                                                if (data.area_data.DesignOrientation[indexofelement] == 1)
                                                                {
                                                                    bool punto2 = false, dif = false, P1 = true;
                                                                    for (int k = 0; k < data.area_data.pointsX[indexofelement].listData.Count; k++)
                                                                    {
                                                                        // The vertex tests mirror the backward walk with the
                                                                        // ends exchanged: punto2 checks the previous beam's
                                                                        // point 1, and P1 checks the current beam's point 2.
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point1X[indexbeamanterior] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point1Y[indexbeamanterior] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point1Z[indexbeamanterior])
                                                                            punto2 = true;
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point2X[indexbeam] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point2Y[indexbeam] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point2Z[indexbeam])
                                                                            P1 = false;
                                                                        if (data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point2Z[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point1Z[indexbeamanterior])
                                                                            if ((data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point2X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point2Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point2Z[indexbeamanterior]) &&
                                                                            (data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point1X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point1Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point1Z[indexbeamanterior]))
                                                                            dif = true;

                                                                    }
                                                                    // Muro inferios
                                                                    if (!punto2)
                                                                    {
                                                                        if (indexbeam == indexbeamanterior) P1 = true;
                                                                        if (P1)
                                                                        {
                                                                            if (dif)
                                                                            {
                                                                                lines1.murof1[lines1.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines1.pierf1[lines1.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                            else
                                                                            {
                                                                                lines1.murof2[lines1.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines1.pierf2[lines1.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Muro Superiores
                                                                        if (dif)
                                                                        {
                                                                            lines1.muro1[lines1.P.Count - 1] = -1;
                                                                            lines1.pier1[lines1.P.Count - 2] = data.area_data.pier[indexofelement];
                                                                            // Only nodes added by the forward walk, past the
                                                                            // reversed part, have their predecessor's mark
                                                                            // decremented.
                                                                            if (lines1.P.Count - 1 > lines.P.Count)
                                                                                lines1.muro1[lines1.P.Count - 2] += -1;
                                                                        }
                                                                        else
                                                                        {
                                                                            lines1.muro2[lines1.P.Count - 1] = -1;
                                                                            lines1.pier2[lines1.P.Count - 2] = data.area_data.pier[indexofelement];
                                                                            if (lines1.P.Count - 1 > lines.P.Count)
                                                                                lines1.muro2[lines1.P.Count - 2] += -1;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                }
                                            }
                                            else
                                            if (data.frame_Data.Point1X[indexbeam] == data.frame_Data.Point2X[indexbeam] && !curve.Contains(data.frame_Data.MyName[indexbeam]))
                                            {
                                                // Along Y the forward position is point-2 Y,
                                                // following the larger-Y end.
                                                lines1.P.Add(data.frame_Data.Point2Y[indexbeam]);
                                                int index = data.planosdata.OrdinateX.FindIndex(n => n == data.frame_Data.Point2X[indexbeam] + data.planosdata.Xo);
                                                if (index != -1)
                                                    lines1.ejex[lines1.ejex.Count - 1] = data.planosdata.GridLineIDX[index];
                                                index = data.planosdata.OrdinateY.FindIndex(n => n == data.frame_Data.Point2Y[indexbeam] + data.planosdata.Yo);
                                                if (index != -1)
                                                    lines1.ejey[lines1.ejey.Count - 1] = data.planosdata.GridLineIDY[index];
                                                ret = mySapModel.FrameObj.GetLabelFromName(data.frame_Data.MyName[indexbeam], ref name, ref otherstory);
                                                ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName2[indexbeam], ref g, ref objecttype, ref objectname, ref pointnumber);
                                                for (int j = 0; j < g; j++)
                                                {
                                                    int indexthing = Array.IndexOf(data.frame_Data.MyName, objectname[j]);
                                                    ret = mySapModel.FrameObj.GetLabelFromName(objectname[j], ref name, ref otherstory);
                                                    if (!lines1.label.Contains(name))
                                                        if (objecttype[j] == 2)
                                                        {
                                                            if (!nodraw.Contains(objectname[j])
                                                                && ((data.frame_Data.typerebar[indexthing] == 2)
                                                                || (data.frame_Data.typerebar[indexthing] == 1)
                                                                || data.frame_Data.typerebar[indexthing] == 3))
                                                            {
                                                                int indexofsection = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexthing]);
                                                                if (data.frame_Data.designorientation[indexthing] == 1)
                                                                {
                                                                    if (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName2[indexbeam] || (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName1[indexbeam]))
                                                                    {
                                                                        if (data.frame_Data.Angle[indexthing] == 90 || data.frame_Data.Angle[indexthing] == 270)
                                                                            lines1.C2[lines1.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        else
                                                                            lines1.C2[lines1.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (data.frame_Data.Angle[indexthing] == 90 || data.frame_Data.Angle[indexthing] == 270)
                                                                            lines1.C1[lines1.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        else
                                                                            lines1.C1[lines1.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                    }
                                                                }
                                                                else if (data.frame_Data.designorientation[indexthing] == 2 && (data.frame_Data.typerebar[indexthing] == 2))
                                                                {
                                                                    // Along Y, a collinear next beam must share this
                                                                    // beam's point-2 X at both of its ends and must not
                                                                    // be in the curve list.
                                                                    if ((data.frame_Data.Point1X[indexthing] == data.frame_Data.Point2X[indexthing]) && data.frame_Data.Point2X[indexbeam] == data.frame_Data.Point2X[indexthing] && !curve.Contains(objectname[j]))
                                                                    {
                                                                        lines1.V[lines1.V.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        printedlabels.Add(name);
                                                                        lines1.unique.Add(data.frame_Data.MyName[indexthing]);
                                                                        lines1.label.Add(name);
                                                                        indexofrebarbeam = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexthing]);
                                                                        if (indexofrebarbeam == -1)
                                                                        {
                                                                            lines1.acerocorridotop.Add(data.frame_Section.Cuantiaminima[indexofsection]);
                                                                            lines1.acerocorridobot.Add(data.frame_Section.Cuantiaminima[indexofsection]);
                                                                        }
                                                                        else
                                                                        {
                                                                            lines1.acerocorridotop.Add(Math.Max(data.Beam_Rebar.TopArea[indexofrebarbeam].listData.Min(), data.frame_Section.Cuantiaminima[indexofsection]));
                                                                            lines1.acerocorridobot.Add(Math.Max(data.Beam_Rebar.BotArea[indexofrebarbeam].listData.Min(), data.frame_Section.Cuantiaminima[indexofsection]));
                                                                        }
                                                                        flag = 1; indexbeam = indexthing;
                                                                    }
                                                                    else
                                                                    {
                                                                        lines1.hf[lines1.P.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        lines1.wf[lines1.P.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        lines1.namef[lines1.P.Count - 1] = data.frame_Section.MyNames[indexofsection];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                }
                                                for (int j = 0; j < g; j++)
                                                {
                                                    if (objecttype[j] == 5)
                                                        if (!points.Contains(objectname[j]))
                                                        {
                                                            int indexofelement = data.area_data.unique.FindIndex(n => n == objectname[j]);
                                                            if (indexofelement != -1)
                                                            {
                                                                if (data.area_data.DesignOrientation[indexofelement] == 1)
                                                                {
                                                                    bool punto2 = false, dif = false, P1 = true;
                                                                    for (int k = 0; k < data.area_data.pointsX[indexofelement].listData.Count; k++)
                                                                    {
                                                                        // Same vertex classification as the X forward walk.
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point1X[indexbeamanterior] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point1Y[indexbeamanterior] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point1Z[indexbeamanterior])
                                                                            punto2 = true;
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point2X[indexbeam] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point2Y[indexbeam] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point2Z[indexbeam])
                                                                            P1 = false;
                                                                        if (data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point2Z[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point1Z[indexbeamanterior])
                                                                            if ((data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point2X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point2Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point2Z[indexbeamanterior]) &&
                                                                            (data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point1X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point1Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point1Z[indexbeamanterior]))
                                                                            dif = true;

                                                                    }
                                                                    // Muro inferios
                                                                    if (!punto2)
                                                                    {
                                                                        if (indexbeam == indexbeamanterior) P1 = true;
                                                                        if (P1)
                                                                        {
                                                                            if (dif)
                                                                            {
                                                                                lines1.murof1[lines1.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines1.pierf1[lines1.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                            else
                                                                            {
                                                                                lines1.murof2[lines1.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines1.pierf2[lines1.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Muro Superiores
                                                                        if (dif)
                                                                        {
                                                                            lines1.muro1[lines1.P.Count - 1] = -1;
                                                                            lines1.pier1[lines1.P.Count - 2] = data.area_data.pier[indexofelement];
                                                                            if (lines1.P.Count - 1 > lines.P.Count)
                                                                                lines1.muro1[lines1.P.Count - 2] += -1;
                                                                        }
                                                                        else
                                                                        {
                                                                            lines1.muro2[lines1.P.Count - 1] = -1;
                                                                            lines1.pier2[lines1.P.Count - 2] = data.area_data.pier[indexofelement];
                                                                            if (lines1.P.Count - 1 > lines.P.Count)
                                                                                lines1.muro2[lines1.P.Count - 2] += -1;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                }
                                            }
                                            else
                                            if (type.Contains(data.frame_Data.MyName[indexbeam]))
                                            {
                                                // Along a group chain, positions grow by each
                                                // member's length from the last node.
                                                lines1.P.Add(lines1.P[lines1.P.Count - 1] + Vector3.Distance(new Vector3(data.frame_Data.Point1X[indexbeam], data.frame_Data.Point1Y[indexbeam], data.frame_Data.Point1Z[indexbeam]),
                                                        new Vector3(data.frame_Data.Point2X[indexbeam], data.frame_Data.Point2Y[indexbeam], data.frame_Data.Point2Z[indexbeam])));
                                                int index = data.planosdata.OrdinateX.FindIndex(n => n == data.frame_Data.Point2X[indexbeam] + data.planosdata.Xo);
                                                if (index != -1)
                                                    lines1.ejex[lines1.ejex.Count - 1] = data.planosdata.GridLineIDX[index];
                                                index = data.planosdata.OrdinateY.FindIndex(n => n == data.frame_Data.Point2Y[indexbeam] + data.planosdata.Yo);
                                                if (index != -1)
                                                    lines1.ejey[lines1.ejey.Count - 1] = data.planosdata.GridLineIDY[index];
                                                ret = mySapModel.FrameObj.GetLabelFromName(data.frame_Data.MyName[indexbeam], ref name, ref otherstory);
                                                ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName2[indexbeam], ref g, ref objecttype, ref objectname, ref pointnumber);
                                                // When point 2 connects back to the previous member
                                                // in lines1, connectivity is read at point 1
                                                // instead, so the search continues from the end not
                                                // shared with that member.
                                                if (lines1.unique.Count > 1)
                                                    if (objectname.Contains(lines1.unique[lines1.unique.Count - 2]))
                                                        ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName1[indexbeam], ref g, ref objecttype, ref objectname, ref pointnumber);
                                                for (int j = 0; j < g; j++)
                                                {
                                                    int indexthing = Array.IndexOf(data.frame_Data.MyName, objectname[j]);
                                                    ret = mySapModel.FrameObj.GetLabelFromName(objectname[j], ref name, ref otherstory);
                                                    if (!lines1.label.Contains(name))
                                                        if (objecttype[j] == 2)
                                                        {
                                                            if (!nodraw.Contains(objectname[j])
                                                                && ((data.frame_Data.typerebar[indexthing] == 2)
                                                                || (data.frame_Data.typerebar[indexthing] == 1)
                                                                || data.frame_Data.typerebar[indexthing] == 3))
                                                            {
                                                                int indexofsection = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexthing]);
                                                                if (data.frame_Data.designorientation[indexthing] == 1)
                                                                {
                                                                    if (Math.Abs(data.frame_Data.Point1X[indexthing] - data.frame_Data.Point2X[indexthing]) > Math.Abs(data.frame_Data.Point1Y[indexthing] - data.frame_Data.Point2Y[indexthing]))
                                                                    {
                                                                        if (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                        {
                                                                            if (data.frame_Data.Angle[indexthing] == 0 || data.frame_Data.Angle[indexthing] == 180)
                                                                                lines1.C2[lines1.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                            else
                                                                                lines1.C2[lines1.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        }
                                                                        else if (data.frame_Data.PointName1[indexthing] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName1[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                        {
                                                                            if (data.frame_Data.Angle[indexthing] == 0 || data.frame_Data.Angle[indexthing] == 180)
                                                                                lines1.C1[lines1.C1.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                            else
                                                                                lines1.C1[lines1.C1.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                        {
                                                                            if (data.frame_Data.Angle[indexthing] == 90 || data.frame_Data.Angle[indexthing] == 270)
                                                                                lines1.C2[lines1.C2.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                            else
                                                                                lines1.C2[lines1.C2.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        }
                                                                        else if (data.frame_Data.PointName1[indexthing] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName1[indexthing] == data.frame_Data.PointName1[indexbeam])
                                                                        {
                                                                            if (data.frame_Data.Angle[indexthing] == 90 || data.frame_Data.Angle[indexthing] == 270)
                                                                                lines1.C1[lines1.C1.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                            else
                                                                                lines1.C1[lines1.C1.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        }
                                                                    }
                                                                }
                                                                else if (data.frame_Data.designorientation[indexthing] == 2 || (data.frame_Data.designorientation[indexthing] == 3))
                                                                {
                                                                    // A connected frame in the same group is appended
                                                                    // and becomes the current beam, whatever its
                                                                    // direction.
                                                                    if (type.Contains(objectname[j]))
                                                                    {
                                                                        lines1.V[lines1.V.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        printedlabels.Add(name);
                                                                        lines1.unique.Add(data.frame_Data.MyName[indexthing]);
                                                                        lines1.label.Add(name);
                                                                        indexofrebarbeam = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexthing]);
                                                                        if (indexofrebarbeam == -1)
                                                                        {
                                                                            lines1.acerocorridotop.Add(data.frame_Section.Cuantiaminima[indexofsection]);
                                                                            lines1.acerocorridobot.Add(data.frame_Section.Cuantiaminima[indexofsection]);
                                                                        }
                                                                        else
                                                                        {
                                                                            lines1.acerocorridotop.Add(Math.Max(data.Beam_Rebar.TopArea[indexofrebarbeam].listData.Min(), data.frame_Section.Cuantiaminima[indexofsection]));
                                                                            lines1.acerocorridobot.Add(Math.Max(data.Beam_Rebar.BotArea[indexofrebarbeam].listData.Min(), data.frame_Section.Cuantiaminima[indexofsection]));
                                                                        }
                                                                        flag = 1; indexbeam = indexthing;
                                                                    }
                                                                    else
                                                                    {
                                                                        lines1.hf[lines1.P.Count - 1] = data.frame_Section.t3[indexofsection];
                                                                        lines1.wf[lines1.P.Count - 1] = data.frame_Section.t2[indexofsection];
                                                                        lines1.namef[lines1.P.Count - 1] = data.frame_Section.MyNames[indexofsection];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                }
                                                for (int j = 0; j < g; j++)
                                                {
                                                    if (objecttype[j] == 5)
                                                        if (!points.Contains(objectname[j]))
                                                        {
                                                            int indexofelement = data.area_data.unique.FindIndex(n => n == objectname[j]);
                                                            if (indexofelement != -1)
                                                            {
                                                                if (data.area_data.DesignOrientation[indexofelement] == 1)
                                                                {
                                                                    bool punto2 = false, dif = false, P1 = true;
                                                                    for (int k = 0; k < data.area_data.pointsX[indexofelement].listData.Count; k++)
                                                                    {
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point1X[indexbeamanterior] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point1Y[indexbeamanterior] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point1Z[indexbeamanterior])
                                                                            punto2 = true;
                                                                        if (data.area_data.pointsX[indexofelement].listData[k] == data.frame_Data.Point2X[indexbeam] &&
                                                                            data.area_data.pointsY[indexofelement].listData[k] == data.frame_Data.Point2Y[indexbeam] &&
                                                                            data.area_data.pointsZ[indexofelement].listData[k] == data.frame_Data.Point2Z[indexbeam])
                                                                            P1 = false;
                                                                        if (data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point2Z[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] > data.frame_Data.Point1Z[indexbeamanterior])
                                                                            if ((data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point2X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point2Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point2Z[indexbeamanterior]) &&
                                                                            (data.area_data.pointsX[indexofelement].listData[k] != data.frame_Data.Point1X[indexbeamanterior] ||
                                                                            data.area_data.pointsY[indexofelement].listData[k] != data.frame_Data.Point1Y[indexbeamanterior] ||
                                                                            data.area_data.pointsZ[indexofelement].listData[k] != data.frame_Data.Point1Z[indexbeamanterior]))
                                                                            dif = true;

                                                                    }
                                                                    // Muro inferios
                                                                    if (!punto2)
                                                                    {
                                                                        if (indexbeam == indexbeamanterior) P1 = true;
                                                                        if (P1)
                                                                        {
                                                                            if (dif)
                                                                            {
                                                                                lines1.murof1[lines1.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines1.pierf1[lines1.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                            else
                                                                            {
                                                                                lines1.murof2[lines1.P.Count - 1] = data.area_data.thickness[indexofelement];
                                                                                lines1.pierf2[lines1.P.Count - 1] = data.area_data.pier[indexofelement];
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Muro Superiores
                                                                        if (dif)
                                                                        {
                                                                            lines1.muro1[lines1.P.Count - 1] = -1;
                                                                            lines1.pier1[lines1.P.Count - 2] = data.area_data.pier[indexofelement];
                                                                            if (lines1.P.Count - 1 > lines.P.Count)
                                                                                lines1.muro1[lines1.P.Count - 2] += -1;
                                                                        }
                                                                        else
                                                                        {
                                                                            lines1.muro2[lines1.P.Count - 1] = -1;
                                                                            lines1.pier2[lines1.P.Count - 2] = data.area_data.pier[indexofelement];
                                                                            if (lines1.P.Count - 1 > lines.P.Count)
                                                                                lines1.muro2[lines1.P.Count - 2] += -1;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                }
                                            }
                                            else
                                            {
                                                // An ungrouped bent beam only gets a position and
                                                // ends the forward walk.
                                                lines1.P.Add(lines1.P[lines1.P.Count - 1] + Vector3.Distance(new Vector3(data.frame_Data.Point1X[indexbeam], data.frame_Data.Point1Y[indexbeam], data.frame_Data.Point1Z[indexbeam]),
                                                        new Vector3(data.frame_Data.Point2X[indexbeam], data.frame_Data.Point2Y[indexbeam], data.frame_Data.Point2Z[indexbeam])));
                                            }
                                        }
                                        // Chains whose group carried the Curve marker are named
                                        // beam1, beam2 and so on, counting per story, and every
                                        // label takes that name.
                                        name = null;
                                        if (type.Contains("Curve"))
                                        {
                                            curvename++;
                                            name = "beam" + curvename;
                                        }
                                        // Other chains get each label prefixed with B unless it
                                        // already contains B or D, and the labels are joined with
                                        // hyphens.
                                        for (int i1 = 0; i1 < lines1.label.Count; i1++)
                                        {
                                            if (!type.Contains("Curve"))
                                            {
                                                // Example: labels 1 and 2 become B1 and B2.
                                                // Concatenating onto a null name adds nothing,
                                                // giving -B1-B2.
                                                if (!lines1.label[i1].Contains("B") && !lines1.label[i1].Contains("D"))
                                                    lines1.label[i1] = "B" + lines1.label[i1];
                                                name = name + "-" + lines1.label[i1];
                                            }
                                            else
                                                lines1.label[i1] = name;
                                        }
                                        // Substring(1) drops the leading hyphen, leaving B1-B2 in
                                        // the example.
                                        if (!type.Contains("Curve"))
                                            name = name.Substring(1);
                                        // storybeam keeps each chain and its name at the same
                                        // index.
                                        storybeam.beam.Add(lines1);
                                        storybeam.names.Add(name);
                                    }
                                }
                                else
                                {
                                    // Level or sloped frames that are not beams are listed by
                                    // unique name and label, without chaining.
                                    storysmurosfuerabeam.unique.Add(unique[i]); storysmurosfuerabeam.label.Add(name);
                                }
                            }
                        }
                    }
                }
                // The four per-story lists are appended once per story, so they align with storys,
                // Base included.
                printedlabels.Clear();
                data.planosdata.colelement.Add(storysmurosfueraC);
                data.planosdata.beamelement.Add(storysmurosfuerabeam);
                data.planosdata.columnsconcreteelements.Add(storycolumn);
                data.planosdata.beamsconcreteelements.Add(storybeam);
                // unique is reused for the story's area names.
                ret = mySapModel.AreaObj.GetNameListOnStory(story, ref vacio.NumberNames, ref unique);
                double maximumheight = 0;
                // The story elevation, rounded like vertex heights, goes into OrdinateZ and also
                // selects the wall vertices at the top of this story.
                ret = mySapModel.Story.GetElevation(story, ref maximumheight);
                maximumheight = Math.Round(maximumheight, decimales);
                data.planosdata.OrdinateZ.Add(maximumheight);
                Liststoryswall walls = new Liststoryswall();
                List<string> pier = new List<string>();
                List<double> thickness = new List<double>();
                for (int i = 0; i < vacio.NumberNames; i++)
                {
                    int indexofarea = data.area_data.unique.FindIndex(n => n == unique[i]);
                    if (!points.Contains(unique[i]) && indexofarea != -1)
                    {
                        // Only vertical walls with a pier label are grouped. There is one Wall per
                        // pier label, and each collects the thickness of every area assigned to
                        // it.
                        if (data.area_data.DesignOrientation[indexofarea] == 1 && data.area_data.pier[indexofarea] != "None")
                        {
                            thickness.Add(data.area_data.thickness[indexofarea]);
                            int indexofpier = 0;
                            if (!walls.pier.Contains(data.area_data.pier[indexofarea]))
                            {
                                walls.pier.Add(data.area_data.pier[indexofarea]);
                                walls.wall.Add(new Wall());
                                walls.wall[walls.wall.Count - 1].thickness.Add(data.area_data.thickness[indexofarea]);
                                indexofpier = walls.wall.Count - 1;
                            }
                            else
                            {
                                indexofpier = walls.pier.IndexOf(data.area_data.pier[indexofarea]);
                                walls.wall[indexofpier].thickness.Add(data.area_data.thickness[indexofarea]);
                            }
                            // Vertices at the story elevation are paired alternately into p1 and
                            // p2. Example: a rectangular panel with two top vertices gives one
                            // segment.
                            for (int j = 0; j < data.area_data.pointsX[indexofarea].listData.Count; j++)
                            {
                                if (data.area_data.pointsZ[indexofarea].listData[j] == maximumheight)
                                {
                                    if (walls.wall[indexofpier].p1.Count == walls.wall[indexofpier].p2.Count)
                                        walls.wall[indexofpier].p1.Add(new Vector2(data.area_data.pointsX[indexofarea].listData[j], data.area_data.pointsY[indexofarea].listData[j]));
                                    else
                                        walls.wall[indexofpier].p2.Add(new Vector2(data.area_data.pointsX[indexofarea].listData[j], data.area_data.pointsY[indexofarea].listData[j]));
                                }
                            }
                            // An unmatched start point is dropped. Three top vertices would give
                            // p1, p2, p1, and the last p1 is removed.
                            if (walls.wall[indexofpier].p1.Count > walls.wall[indexofpier].p2.Count)
                                walls.wall[indexofpier].p1.RemoveAt(walls.wall[indexofpier].p1.Count - 1);
                        }
                    }
                }
                data.planosdata.wallselements.Add(walls);
            }
            // With unreadable columns nothing is saved, the read is dropped and the form stays open.
            if (columnasprobladas.Count != 0)
            {
                // Lists every column whose tie or main bar size came back blank.
                string aaa = "The reinforcement on the next columns are imposible to read:" + Environment.NewLine;
                foreach (string a in columnasprobladas)
                {
                    aaa += a + Environment.NewLine;
                }
                aaa += "Please add a new property with the reinforcement of those columns and replace them.";
                MessageBox.Show(aaa, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                data = null;
            }
            else
            {
                // MaxJsonLength is raised to its ceiling because the serializer rejects strings
                // over its default limit. The JSON is written beside the model as .EDXF and to the
                // fixed relative path that pictureBox3_Click also writes, and then the form
                // closes.
                JavaScriptSerializer converter = new JavaScriptSerializer();
                converter.MaxJsonLength = Int32.MaxValue;
                string json = converter.Serialize(data);
                File.WriteAllText(direccion + ".EDXF", json);
                File.WriteAllText("Unity/Model.EDXF", json);
                MessageBox.Show("All data read correctly.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        /// <summary>
        /// Rotates p counterclockwise by angle degrees about the origin. The result is (x·cos a −
        /// y·sin a, x·sin a + y·cos a). Example: (1,0) at 90 gives (0,1). The rectangular rebar
        /// corners use it to turn offsets from a layout's centre.
        /// </summary>
        public Vector2 Rotar_vector(Vector2 p, double angle)
        {
            double angleInRadians = Math.PI * angle / 180;
            double cosTheta = Math.Sin(angleInRadians);
            double sinTheta = Math.Cos(angleInRadians);
            double x = p.X;
            double y = p.Y;
            p = new Vector2(x * sinTheta - y * cosTheta,
                                    x * cosTheta + y * sinTheta);
            return p;
        }

        /// <summary>
        /// Tells on which side of the line through pa and pb a probe point falls. The probe sits 10
        /// units from pa, turned a quarter turn clockwise from pa→pb. A vertical segment returns
        /// true when it points up. Example: pa = (0,0), pb = (1,0) puts the probe at (0,-10) and
        /// returns false; pa = (1,0), pb = (0,0) puts it at (1,10) and returns true.
        /// </summary>
        public bool signoC(Vector2 pa, Vector2 pb)
        {
            double limit = 0.05;
            double cosig = Vector2.Angle(pb - pa) - Math.PI / 2;
            double angle = cosig * 180 / Math.PI;
            double siny = Math.Sin(cosig) * 1;
            double cosx = Math.Cos(cosig) * 1;
            double xo = 0, xoanterior = pa.X, y1a = pa.Y, x1 = pb.X, y1 = pb.Y;
            double mt = 0, b = 0;
            bool signo = true;
            if (x1 == xoanterior)
            {
                if (y1 > y1a)
                    signo = true;
                else
                    signo = false;
            }
            else
            {
                // b is the Y intercept of the line through pa and pb. The slope comes from pb when
                // pa.X is zero, which avoids dividing by it.
                b = (y1a * x1 - y1 * xoanterior) / (x1 - xoanterior);
                if (xoanterior == 0)
                    mt = (y1 - b) / x1;
                else
                    mt = (y1a - y1) / (xoanterior - x1);
                // Signed distance, shifted by limit, of the probe from the line y = mt·x + b. It
                // is negative when the probe lies above the line.
                double dencorrecta1 = ((mt * (xoanterior + cosx * 10) - ((siny * 10) + y1a) + b + limit) / Math.Sqrt(1 + mt * mt));
                double dencorrecta2 = ((mt * (xoanterior + cosx * 10) - ((siny * 10) + y1a) + b - limit) / Math.Sqrt(1 + mt * mt));
                if (dencorrecta1 < 0)
                    signo = true;
                else
                    signo = false;
            }
            return signo;
        }

        /// <summary>
        /// Returns the text between the first inicio and the next fin after it. When fin is absent,
        /// Substring throws and the rest of the line after inicio is returned instead. Example:
        /// "ANGLE 30 X" with "ANGLE " and " " gives "30".
        /// </summary>
        public string buscar(string line, string inicio, string fin)
        {
            int start, stop;
            start = line.IndexOf(inicio, 0) + inicio.Length;
            string bus = "";
            try
            {
                stop = line.IndexOf(fin, start);
                bus = line.Substring(start, stop - start);
            }
            catch
            {
                // Fallback to the open-ended overload.
                bus = buscar(line, inicio);
            }
            return bus;
        }

        /// <summary>
        /// Like the version above, but the search for inicio starts at the given index. The
        /// fallback still searches from the start of the line. Example: with start 60, a " D "
        /// token earlier in the line is ignored.
        /// </summary>
        public string buscar(string line, int start, string inicio, string fin)
        {
            int stop;
            start = line.IndexOf(inicio, start) + inicio.Length;
            string bus = "";
            try
            {
                stop = line.IndexOf(fin, start);
                bus = line.Substring(start, stop - start);
            }
            catch
            {
                bus = buscar(line, inicio);
            }

            return bus;
        }

        /// <summary>
        /// Returns everything after the first inicio, used for values that end a line, such as ROT
        /// and EDGEBARCOVER.
        /// </summary>
        public string buscar(string line, string inicio)
        {
            int start;
            start = line.IndexOf(inicio, 0) + inicio.Length;
            string bus = line.Substring(start);
            return bus;
        }

        /// <summary>
        /// Scales a value read from the text export by factor_long raised to potencia, the value's
        /// dimension. Every call here passes 1. Example: 400 in millimetres with factor 0.001
        /// becomes 0.4.
        /// </summary>
        public double Cambiar_unidades(double lenght, int potencia)
        {
            lenght *= Math.Pow(factor_long, potencia);
            return lenght;
        }

        /// <summary>
        /// Parses the section-designer part of the model's text export into data.sectionDesigner
        /// and runs on the pool thread started by datosetabs. Each line starts with a quoted
        /// section name. A new name closes the previous section, whose pending shapes are flushed
        /// into it and which is cloned into SDcolumn or SDpier. Within a section, SHAPE lines
        /// create polygons or bar layouts, and later lines add ties, edge bars and corner bars to
        /// whichever shape is pending. Lengths go through Cambiar_unidades, and bar sizes are
        /// looked up through the API.
        /// </summary>
        public void muros_section_designer(string[] archivoetabs, int decimales)
        {
            SectionDesignerfigures section = new SectionDesignerfigures();
            bool foto = false;
            List<string> columns = new List<string>();
            List<string> ids = new List<string>();
            SDPoly polyss = null;
            SDRectRebar rectrebarr = null;
            SDCircularRebar circrebarr = null;
            SDLineRebar lineRebarr = null;
            SDRebar rebarr = null;
            List<bool> esPropocional = new List<bool>();
            // The parse flags and pending shape references carry state from line to line; only one
            // shape of each kind is pending at a time.
            foreach (string linea in archivoetabs)
            {
                // The slab properties section follows, so parsing stops there.
                if (linea.Contains("$ SLAB PROPERTIES"))
                    break;
                // Lines are parsed only after the section-designer header has been seen. foto is
                // set at the bottom of the loop body, so the header line itself is skipped.
                if (foto && linea != "")
                {
                    // The name is the first quoted text, with doubled quotes unescaped to single
                    // ones.
                    string namee = buscar(linea, "\"", "\"");
                    namee = namee.Replace("\"\"", "\"");
                    // The first line with a new name opens a section; later lines with the same
                    // name describe its shapes.
                    if (!columns.Contains(namee))
                    {
                        double angle = 0;
                        if (linea.Contains("ANGLE "))
                            angle = double.Parse(buscar(linea, "ANGLE ", " "), CultureInfo.InvariantCulture);
                        // Pending shapes of the previous shape ID are flushed into the section
                        // being closed.
                        if (polyss != null)
                            section.polys.Add(polyss);
                        if (rectrebarr != null)
                            section.rectRebars.Add(rectrebarr);
                        if (circrebarr != null)
                            section.circrebars.Add(circrebarr);
                        if (lineRebarr != null)
                            section.lineRebars.Add(lineRebarr);
                        if (rebarr != null)
                            section.rebars.Add(rebarr);
                        ids.Clear();
                        // The section being closed is stored only when its name is the latest one
                        // registered as a frame or a pier. This keeps SDcolumn aligned with
                        // nameSDcolumn and SDpier with nameSDpier, which datosetabs relies on.
                        if (columns.Count > 0)
                        {
                            if (data.sectionDesigner.nameSDcolumn.Count > 0 && columns.Last() == data.sectionDesigner.nameSDcolumn.Last())
                                data.sectionDesigner.SDcolumn.Add(section.Clone() as SectionDesignerfigures);
                            if (data.sectionDesigner.nameSDpier.Count > 0 && columns.Last() == data.sectionDesigner.nameSDpier.Last())
                                data.sectionDesigner.SDpier.Add(section.Clone() as SectionDesignerfigures);
                        }
                        polyss = null;
                        rectrebarr = null;
                        circrebarr = null;
                        lineRebarr = null;
                        rebarr = null;
                        section = new SectionDesignerfigures();
                        columns.Add(namee);
                        // Frame sections also record their ANGLE, defaulting to 0 when absent;
                        // pier sections record only the name.
                        if (linea.Contains("TYPE \"FRAME\""))
                        {
                            data.sectionDesigner.nameSDcolumn.Add(namee);
                            data.sectionDesigner.angleSDcolumn.Add(angle);
                        }
                        if (linea.Contains("TYPE \"PIER\""))
                        {
                            data.sectionDesigner.nameSDpier.Add(namee);
                        }
                    }
                    else
                    {
                        // Lines without SHAPE are ignored inside a section.
                        if (linea.Contains("SHAPE"))
                        {
                            // A new shape ID flushes any pending shapes. Repeated lines of one ID
                            // keep adding to the same pending shape.
                            string id = buscar(linea, "SHAPE ", " ");
                            if (!ids.Contains(id))
                            {
                                if (polyss != null)
                                    section.polys.Add(polyss);
                                if (rectrebarr != null)
                                    section.rectRebars.Add(rectrebarr);
                                if (circrebarr != null)
                                    section.circrebars.Add(circrebarr);
                                if (lineRebarr != null)
                                    section.lineRebars.Add(lineRebarr);
                                if (rebarr != null)
                                    section.rebars.Add(rebarr);
                                ids.Add(id);
                                polyss = null;
                                rectrebarr = null;
                                circrebarr = null;
                                lineRebarr = null;
                                rebarr = null;
                            }
                            // A polygon starts empty; its vertices, ties, edges and corners come
                            // from later lines.
                            if (linea.Contains("SHAPETYPE \"POLYGON\""))
                            {
                                polyss = new SDPoly();
                            }
                            // Rectangular bar layout: depth, width, centre and optional rotation.
                            // Lengths are converted by factor_long, and the rotation stays in
                            // degrees.
                            if (linea.Contains("SHAPETYPE \"RECT REBAR\""))
                            {
                                rectrebarr = new SDRectRebar();
                                // The depth token is searched from character 60 onward.
                                string num = buscar(linea, 60, " D ", " ");
                                rectrebarr.height = Cambiar_unidades(double.Parse(num, CultureInfo.InvariantCulture), 1);
                                num = buscar(linea, "B ", " ");
                                rectrebarr.widht = Cambiar_unidades(double.Parse(num, CultureInfo.InvariantCulture), 1);
                                string posx = buscar(linea, " XC ", " ");
                                string posy = buscar(linea, " YC ", " ");
                                rectrebarr.posicion = new Vector2(Cambiar_unidades(double.Parse(posx, CultureInfo.InvariantCulture), 1), Cambiar_unidades(double.Parse(posy, CultureInfo.InvariantCulture), 1));
                                // ROT ends its line, so the open-ended search reads it.
                                if (linea.Contains("ROT "))
                                {
                                    num = buscar(linea, "ROT ");
                                    rectrebarr.rotacion = double.Parse(num, CultureInfo.InvariantCulture);
                                }
                            }
                            // Circular bar layout: diameter and centre, converted like the
                            // rectangle, plus an optional rotation.
                            if (linea.Contains("SHAPETYPE \"CIRCULAR REBAR\""))
                            {
                                circrebarr = new SDCircularRebar();
                                string diametro = buscar(linea, 60, " D ", " ");
                                circrebarr.diametro = Cambiar_unidades(double.Parse(diametro, CultureInfo.InvariantCulture), 1);
                                string posx = buscar(linea, " XC ", " ");
                                string posy = buscar(linea, " YC ", " ");
                                circrebarr.posicion = new Vector2(Cambiar_unidades(double.Parse(posx, CultureInfo.InvariantCulture), 1), Cambiar_unidades(double.Parse(posy, CultureInfo.InvariantCulture), 1));
                                if (linea.Contains("ROT "))
                                {
                                    diametro = buscar(linea, "ROT ");
                                    circrebarr.rotacion = double.Parse(diametro, CultureInfo.InvariantCulture);
                                }
                            }
                            // A straight line of bars: its size, area and diameter, both end
                            // points and the spacing give a bar count.
                            if (linea.Contains("SHAPETYPE \"LINE REBAR\""))
                            {
                                lineRebarr = new SDLineRebar();
                                string barsize = buscar(linea, "BARSIZE \"", "\" ");
                                lineRebarr = new SDLineRebar();
                                barsize = barsize.Replace("\"\"", "\"");
                                lineRebarr.barsize = barsize;
                                double area = 0, diam = 0;
                                // Area and diameter are looked up by size name in present units.
                                ret = mySapModel.PropRebar.GetRebarProps(lineRebarr.barsize, ref area, ref diam);
                                lineRebarr.bardiam = diam;
                                lineRebarr.bararea = area;
                                string posx = buscar(linea, " X1 ", " ");
                                string posy = buscar(linea, " Y1 ", " ");
                                lineRebarr.p1 = new Vector2(Cambiar_unidades(double.Parse(posx, CultureInfo.InvariantCulture), 1), Cambiar_unidades(double.Parse(posy, CultureInfo.InvariantCulture), 1));
                                posx = buscar(linea, " X2 ", " ");
                                posy = buscar(linea, " Y2 ");
                                lineRebarr.p2 = new Vector2(Cambiar_unidades(double.Parse(posx, CultureInfo.InvariantCulture), 1), Cambiar_unidades(double.Parse(posy, CultureInfo.InvariantCulture), 1));
                                barsize = buscar(linea, "SPACING ", " ");
                                // Count = length / spacing. When the fraction left over is under
                                // 0.1 the floor is lowered by one; otherwise the floor is kept.
                                // End bars then add 2. Example: 1.0 / 0.2 = 5.0 gives 4, and 6
                                // with end bars; 1.05 / 0.2 = 5.25 gives 5.
                                double num = Vector2.Distance(lineRebarr.p1, lineRebarr.p2) / Cambiar_unidades(double.Parse(barsize, CultureInfo.InvariantCulture), 1);
                                if (Math.Floor(num) + 0.1 > num)
                                    num = Math.Floor(num) - 1;
                                else
                                    num = Math.Floor(num);
                                // Only the quoted value "YES" adds the two end bars and sets
                                // endbar.
                                barsize = buscar(linea, "ENDBAR ", " ");
                                if (barsize == "\"YES\"")
                                {
                                    num += 2;
                                    lineRebarr.endbar = true;
                                }
                                lineRebarr.barnumber = (int)num;
                            }
                            // A single bar: its size, area, diameter and centre.
                            if (linea.Contains("SHAPETYPE \"REBAR\""))
                            {
                                rebarr = new SDRebar();
                                string tiebarsize = buscar(linea, "BARSIZE \"", "\" ");
                                tiebarsize = tiebarsize.Replace("\"\"", "\"");
                                rebarr.barsize = tiebarsize;
                                double tiearea = 0, tiediam = 0;
                                ret = mySapModel.PropRebar.GetRebarProps(rebarr.barsize, ref tiearea, ref tiediam);
                                rebarr.bardiam = tiediam;
                                rebarr.bararea = tiearea;
                                string posx = buscar(linea, " XC ", " ");
                                string posy = buscar(linea, " YC ");
                                rebarr.posicion = new Vector2(Cambiar_unidades(double.Parse(posx, CultureInfo.InvariantCulture), 1), Cambiar_unidades(double.Parse(posy, CultureInfo.InvariantCulture), 1));
                            }
                            // Tie size goes to whichever kind of shape is pending, with its area
                            // and diameter looked up by name.
                            if (linea.Contains("TIEBARSIZE "))
                            {
                                string tiebarsize = "";
                                if (polyss != null)
                                {
                                    tiebarsize = buscar(linea, "TIEBARSIZE \"", "\" ");
                                    tiebarsize = tiebarsize.Replace("\"\"", "\"");
                                    polyss.tiebarsize = tiebarsize;
                                    double tiearea = 0, tiediam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(polyss.tiebarsize, ref tiearea, ref tiediam);
                                    polyss.tiediam = tiediam;
                                    polyss.tiearea = tiearea;
                                }
                                if (rectrebarr != null)
                                {
                                    tiebarsize = buscar(linea, "TIEBARSIZE \"", "\" ");
                                    tiebarsize = tiebarsize.Replace("\"\"", "\"");
                                    rectrebarr.tiebarsize = tiebarsize;
                                    double tiearea = 0, tiediam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(rectrebarr.tiebarsize, ref tiearea, ref tiediam);
                                    rectrebarr.tiediam = tiediam;
                                    rectrebarr.tiearea = tiearea;
                                }
                                if (circrebarr != null)
                                {
                                    tiebarsize = buscar(linea, "TIEBARSIZE \"", "\" ");
                                    tiebarsize = tiebarsize.Replace("\"\"", "\"");
                                    circrebarr.tiebarsize = tiebarsize;
                                    double tiearea = 0, tiediam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(circrebarr.tiebarsize, ref tiearea, ref tiediam);
                                    circrebarr.tiediam = tiediam;
                                    circrebarr.tiearea = tiearea;
                                    // A circular layout's diameter is enlarged by one tie
                                    // diameter.
                                    circrebarr.diametro += circrebarr.tiediam;
                                }
                            }
                            // Each EDGE line adds one edge's bar size, area and diameter to the
                            // pending polygon or rectangle. For a circular layout it sets the bar
                            // size and count.
                            if (linea.Contains("EDGE "))
                            {
                                string barsize = "";
                                if (polyss != null)
                                {
                                    barsize = buscar(linea, "EDGEBARSIZE \"", "\" ");
                                    barsize = barsize.Replace("\"\"", "\"");
                                    polyss.edgebarsize.Add(barsize);
                                    double area = 0, diam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(polyss.edgebarsize.Last(), ref area, ref diam);
                                    polyss.edgebardiam.Add(diam);
                                    polyss.edgebararea.Add(area);
                                    // With a spacing given, the converted spacing is stored in
                                    // edgebarnumber for now and esPropocional marks it. It becomes
                                    // a bar count once all corner positions are known.
                                    if (linea.Contains("EDGEBARSPACING "))
                                    {
                                        esPropocional.Add(true);
                                        barsize = buscar(linea, "EDGEBARSPACING ", " ");
                                        polyss.edgebarnumber.Add(Cambiar_unidades(double.Parse(barsize, CultureInfo.InvariantCulture), 1));
                                    }
                                    else
                                    {
                                        esPropocional.Add(false);
                                        // A fixed bar count is stored as is, with esPropocional
                                        // false for this edge.
                                        barsize = buscar(linea, "EDGEBARNUMBER ", " ");
                                        polyss.edgebarnumber.Add(int.Parse(barsize));
                                    }
                                    // Polygons also keep each edge's cover, which sets how far
                                    // their corner bars sit inside the outline.
                                    barsize = buscar(linea, "EDGEBARCOVER ");
                                    polyss.edgebarcover.Add(Cambiar_unidades(double.Parse(barsize, CultureInfo.InvariantCulture), 1));
                                }
                                if (rectrebarr != null)
                                {
                                    barsize = buscar(linea, "EDGEBARSIZE \"", "\" ");
                                    barsize = barsize.Replace("\"\"", "\"");
                                    rectrebarr.edgebarsize.Add(barsize);
                                    double area = 0, diam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(rectrebarr.edgebarsize.Last(), ref area, ref diam);
                                    rectrebarr.edgebardiam.Add(diam);
                                    rectrebarr.edgebararea.Add(area);
                                    if (linea.Contains("EDGEBARSPACING "))
                                    {
                                        esPropocional.Add(true);
                                        barsize = buscar(linea, "EDGEBARSPACING ", " ");
                                        rectrebarr.edgebarnumber.Add(Cambiar_unidades(double.Parse(barsize, CultureInfo.InvariantCulture), 1));
                                    }
                                    else
                                    {
                                        esPropocional.Add(false);
                                        barsize = buscar(linea, "EDGEBARNUMBER ");
                                        rectrebarr.edgebarnumber.Add(int.Parse(barsize));
                                    }
                                }
                                // Circular layouts take one size and an NBARS count.
                                if (circrebarr != null)
                                {
                                    barsize = buscar(linea, "EDGEBARSIZE \"", "\" ");
                                    barsize = barsize.Replace("\"\"", "\"");
                                    circrebarr.barsize = barsize;
                                    double area = 0, diam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(circrebarr.barsize, ref area, ref diam);
                                    circrebarr.bardiam = diam;
                                    circrebarr.bararea = area;
                                    barsize = buscar(linea, "NBARS ", " ");
                                    circrebarr.numberbar = int.Parse(barsize);
                                }
                            }
                            // Each CORNER line adds one corner bar size; for a rectangle it also
                            // places that bar.
                            if (linea.Contains(" CORNER "))
                            {
                                string barsize = "";
                                if (polyss != null)
                                {
                                    barsize = buscar(linea, "CORNERBARSIZE \"", "\" ");
                                    barsize = barsize.Replace("\"\"", "\"");
                                    polyss.cornerbarsize.Add(barsize);
                                    double area = 0, diam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(polyss.cornerbarsize.Last(), ref area, ref diam);
                                    polyss.cornerbardiam.Add(diam);
                                    polyss.cornerbararea.Add(area);
                                }
                                if (rectrebarr != null)
                                {
                                    barsize = buscar(linea, "CORNERBARSIZE \"", "\" ");
                                    barsize = barsize.Replace("\"\"", "\"");
                                    rectrebarr.cornerbarsize.Add(barsize);
                                    double area = 0, diam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(rectrebarr.cornerbarsize.Last(), ref area, ref diam);
                                    rectrebarr.cornerbardiam.Add(diam);
                                    rectrebarr.cornerbararea.Add(area);
                                    Vector2 punto = new Vector2();
                                    // Corner bars sit half a bar diameter inside each face, at
                                    // offsets ±wp and ±hp from the centre. Example: width 0.4,
                                    // height 0.6 and a 0.02 bar give wp = 0.19 and hp = 0.29.
                                    double wp = (rectrebarr.widht - rectrebarr.cornerbardiam.Last()) / 2, hp = (rectrebarr.height - rectrebarr.cornerbardiam.Last()) / 2;

                                    // The corners are placed in order: top-left, top-right,
                                    // bottom-right, bottom-left. Each offset is rotated by the
                                    // layout rotation and added to the centre.
                                    switch (rectrebarr.cornerbarpos.Count)
                                    {
                                        case 0:
                                            punto = Rotar_vector(new Vector2(-wp, hp), rectrebarr.rotacion);
                                            rectrebarr.cornerbarpos.Add(rectrebarr.posicion + punto);
                                            break;
                                        case 1:
                                            punto = Rotar_vector(new Vector2(wp, hp), rectrebarr.rotacion);
                                            rectrebarr.cornerbarpos.Add(rectrebarr.posicion + punto);
                                            break;
                                        case 2:
                                            punto = Rotar_vector(new Vector2(wp, -hp), rectrebarr.rotacion);
                                            rectrebarr.cornerbarpos.Add(rectrebarr.posicion + punto);
                                            break;
                                        case 3:
                                            punto = Rotar_vector(new Vector2(-wp, -hp), rectrebarr.rotacion);
                                            rectrebarr.cornerbarpos.Add(rectrebarr.posicion + punto);
                                            // After the fourth corner, spacing-based edges become
                                            // bar counts. Even edges use the full width, and odd
                                            // edges use the height minus half of this corner's
                                            // diameter and half of the next one's, then the same
                                            // floor rule applies. Example: height 0.6 with 0.02
                                            // bars is 0.58, and 0.58 / 0.1 = 5.8 gives 5.
                                            for (int i = 0; i < rectrebarr.cornerbarpos.Count; i++)
                                            {
                                                double divisiones = 0;
                                                if (esPropocional[i])
                                                {
                                                    if (i == rectrebarr.cornerbardiam.Count - 1)
                                                        divisiones = ((i % 2 == 0) ? rectrebarr.widht : rectrebarr.height - rectrebarr.cornerbardiam[i] / 2 - rectrebarr.cornerbardiam[0] / 2) / rectrebarr.edgebarnumber[i];
                                                    else
                                                        divisiones = ((i % 2 == 0) ? rectrebarr.widht : rectrebarr.height - rectrebarr.cornerbardiam[i] / 2 - rectrebarr.cornerbardiam[i + 1] / 2) / rectrebarr.edgebarnumber[i];
                                                    if (Math.Floor(divisiones) + 0.1 > divisiones)
                                                        divisiones = Math.Floor(divisiones) - 1;
                                                    else
                                                        divisiones = Math.Floor(divisiones);
                                                    rectrebarr.edgebarnumber[i] = (int)divisiones;
                                                }
                                            }
                                            esPropocional.Clear();
                                            break;
                                    }
                                }
                            }
                            // Each POLYCORNER line appends one outline vertex, converted by
                            // factor_long.
                            if (linea.Contains("POLYCORNER") && polyss != null)
                            {
                                string posx = buscar(linea, " X ", " ");
                                string posy = buscar(linea, " Y ");
                                Vector2 punto = new Vector2(Cambiar_unidades(double.Parse(posx, CultureInfo.InvariantCulture), 1), Cambiar_unidades(double.Parse(posy, CultureInfo.InvariantCulture), 1));
                                polyss.contorno.Add(punto);
                            }
                            // Runs once per polygon, when every vertex has its corner bar size and
                            // no positions exist yet. Each edge is offset inward by its cover plus
                            // half the corner bar diameter, and consecutive offset edges are
                            // intersected to place the corner bars.
                            if (polyss != null && polyss.contorno.Count > 0 && polyss.cornerbarpos.Count == 0 && polyss.contorno.Count == polyss.cornerbarsize.Count)
                            {
                                // Vertices are moved relative to their centroid before the line
                                // algebra and moved back when stored.
                                Vector2 centralpoint = Vector2.Zero;
                                List<Vector2> lowpoints = new List<Vector2>();
                                List<double> Distancias = new List<double>();
                                double distanciaantigua = 0;
                                bool horaria = true;
                                double dist_tt = 0, dist_h = 0;
                                foreach (Vector2 vector2 in polyss.contorno)
                                {
                                    centralpoint += vector2;
                                }
                                centralpoint = centralpoint / polyss.contorno.Count;
                                // At each vertex, the angle between the two edges is summed in
                                // both turning senses. The larger sum decides horaria, which fixes
                                // the sign of every offset.
                                for (int i = 0; i < polyss.contorno.Count; i++)
                                {
                                    double dist1, dist2;
                                    if (i == 0)
                                    {
                                        dist1 = Vector2.Angle(polyss.contorno.Last() - polyss.contorno[i]);
                                        dist2 = Vector2.Angle(polyss.contorno[i + 1] - polyss.contorno[i]);
                                        dist_h += ((dist1 - dist2 > 0 ? 0 : (2 * Math.PI)) + dist1 - dist2);
                                        dist_tt += ((dist2 - dist1 > 0 ? 0 : (2 * Math.PI)) + dist2 - dist1);
                                    }
                                    else
                                        if (i == polyss.contorno.Count - 1)
                                    {
                                        dist1 = Vector2.Angle(polyss.contorno[i - 1] - polyss.contorno[i]);
                                        dist2 = Vector2.Angle(polyss.contorno[0] - polyss.contorno[i]);
                                        dist_h += ((dist1 - dist2 > 0 ? 0 : (2 * Math.PI)) + dist1 - dist2);
                                        dist_tt += ((dist2 - dist1 > 0 ? 0 : (2 * Math.PI)) + dist2 - dist1);
                                    }
                                    else
                                    {
                                        dist1 = Vector2.Angle(polyss.contorno[i - 1] - polyss.contorno[i]);
                                        dist2 = Vector2.Angle(polyss.contorno[i + 1] - polyss.contorno[i]);
                                        dist_h += ((dist1 - dist2 > 0 ? 0 : (2 * Math.PI)) + dist1 - dist2);
                                        dist_tt += ((dist2 - dist1 > 0 ? 0 : (2 * Math.PI)) + dist2 - dist1);
                                    }
                                    lowpoints.Add(polyss.contorno[i] - centralpoint);
                                }
                                if (dist_h > dist_tt) horaria = true; else horaria = false;
                                double b2, b, m, a, p;
                                bool signo2, signo;
                                double covm;
                                // The first line used is the closing edge from the last vertex to
                                // the first; the loop below intersects it with the first edge.
                                double xo = lowpoints.Last().X;
                                double y = lowpoints.Last().Y;
                                double x1 = lowpoints[0].X;
                                double y1 = lowpoints[0].Y;
                                signo = signoC(lowpoints.Last(), lowpoints[0]);
                                signo2 = true;
                                // Offset distance: cover plus half the corner diameter, signed by
                                // horaria.
                                b2 = ((polyss.edgebarcover.Last() + polyss.cornerbardiam.Last() / 2) * (horaria ? 1 : -1));
                                // A vertical edge is stored as x = const in a. m = 1/0 becomes
                                // infinity, which the loop tests with IsInfinity.
                                if (x1 == xo)
                                {
                                    a = xo;
                                    if (signo)
                                        a += b2;
                                    else
                                        a += -b2;
                                    p = a;
                                    m = 1 / (x1 - xo);
                                }
                                else
                                {
                                    // Otherwise a is the intercept and m the rounded slope. The
                                    // offset is scaled by √(m² + 1) to move the line that
                                    // perpendicular distance. Example: cover 0.04 and a 0.02 bar
                                    // give 0.05, which becomes 0.0707 on the intercept for m = 1.
                                    a = y * x1 - y1 * xo;
                                    covm = (x1 - xo);
                                    a = a / covm;
                                    if (xo == 0)
                                        m = (y1 - a) / x1;
                                    else
                                        m = (y - a) / xo;
                                    m = Math.Round(m, decimales);
                                    b2 = (polyss.edgebarcover.Last() + polyss.cornerbardiam.Last() / 2) * (horaria ? 1 : -1) * Math.Sqrt((m * m + 1));
                                    if (signo)
                                        a += b2;
                                    else
                                        a += -b2;
                                    if (m == 0)
                                    {
                                        y = a;
                                    }
                                }
                                // Repeats the first vertex so the loop also handles the closing
                                // edge.
                                lowpoints.Add(lowpoints[0]);
                                // Each pass offsets edge i into b and covm, intersects it with the
                                // previous offset line in a and m, and stores the corner as (p,
                                // y).
                                for (int i = 0; i < lowpoints.Count - 1; i++)
                                {
                                    xo = lowpoints[i].X;
                                    y = lowpoints[i].Y;
                                    x1 = lowpoints[i + 1].X;
                                    y1 = lowpoints[i + 1].Y;
                                    signo2 = signoC(lowpoints[i], lowpoints[i + 1]);
                                    b2 = (polyss.edgebarcover[i] + polyss.cornerbardiam[i] / 2) * (horaria ? 1 : -1);
                                    // Vertical current edge: x is fixed at the offset b, and y is
                                    // read from the previous line.
                                    if (x1 == xo)
                                    {
                                        b = xo;
                                        if (signo2) b += b2; else b += -b2;
                                        p = b;
                                        if (!double.IsInfinity(m))
                                        {
                                            // The previous line is first shifted by half the
                                            // difference between this corner's diameter and the
                                            // previous one, so bars of different size align on the
                                            // same edge.
                                            b2 = (polyss.cornerbardiam[i] - ((i > 0) ? polyss.cornerbardiam[i - 1] : polyss.cornerbardiam.Last())) / 2 * (horaria ? 1 : -1) * Math.Sqrt((m * m + 1));
                                            if (signo)
                                                a += b2;
                                            else
                                                a += -b2;
                                            y = (p * m + a);
                                        }
                                        else
                                            y = lowpoints[i].Y;
                                        covm = 1 / (x1 - xo);
                                    }
                                    else
                                    {
                                        // Sloped or level current edge: intercept and slope as for
                                        // the first line, with the same √(covm² + 1) scaling.
                                        b = (y * x1 - y1 * xo);
                                        b = b / (x1 - xo);
                                        if (xo == 0)
                                            covm = (y1 - b) / x1;
                                        else
                                            covm = (y - b) / xo;
                                        covm = Math.Round(covm, decimales);
                                        b2 = (polyss.edgebarcover[i] + polyss.cornerbardiam[i] / 2) * (horaria ? 1 : -1) * Math.Sqrt((covm * covm + 1));
                                        if (signo2)
                                            b += b2;
                                        else
                                            b += -b2;
                                        // Level current edge: y is fixed, and x comes from the
                                        // previous line, or from its fixed x when that line is
                                        // vertical.
                                        if (covm == 0)
                                        {
                                            y = b;
                                            if (!double.IsInfinity(m))
                                            {
                                                b2 = (polyss.cornerbardiam[i] - ((i > 0) ? polyss.cornerbardiam[i - 1] : polyss.cornerbardiam[polyss.cornerbardiam.Count - 1])) / 2 * (horaria ? 1 : -1) * Math.Sqrt((m * m + 1));
                                                if (signo)
                                                    a += b2;
                                                else
                                                    a += -b2;
                                                if (m == 0)
                                                    p = xo;
                                                else
                                                    p = (y - a) / m;
                                            }
                                            else
                                            {
                                                if (i > 0)
                                                    b2 = (polyss.cornerbardiam[i] - polyss.cornerbardiam[i - 1]) / 2 * (horaria ? 1 : -1);
                                                else
                                                    b2 = (polyss.cornerbardiam[i] - polyss.cornerbardiam[polyss.cornerbardiam.Count - 1]) / 2 * (horaria ? 1 : -1);
                                                if (signo)
                                                    a += b2;
                                                else
                                                    a += -b2;
                                                p = a;
                                            }
                                        }
                                        else
                                        {
                                            if (!double.IsInfinity(m))
                                            {
                                                b2 = (polyss.cornerbardiam[i] - ((i > 0) ? polyss.cornerbardiam[i - 1] : polyss.cornerbardiam[polyss.cornerbardiam.Count - 1])) / 2 * (horaria ? 1 : -1) * Math.Sqrt((m * m + 1));
                                                if (signo)
                                                    a += b2;
                                                else
                                                    a += -b2;
                                                // General case: the two lines meet where m·p + a =
                                                // covm·p + b.
                                                p = (b - a) / (m - covm);
                                                y = m * p + a;
                                            }
                                            else
                                            {
                                                if (i > 0)
                                                    b2 = (polyss.cornerbardiam[i] - polyss.cornerbardiam[i - 1]) / 2 * (horaria ? 1 : -1);
                                                else
                                                    b2 = (polyss.cornerbardiam[i] - polyss.cornerbardiam[polyss.cornerbardiam.Count - 1]) / 2 * (horaria ? 1 : -1);
                                                if (signo)
                                                    a += b2;
                                                else
                                                    a += -b2;
                                                p = a;
                                                y = covm * p + b;
                                            }
                                        }
                                    }
                                    // The current edge becomes the previous line for the next
                                    // corner.
                                    m = covm;
                                    a = b;
                                    signo = signo2;
                                    // Corner positions are shifted back from centroid-relative to
                                    // section coordinates.
                                    polyss.cornerbarpos.Add(new Vector2(p, y) + centralpoint);
                                    // Once both ends of edge i−1 are known, a spacing-based edge
                                    // becomes a bar count by the same floor rule as the line
                                    // rebars.
                                    if (i>0&&esPropocional[i-1])
                                    {
                                        distanciaantigua = Vector2.Distance(polyss.cornerbarpos[i - 1], polyss.cornerbarpos[i]);
                                        distanciaantigua /= polyss.edgebarnumber[i-1];
                                        if (Math.Floor(distanciaantigua) + 0.1 > distanciaantigua)
                                            distanciaantigua = Math.Floor(distanciaantigua) - 1;
                                        else
                                            distanciaantigua = Math.Floor(distanciaantigua);
                                        polyss.edgebarnumber[i-1] = (int)distanciaantigua;
                                    }
                                }
                                // The closing edge, from the last corner to the first, is
                                // converted the same way.
                                if (esPropocional.Last())
                                {
                                    distanciaantigua = Vector2.Distance(polyss.cornerbarpos.Last(), polyss.cornerbarpos[0]) / polyss.edgebarnumber.Last();
                                    if (Math.Floor(distanciaantigua) + 0.1 > distanciaantigua)
                                        distanciaantigua = Math.Floor(distanciaantigua) - 1;
                                    else
                                        distanciaantigua = Math.Floor(distanciaantigua);
                                    polyss.edgebarnumber[polyss.edgebarnumber.Count-1] = (int)distanciaantigua;
                                }
                                esPropocional.Clear();
                            }
                        }
                    }
                }
                // Parsing starts on the line after this header.
                if (linea.Contains("$ SECTION DESIGNER SECTIONS"))
                    foto = true;
            }
            // After the last line, the section gathered for the final name is cloned into SDcolumn
            // or SDpier, following the same latest-name rule as above.
            if (data.sectionDesigner.nameSDcolumn.Count > 0 && columns.Last() == data.sectionDesigner.nameSDcolumn.Last())
                data.sectionDesigner.SDcolumn.Add(section.Clone() as SectionDesignerfigures);
            if (data.sectionDesigner.nameSDpier.Count > 0 && columns.Last() == data.sectionDesigner.nameSDpier.Last())
                data.sectionDesigner.SDpier.Add(section.Clone() as SectionDesignerfigures);
            if (polyss != null)
                section.polys.Add(polyss);
            if (rectrebarr != null)
                section.rectRebars.Add(rectrebarr);
            if (circrebarr != null)
                section.circrebars.Add(circrebarr);
            if (lineRebarr != null)
                section.lineRebars.Add(lineRebarr);
            if (rebarr != null)
                section.rebars.Add(rebarr);
        }

        /// <summary>
        /// Turns the pier summary arrays into per-story Pier_results, grouping rows by pier label.
        /// Rows of an existing pier add a leg, and a new label adds a pier with its design type,
        /// section, bars and shear. Counters walk the arrays that hold entries only for certain
        /// design types, and index failures on them set error_pier_leg.
        /// </summary>
        public void Results_wall_desing(Results_pier results_Pier)
        {
            int INDEXPIERLEG = 0, INDEXPIERLEGL = 0, INDEXPIERLEGR = 0, INDEXPIERLEG_SECIONDESIGNER = 0, INDEXPIERLEG_UNIFORM = 0, INDEXPIERLEG_SIMPLIFIED = 0;
            // The right-limit field now refers to the left-limit array, so right-side
            // boundary-zone tests compare against the left limits.
            results_Pier.StressLimitRight = results_Pier.StressLimitLeft;
            List<Pier_results> results = new List<Pier_results>(); ;
            bool error_pier_leg = false;
            // One Pier_results per story name, Base included, found later by the story index of
            // each row.
            foreach (string n in data.planosdata.storys)
            {
                Pier_results values = new Pier_results();
                results.Add(values);
            }
            // Rows are handled in their returned order; the type counters below depend on that
            // order.
            for (int i = 0; i < results_Pier.PierLabel.Count(); i++)
            {
                // Shear steel is scaled by 10 and rounded to three places before being stored and
                // compared.
                results_Pier.ShearAv[i] = Math.Round(results_Pier.ShearAv[i] * 10, 3);
                int index = data.planosdata.storys.IndexOf(results_Pier.Story[i]);
                // An existing pier on this story gains another leg, and its pier-level shear and
                // DC ratio keep the largest value seen.
                if (results[index].Pier_name.Contains(results_Pier.PierLabel[i]))
                {
                    int IndexPier = results[index].Pier_name.IndexOf(results_Pier.PierLabel[i]);
                    results[index].PierLeg[IndexPier].p1.Add(new Vector2(results_Pier.LegX1[i], results_Pier.LegY1[i]));
                    results[index].PierLeg[IndexPier].p2.Add(new Vector2(results_Pier.LegX2[i], results_Pier.LegY2[i]));
                    results[index].ShearAv[IndexPier] = Math.Max(results[index].ShearAv[IndexPier], results_Pier.ShearAv[i]);
                    results[index].PierLeg[IndexPier].ShearAv.Add(results_Pier.ShearAv[i]);
                    // Only Section Designer and Uniform rows read PierLeg and DCRatio, through
                    // INDEXPIERLEG, which counts those two types only. Example: row types
                    // Simplified, Uniform, Section Designer use leg entries none, 0 and 1.
                    if (results_Pier.DesignType[i] == "Section Designer" || results_Pier.DesignType[i] == "Uniform")
                    {
                        results[index].PierLeg[IndexPier].PierLeg.Add(results_Pier.PierLeg[INDEXPIERLEG]);
                        try
                        {
                            results[index].PierLeg[IndexPier].DCRatio.Add(results_Pier.DCRatio[INDEXPIERLEG]);
                            results[index].DCRatio[IndexPier] = Math.Max(results[index].DCRatio[IndexPier], results_Pier.DCRatio[INDEXPIERLEG]);
                        }
                        catch
                        {
                            error_pier_leg = true;
                        }
                    }
                    else
                    {
                        results[index].PierLeg[IndexPier].PierLeg.Add("No Leg");
                        results[index].PierLeg[IndexPier].DCRatio.Add(0);
                    }
                    // Messages are kept per leg, so each row's warnings stay with its own
                    // coordinates.
                    results[index].PierLeg[IndexPier].warning.Add(results_Pier.WarnMsg[i]);
                    results[index].PierLeg[IndexPier].errors.Add(results_Pier.ErrMsg[i]);
                    // b - zone
                    if (results_Pier.StressLimitLeft[i] != 0 && (0.75 * results_Pier.StressLimitLeft[i]) < results_Pier.StressCompLeft[i] && results_Pier.ErrMsg[i] == "No Message" && results_Pier.WarnMsg[i] == "No Message")
                    {
                        // The left boundary zone is taken from the next BZoneL entry only when the
                        // left stress exceeds 75% of a nonzero limit and the row has no messages.
                        // Example: limit 20 and stress 16 exceed 15, so an entry is consumed; a
                        // missing entry gives 0.
                        try
                        {
                            results[index].PierLeg[IndexPier].BZoneL.Add(results_Pier.BZoneL[INDEXPIERLEGL]);
                            INDEXPIERLEGL++;
                        }
                        catch
                        {
                            results[index].PierLeg[IndexPier].BZoneL.Add(0);
                        }
                    }
                    else
                        results[index].PierLeg[IndexPier].BZoneL.Add(0);
                    //b-zone right
                    if (results_Pier.StressLimitRight[i] != 0 && (0.75 * results_Pier.StressLimitRight[i]) < results_Pier.StressCompRight[i] && results_Pier.ErrMsg[i] == "No Message" && results_Pier.WarnMsg[i] == "No Message")
                    {
                        // Same test on the right side, consuming BZoneR in order.
                        try
                        {
                            results[index].PierLeg[IndexPier].BZoneR.Add(results_Pier.BZoneR[INDEXPIERLEGR]);
                            INDEXPIERLEGR++;
                        }
                        catch
                        {
                            results[index].PierLeg[IndexPier].BZoneR.Add(0);
                        }
                    }
                    else
                        results[index].PierLeg[IndexPier].BZoneR.Add(0);
                }
                else
                {
                    // A pier label new to this story gets its first leg and one entry in every
                    // pier-level list of that story.
                    Pier_legs_results thingie = new Pier_legs_results();
                    thingie.Pier_name = results_Pier.PierLabel[i];
                    thingie.ShearAv.Add(results_Pier.ShearAv[i]);
                    thingie.p1.Add(new Vector2(results_Pier.LegX1[i], results_Pier.LegY1[i]));
                    thingie.p2.Add(new Vector2(results_Pier.LegX2[i], results_Pier.LegY2[i]));
                    thingie.warning.Add(results_Pier.WarnMsg[i]);
                    thingie.errors.Add(results_Pier.ErrMsg[i]);
                    if (results_Pier.DesignType[i] == "Section Designer" || results_Pier.DesignType[i] == "Uniform")
                    {
                        thingie.PierLeg.Add(results_Pier.PierLeg[INDEXPIERLEG]);
                        try
                        {
                            thingie.DCRatio.Add(results_Pier.DCRatio[INDEXPIERLEG]);
                            // When this read fails, the pier-level DCRatio list gets no entry
                            // while Pier_name still does; error_pier_leg then triggers the message
                            // below.
                            results[index].DCRatio.Add(results_Pier.DCRatio[INDEXPIERLEG]);
                        }
                        catch
                        {
                            error_pier_leg = true;
                        }
                    }
                    else
                    {
                        thingie.PierLeg.Add("No leg");
                        thingie.DCRatio.Add(0);
                        results[index].DCRatio.Add(0);
                    }
                    results[index].Pier_name.Add(results_Pier.PierLabel[i]);
                    results[index].DesignType.Add(results_Pier.DesignType[i]);
                    results[index].ShearAv.Add(results_Pier.ShearAv[i]);
                    // Section names come from INDEXPIERLEG_SECIONDESIGNER, and bar data from
                    // INDEXPIERLEG_UNIFORM; Simplified rows get placeholders.
                    if (results_Pier.DesignType[i] == "Section Designer")
                    { results[index].PierSec.Add(results_Pier.PierSecType[INDEXPIERLEG_SECIONDESIGNER]); }
                    else
                    { results[index].PierSec.Add("No section designer"); }
                    if (results_Pier.DesignType[i] == "Uniform")
                    {
                        results[index].EdgeBar.Add(results_Pier.EdgeBar[INDEXPIERLEG_UNIFORM]); results[index].EndBar.Add(results_Pier.EndBar[INDEXPIERLEG_UNIFORM]);
                        results[index].BarSpacing.Add(results_Pier.BarSpacing[INDEXPIERLEG_UNIFORM]);
                    }
                    else
                    {
                        results[index].EdgeBar.Add("No rebar"); results[index].EndBar.Add("No rebar"); results[index].BarSpacing.Add(0);
                    }

                    // b - zone
                    if (results_Pier.StressLimitLeft[i] != 0 && (0.75 * results_Pier.StressLimitLeft[i]) < results_Pier.StressCompLeft[i] && results_Pier.ErrMsg[i] == "No Message" && results_Pier.WarnMsg[i] == "No Message")
                    {
                        try
                        {
                            thingie.BZoneL.Add(results_Pier.BZoneL[INDEXPIERLEGL]);
                            INDEXPIERLEGL++;
                        }
                        catch
                        {
                            thingie.BZoneL.Add(0);
                        }
                    }
                    else
                        thingie.BZoneL.Add(0);
                    //b-zone right
                    if (results_Pier.StressLimitRight[i] != 0 && (0.75 * results_Pier.StressLimitRight[i]) < results_Pier.StressCompRight[i] && results_Pier.ErrMsg[i] == "No Message" && results_Pier.WarnMsg[i] == "No Message")
                    {
                        try
                        {
                            thingie.BZoneR.Add(results_Pier.BZoneR[INDEXPIERLEGR]);
                            INDEXPIERLEGR++;
                        }
                        catch
                        {
                            thingie.BZoneR.Add(0);
                        }
                    }
                    else
                        thingie.BZoneR.Add(0);
                    results[index].PierLeg.Add(thingie);
                }
                // The counters advance for every row of their type, whether the pier was new or
                // existing.
                switch (results_Pier.DesignType[i])
                {
                    case "Section Designer":
                        INDEXPIERLEG_SECIONDESIGNER++;
                        INDEXPIERLEG++;
                        break;
                    case "Uniform":
                        INDEXPIERLEG_UNIFORM++;
                        INDEXPIERLEG++;
                        break;
                    case "Simplified":
                        INDEXPIERLEG_SIMPLIFIED++;
                        break;
                }
            }
            // Shown once if any leg or DC-ratio lookup failed.
            if (error_pier_leg)
                MessageBox.Show("Walls piers need to be on check.");
            data.planosdata.pier_Results = results;
        }

        /// <summary>
        /// Asks the API for the section's rebar kind. The incoming tipo is only a starting value,
        /// replaced by the API's output; 0 is passed through if the call leaves it unchanged.
        /// </summary>
        int typerebar(string seccion, int tipo, cSapModel mySapModel)
        {
            ret = mySapModel.PropFrame.GetTypeRebar(seccion, ref tipo);
            // 1 = columna
            // 2 = viga
            return tipo;
        }

        /// <summary>
        /// Sets mySapObject and mySapModel either by attaching to a running ETABS or by starting a
        /// new one and opening a picked model. Any failure shows a warning and returns. A handler
        /// then finds mySapModel null, unless it was set before a later step failed.
        /// </summary>
        void abrir(Boolean AttachToInstance)
        {
            if (AttachToInstance)
            {
                //attach to a running instance of ETABS
                try
                {
                    // The running instance is looked up in the COM running object table by its
                    // registered identifier.
                    mySapObject = (cOAPI)Marshal.GetActiveObject("ZENLELIX.ETABS.API.ETABSObject");
                }
                catch (Exception)
                {
                    MessageBox.Show("No running instance of the program found or failed to attach. Try opening a new instance of the program.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                //create API helper object
                try
                {
                    // The helper is created only for a new instance and is kept in myHelper.
                    myHelper = new Helper();
                    // Tries the x86 install path, then the other Program Files path, and then asks
                    // for the executable.
                    if (File.Exists(ProgramPath))
                    {
                        mySapObject = myHelper.CreateObject(ProgramPath);
                    }
                    else
                    {
                        ProgramPath = @"C:\Program Files\Computers and Structures\ETABS 17\ETABS.exe";
                        if (File.Exists(ProgramPath))
                        {
                            mySapObject = myHelper.CreateObject(ProgramPath);
                        }
                        else
                        {
                            directorioprogram.Filter = "ETABS (.exe)|*.exe";
                            directorioprogram.ShowDialog();
                            // A cancelled picker keeps the previous path, and CreateObject is
                            // tried with it; a failure is caught below.
                            if (directorioprogram.FileName != "")
                                ProgramPath = directorioprogram.FileName;
                            mySapObject = myHelper.CreateObject(ProgramPath);
                        }
                    }
                    // The new instance must be started before a model can be opened in it.
                    mySapObject.ApplicationStart();
                    // Repeats until a model is chosen or the user answers No; Yes and Cancel show
                    // the picker again. After No, FileName stays empty and OpenFile below receives
                    // an empty name.
                    bool seguir = true;
                    while (seguir)
                    {
                        directoriomodel.FileName = "";
                        directoriomodel.Filter = "ETABS (.edb)|*.edb|All Files (*.*)|*.*";
                        directoriomodel.ShowDialog();
                        if (directoriomodel.FileName != "")
                            seguir = false;
                        else
                            if (MessageBox.Show("Do you want to open a model?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.No)
                            seguir = false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("No program found or failed to open the new instance.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            try
            {
                //get a reference to cSapModel to access the API
                mySapModel = mySapObject.SapModel;
                // In attach mode nothing is opened; the model already loaded in the running
                // program is used.
                if (!AttachToInstance)
                    ret = mySapModel.File.OpenFile(directoriomodel.FileName);
                // ret is reset, so the code OpenFile returned is not the value cerrar reports.
                ret = 0;
                // The full path the API reports replaces the picked name. The click handlers test
                // its extension, and datosetabs builds its paths from it.
                directoriomodel.FileName = mySapModel.GetModelFilename(true);
            }
            catch
            {
                MessageBox.Show("Can't conect to the ETABS model", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Ends a session after a button action. It optionally exits ETABS without saving, always
        /// drops both references so the next click reconnects, and reports a failure when the last
        /// recorded return code is nonzero.
        /// </summary>
        void cerrar()
        {
            if (MessageBox.Show(this, "Do you want to close the model?", "ZENLELIX-Detailing ETABS", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                mySapObject.ApplicationExit(false);
            mySapModel = null;
            mySapObject = null;
            if (ret == 0)
            {
                //Application completed successfully
            }
            else
            {
                //User security issue or other function call issue
                MessageBox.Show("API script FAILED to complete.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the options dialog modally and shows it again as long as that dialog sets restore.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            bool restore = true;
            while (restore)
            {
                // The options dialog reuses this form's icon.
                Options option = new Options { Icon = this.Icon };
                option.ShowDialog();
                restore = option.restore;
            }
        }

        /// <summary>
        /// Shows the Options tooltip just above panel1.
        /// </summary>
        private void mouseover(object sender, EventArgs e)
        {
            tip.Show("Options", panel1, new Point(30, -15));
        }

        private void mouseleave(object sender, EventArgs e)
        {
            tip.Hide(panel1);
        }

        /// <summary>
        /// Disposes designer components when present, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the fixed-size window: three 310×65 image buttons stacked on the left, each
        /// wired to its click handler; a transparent 110×110 panel at the bottom right for options
        /// with hover and leave tooltip handlers; and an empty docked panel. Minimum and maximum
        /// sizes are both 600×483, so the window cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Open_ETABS));
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Properties.Resources.rect5544;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Location = new Point(26, 200);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(310, 65);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BackgroundImage = Properties.Resources.button_Link_Model_Etabs;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Location = new Point(26, 280);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(310, 65);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.BackgroundImage = Properties.Resources.g4601;
            this.pictureBox3.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox3.Cursor = Cursors.Hand;
            this.pictureBox3.Location = new Point(26, 360);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(310, 65);
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new EventHandler(this.pictureBox3_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = "";
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Cursor = Cursors.Hand;
            this.panel1.Location = new Point(464, 326);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(110, 110);
            this.panel1.TabIndex = 3;
            this.panel1.Click += new EventHandler(this.panel1_Click);
            this.panel1.MouseLeave += new EventHandler(this.mouseleave);
            this.panel1.MouseHover += new EventHandler(this.mouseover);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(584, 0);
            this.panel2.TabIndex = 4;
            // 
            // Open_ETABS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 0, 0);
            this.BackgroundImage = Properties.Resources.box_etabs;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(584, 444);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(600, 483);
            this.MinimumSize = new Size(600, 483);
            this.Name = "Open_ETABS";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "ZENLELIX-Detailing ETABS";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

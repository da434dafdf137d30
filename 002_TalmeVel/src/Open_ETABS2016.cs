/*
 * Reads a structural model through the ETABS 2016 API, turns it into one Data object for detailing
 * drawings, and writes that object as JSON. Each of the three picture buttons picks a path: open a
 * model in a new ETABS instance, attach to an instance that is already running, or load an .EDXF
 * file exported earlier. On the first two paths, abrir sets mySapObject and mySapModel, datosetabs
 * gathers rebar, grid, wall, frame, design and per-story plan data into data, and cerrar then
 * releases ETABS. datosetabs parses the model's text export on a worker task through
 * muros_section_designer, whose helpers buscar and Cambiar_unidades need factor_long to be set
 * first. The form closes once data is ready and leaves the result in the public data field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using ETABS2016;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using Newtonsoft.Json;
using System.Web;
using System.Web.Script.Serialization;
using System.Threading.Tasks;
using System.Globalization;

namespace TalmeVel
{
    public partial class Open_ETABS2016 : Form
    {
        /// <summary>
        /// The form's result. datosetabs fills it from the open model, and pictureBox3 fills it by
        /// deserializing a chosen .EDXF file. datosetabs sets it back to null when any column
        /// section's reinforcement could not be read, so a null value means no usable model was
        /// loaded. Both paths replace the whole object rather than merging into an earlier one.
        /// </summary>
        public Data data;
        /// <summary>
        /// Return code of the latest ETABS API call. Every call in this class overwrites it, and
        /// abrir resets it to 0 right after connecting. cerrar shows its failure message when the
        /// code is nonzero, so only the last call made before cerrar decides whether that message
        /// appears.
        /// </summary>
        public int ret = 0;
        /// <summary>
        /// COM handle to the ETABS application. abrir sets it either by attaching to a running
        /// instance or by creating a new one through myHelper. cerrar exits the application through
        /// it when the user agrees, and then drops the reference.
        /// </summary>
        public ETABS2016.cOAPI mySapObject = null;
        /// <summary>
        /// Model interface taken from mySapObject.SapModel. The click handlers test it for null to
        /// know whether abrir reached a model. Every step in datosetabs, and every rebar lookup
        /// made by the section parser, goes through it. cerrar clears it after each read.
        /// </summary>
        public ETABS2016.cSapModel mySapModel = null;
        /// <summary>
        /// File dialog used only when ETABS.exe exists at neither of the two default install paths
        /// that abrir checks.
        /// </summary>
        public OpenFileDialog directorioprogram = new OpenFileDialog();
        /// <summary>
        /// Holds the model path. abrir fills it from the file dialog and then overwrites it with
        /// the file name ETABS reports. The click handlers read it to test the extension, and
        /// datosetabs reads it to find the .$et text export and to place the .EDXF output beside
        /// the model. pictureBox3 replaces it with a new dialog before it asks for a file.
        /// </summary>
        public OpenFileDialog directoriomodel = new OpenFileDialog();
        /// <summary>
        /// First executable path abrir tries. When that file is missing, abrir switches to the
        /// matching path under the other Program Files folder, and then to an executable the user
        /// picks. The value found is kept for later clicks.
        /// </summary>
        public string ProgramPath = @"C:\Program Files (x86)\Computers and Structures\ETABS 2016\ETABS.exe";
        /// <summary>
        /// Multiplier from the model's database length unit to meters. It stays 1 when the database
        /// already uses meters. datosetabs must set it before the section parser runs, because
        /// Cambiar_unidades scales every length parsed from the .$et file by it.
        /// </summary>
        private double factor_long = 1;
        /// <summary>
        /// Tooltip that mouseover shows over the options panel and mouseleave hides.
        /// </summary>
        private ToolTip tip = new ToolTip();
        /// <summary>
        /// API helper that abrir creates to start a new ETABS process. It is not needed when
        /// attaching to a running instance.
        /// </summary>
        public cHelper myHelper;

        /// <summary>
        /// Builds the controls only. No connection to ETABS is made until one of the picture
        /// buttons is clicked.
        /// </summary>
        public Open_ETABS2016()
        {
            InitializeComponent();
        }

        /// <summary>
        /// New-instance path. abrir(false) starts ETABS and opens the model the user chose. Data is
        /// read only when mySapModel is set and the reported file name ends in upper-case EDB. The
        /// comparison is case-sensitive, and the length test keeps Substring from failing on names
        /// shorter than three characters. cerrar runs whenever a model was reached, even when
        /// nothing was read.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            abrir(false);
            if (mySapModel != null)
            {
                if(directoriomodel.FileName.Length>=3)if (directoriomodel.FileName.Substring(directoriomodel.FileName.Length - 3) == "EDB") datosetabs();
                cerrar();
            }            
        }

        /// <summary>
        /// Attach path. abrir(true) uses an ETABS instance that is already running. Besides a name
        /// ending in EDB, a reported name ending in $et is also read. datosetabs strips the last
        /// four characters either way, so model.EDB and model.$et lead to the same stem and so to
        /// the same .$et input and .EDXF output.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            abrir(true);
            if (mySapModel != null)
            {
                if (directoriomodel.FileName.Length >= 3) if (directoriomodel.FileName.Substring(directoriomodel.FileName.Length - 3) == "EDB" || directoriomodel.FileName.Substring(directoriomodel.FileName.Length - 3) == "$et") datosetabs();
                cerrar();
            }
        }

        /// <summary>
        /// Loads an .EDXF file exported earlier instead of reading ETABS. The loop alternates
        /// between trying to read directoriomodel.FileName and showing the file dialog. It ends
        /// after any file is read, whether or not it parses, or when the user answers No to the
        /// prompt.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // A new dialog has an empty FileName, so on the first pass the StreamReader
            // constructor throws. The catch handles that and shows the file dialog for the first
            // time. Later passes read whatever file was chosen.
            directoriomodel = new OpenFileDialog();
            bool espera = true; //while no busque el archivo
            while (espera)
            {
                try
                {
                    // Reads the whole chosen file as text. Any failure here goes to the outer
                    // catch and asks again, for example when no file is chosen yet or the path
                    // cannot be opened.
                    StreamReader Objreader = new StreamReader(directoriomodel.FileName);
                    string sLine = Objreader.ReadToEnd();
                    // The raw text is copied to the fixed relative Model.EDXF path before
                    // deserialization is attempted. datosetabs writes its own output to the same
                    // path.
                    File.WriteAllText("Unity/Model.EDXF", sLine);
                    try
                    {
                        // Parsing uses Newtonsoft JsonConvert, while datosetabs writes with
                        // JavaScriptSerializer. The Data class therefore has to round-trip through
                        // both serializers for exported files to load here. On success the form
                        // closes and data holds the result.
                        data = JsonConvert.DeserializeObject<Data>(sLine);
                        Close();
                    }
                    catch
                    {
                        // When parsing fails the form stays open and data keeps its previous
                        // value, because the assignment above never completes. The loop still ends
                        // below, so a bad file does not reopen the dialog on its own.
                        MessageBox.Show("The file selected isn't support by the program.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                    // Reached after any readable file, valid JSON or not. Only a read failure
                    // keeps the loop going.
                    espera = false;
                }
                catch
                {
                    // The name is cleared so that an empty FileName after ShowDialog means the
                    // dialog was cancelled. The filter offers .EDXF files first and all files as a
                    // fallback.
                    directoriomodel.FileName = "";
                    directoriomodel.Filter = "ZENLELIX-Detailing Planos (.EDXF)|*.EDXF|All Files (*.*)|*.*";

                    directoriomodel.ShowDialog();
                    // Only an explicit No ends the loop after a cancelled dialog. Yes or Cancel
                    // both show the dialog again.
                    if (directoriomodel.FileName == "")
                        if (MessageBox.Show("Do you want to open a file?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.No)
                            espera = false;
                }
            }
        }

        /// <summary>
        /// Collects everything from the open model into a new Data and writes it as JSON. The order
        /// of steps matters. Units are set to tonf-m-C first, so every later coordinate and
        /// dimension arrives in meters. factor_long is derived before the .$et parser runs. The
        /// frame loop needs the parsed section-designer data. The story loop needs the per-frame
        /// typerebar and designorientation lists and the Beam_Rebar entries, which the frame loop
        /// builds in step with frame_Data.MyName.
        /// </summary>
        void datosetabs()
        {
            //La precision que se usará en la lectura de datos
            int decimales = 4;
            // These three receive the model's database units from GetDatabaseUnits_2 below. They
            // start as NotApplicable only as placeholders for the ref call.
            ETABS2016.eTemperature tipotemperatura = ETABS2016.eTemperature.NotApplicable;
            ETABS2016.eLength tipodelongitud = ETABS2016.eLength.NotApplicable;
            ETABS2016.eForce tipodefuerza = ETABS2016.eForce.NotApplicable;
            // Units every reading is requested in: metric tons, meters and degrees Celsius. Later
            // code compares longitud with the database length unit to decide whether a conversion
            // factor is needed.
            ETABS2016.eTemperature temp = ETABS2016.eTemperature.C;
            ETABS2016.eLength longitud = ETABS2016.eLength.m;
            ETABS2016.eForce fuerza = ETABS2016.eForce.tonf;
            // Saves the open model before any units are changed or analysis is run.
            ret = mySapModel.File.Save("");
            // Collects the names of rectangular or circular column sections whose longitudinal bar
            // size or tie size came back empty. Any entry here cancels the export at the end of
            // the method.
            List<string> advertencias_rebar = new List<string>();

            //Cambiar la presentación de datos a tonf-m
            ret = mySapModel.SetPresentUnits_2(fuerza, longitud, temp);
            //Obtener la presentación original de los datos
            ret = mySapModel.GetDatabaseUnits_2(ref tipodefuerza, ref tipodelongitud, ref tipotemperatura);

            //Iniciar El objeto que guarda los datos
            data = new Data();

            // Supplies the minimum and maximum column steel ratios and the minimum beam ratio used
            // by the section and warning steps below.
            Interfaz_Usuario parametros_calculo = new Interfaz_Usuario();
            // Scratch holder for API out-parameters, shared by many unrelated calls. After the
            // group-name call that comes before the story loop, its MyName holds the group names.
            // No later call writes MyName, and the story loop relies on that while other fields
            // such as NumberNames, type and PointNames are overwritten repeatedly.
            DatosInnecesarios auxiliar = new DatosInnecesarios();
            
            //Poner la información de los aceros de refuerzo del modelo
            ret = mySapModel.PropRebar.GetNameList(ref data.rebardata.NumberNames, ref data.rebardata.MyName);
            // Adds one area and one diameter per rebar property, in meters, so Areas and Diameters
            // stay index-aligned with MyName. An empty rebar list leaves all three empty.
            foreach(var name in data.rebardata.MyName)
            {
                double area = 0, diametro = 0;
                ret = mySapModel.PropRebar.GetRebarProps(name, ref area, ref diametro);
                data.rebardata.Areas.Add(area);
                data.rebardata.Diameters.Add(diametro);
            }

            //Cambiar a las unidades originales si era necesario
            if (longitud != tipodelongitud)
            {
                //Cambiar la presentación de datos a las originales
                ret = mySapModel.SetPresentUnits_2(tipodefuerza, tipodelongitud, tipotemperatura);
                //Factor de cambio de unidades
                double area = 0, diametro = 0;
                // Reads the same bar's diameter first in database units and then in meters, and
                // takes the ratio as the length factor. In a millimeter model, a diameter of 12.7
                // in database units and 0.0127 in meters give factor_long = 0.0127 / 12.7 = 0.001.
                // The step reads MyName[0], so it needs at least one rebar property in the model.
                ret = mySapModel.PropRebar.GetRebarProps(data.rebardata.MyName[0], ref area, ref diametro);
                factor_long = diametro;

                //Cambiar la presentación de datos a tonf-m
                ret = mySapModel.SetPresentUnits_2(fuerza, longitud, temp);
                //Factor de cambio de unidades
                ret = mySapModel.PropRebar.GetRebarProps(data.rebardata.MyName[0], ref area, ref diametro);
                // factor_long is the ratio of meters to database units. Present units are back at
                // tonf-m-C at this point, which the rest of the method assumes.
                factor_long = diametro / factor_long;

            }

            // directoriomodel.FileName holds the name ETABS reported in abrir. That name, not the
            // one typed in the dialog, is the base for every path built below.
            string direccion = directoriomodel.FileName;
            // Removes the four-character extension, so model.EDB becomes model. The .$et export is
            // then read, and the .EDXF output written, by appending to this stem, so both must sit
            // beside the model file.
            direccion = direccion.Remove(direccion.Length - 4);
            // The section-designer parser runs on a thread-pool task, and Wait blocks the UI
            // thread until the task ends. The task therefore uses data, mySapModel and factor_long
            // without anything else running at the same time. A missing .$et file or a parse error
            // inside the task reaches this point wrapped in an AggregateException.
            Task datadesigner = Task.Run(()=>muros_section_designer(File.ReadAllLines(direccion + ".$et"), decimales));
            datadesigner.Wait();

            //Recibir los datos de los planos en etabs
            string[] nombrespisos = null;
            // Story names arrive in the order the API returns them. Base is appended last, so the
            // per-story lists built in the story loop get one entry for each name in storys, Base
            // included.
            ret = mySapModel.Story.GetNameList(ref auxiliar.NumberNames, ref nombrespisos);

            // storys both drives the story loop and indexes every per-story list in planosdata, so
            // its order is the order of the plans.
            data.planosdata.storys = nombrespisos.ToList();
            data.planosdata.storys.Add("Base");

            // Only the first grid system is read. Its origin and rotation go to Xo, Yo and RZ, and
            // its X and Y grid lines feed the label lookups in the beam chains.
            Gridsystem gridsys = new Gridsystem();
            ret = mySapModel.GridSys.GetNameList(ref gridsys.NumberNames, ref gridsys.gridnames);
            // Reads the full Cartesian definition of the first grid system. Only the origin, the
            // line IDs and the ordinates are kept afterwards.
            ret = mySapModel.GridSys.GetGridSysCartesian(gridsys.gridnames[0], ref data.planosdata.Xo, ref data.planosdata.Yo, ref data.planosdata.RZ, ref gridsys.StoryRangeIsDefault, ref gridsys.TopStory, ref gridsys.BottomStory, ref gridsys.BubbleSize, ref gridsys.GridColor, ref gridsys.NumXLines, ref gridsys.GridLineIDX, ref gridsys.OrdinateX, ref gridsys.VisibleX, ref gridsys.BubbleLocX, ref gridsys.NumYLines, ref gridsys.GridLineIDY, ref gridsys.OrdinateY, ref gridsys.VisibleY, ref gridsys.BubbleLocY, ref gridsys.NumGenLines, ref gridsys.GridLineIDGen, ref gridsys.GenOrdX1, ref gridsys.GenOrdY1, ref gridsys.GenOrdX2, ref gridsys.GenOrdY2, ref gridsys.VisibleGen, ref gridsys.BubbleLocGen);

            // Grid IDs and ordinates are appended in pairs, so a FindIndex on an ordinate gives
            // the index of the matching ID. Ordinates are rounded to four decimals, like point
            // coordinates, so the exact equality tests in the beam chains can match.
            for (int i = 0; i < gridsys.VisibleX.Length; i++)
            {
                data.planosdata.GridLineIDX.Add(gridsys.GridLineIDX[i]);
                data.planosdata.OrdinateX.Add(Math.Round(gridsys.OrdinateX[i],decimales));
            }
            // Same pairing for the Y grid lines, with the same four-decimal rounding.
            for (int i = 0; i < gridsys.VisibleY.Length; i++)
            {
                data.planosdata.GridLineIDY.Add(gridsys.GridLineIDY[i]);
                data.planosdata.OrdinateY.Add(Math.Round(gridsys.OrdinateY[i],decimales));
            }

            //Información de los muros del modelo
            ret = mySapModel.AreaObj.GetNameList(ref auxiliar.NumberNames, ref auxiliar.MyName);
            // Every area object whose section is not None adds one entry to each area_data list:
            // point names, X, Y and Z coordinates, unique, DesignOrientation, thickness and pier.
            // Those lists therefore stay index-aligned with unique, and the beam chains and wall
            // plans look areas up with FindIndex on unique.
            if (auxiliar.NumberNames != 0)
            {
                foreach (string name in auxiliar.MyName)
                {
                    string typeSection = "";
                    // Areas with no assigned property report None and are left out of area_data
                    // entirely, so later lookups for them return -1.
                    ret = mySapModel.AreaObj.GetProperty(name, ref typeSection);

                    if (typeSection != "None")
                    {
                        Wallinfo auxiliarwall = new Wallinfo();
                        // GetPoints overwrites auxiliar.NumberNames, the count of the outer list.
                        // The foreach already holds the array of area names, so iteration is not
                        // affected.
                        ret = mySapModel.AreaObj.GetPoints(name, ref auxiliar.NumberNames, ref auxiliar.PointNames);
                        ListData pointsX = new ListData();
                        ListData pointsY = new ListData();
                        ListData pointsZ = new ListData();
                        Liststring nombres = new Liststring();
                        // Becomes true when any vertex has a Z different from the first one, that
                        // is, when the area is not horizontal.
                        bool flag = false;
                        foreach (string pointname in auxiliar.PointNames)
                        {
                            double x = 0, y = 0, z = 0;
                            ret = mySapModel.PointObj.GetCoordCartesian(pointname, ref x, ref y, ref z, "Global");
                            nombres.texto.Add(pointname);
                            pointsX.listData.Add(Math.Round(x, decimales));
                            pointsY.listData.Add(Math.Round(y, decimales));
                            pointsZ.listData.Add(Math.Round(z, decimales));
                            // The first vertex's Z was rounded just before this comparison, so the
                            // test compares each new vertex against the rounded Z of vertex 0.
                            if (z != pointsZ.listData[0]) flag =true;
                        }
                        data.area_data.points.Add(nombres);
                        data.area_data.pointsX.Add(pointsX);
                        data.area_data.pointsY.Add(pointsY);
                        data.area_data.pointsZ.Add(pointsZ);
                        data.area_data.unique.Add(name);
                        if (!flag)
                        {
                            // A flat area gets design orientation 2, the same code horizontal
                            // frames receive in the frame loop.
                            data.area_data.DesignOrientation.Add(2);
                        }
                        else
                        {
                            // For an area that is not flat, the cross product of the first two
                            // edges from vertex 0 separates vertical from sloped. A zero Z
                            // component means the plane contains the vertical direction, giving
                            // orientation 1; otherwise it is 3. For vertices (0,0,0), (1,0,0) and
                            // (1,0,3), the edges (1,0,0) and (1,0,3) give (0,-3,0), so Z is 0 and
                            // the wall is vertical. Vertices 1 and 2 are read, so at least three
                            // are needed.
                            if (Vector3.CrossProduct(new Vector3(pointsX.listData[1] - pointsX.listData[0], pointsY.listData[1] - pointsY.listData[0], pointsZ.listData[1] - pointsZ.listData[0]), new Vector3(pointsX.listData[2] - pointsX.listData[0], pointsY.listData[2] - pointsY.listData[0], pointsZ.listData[2] - pointsZ.listData[0])).Z == 0)
                            {
                                data.area_data.DesignOrientation.Add(1);
                            }
                            else
                            {
                                data.area_data.DesignOrientation.Add(3);
                            }
                        }
                        // The section is queried as a slab and then as a wall, both times into the
                        // same fields of auxiliarwall. Only Thickness is kept afterwards, in the
                        // thickness list.
                        ret = mySapModel.PropArea.GetSlab(typeSection, ref auxiliarwall.EtabsSlabPropTypeETABS2016, ref auxiliarwall.EtabsShellTypeETABS2016, ref auxiliarwall.MatProp, ref auxiliarwall.Thickness, ref auxiliarwall.color, ref auxiliarwall.notes, ref auxiliarwall.GUID);
                        ret = mySapModel.PropArea.GetWall(typeSection, ref auxiliarwall.EtabsWallPropTypeETABS2016, ref auxiliarwall.EtabsShellTypeETABS2016, ref auxiliarwall.MatProp, ref auxiliarwall.Thickness, ref auxiliarwall.color, ref auxiliarwall.notes, ref auxiliarwall.GUID);
                        data.area_data.thickness.Add(auxiliarwall.Thickness);
                        // typeSection is reused to receive the pier label. The stored value None
                        // is what later keeps a wall out of the per-story pier plans.
                        ret = mySapModel.AreaObj.GetPier(name, ref typeSection);
                        data.area_data.pier.Add(typeSection);

                    }

                }
            }
            //Arrancar el diseño
            if (MessageBox.Show("Would you like to star the design?", "Design", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //Ver si se han corrido los resultados de análisis
                ret = mySapModel.Analyze.RunAnalysis();
                // RunAnalysis comes before StartDesign because concrete design works from analysis
                // results. When the user answers No, design results are still read below if
                // GetResultsAvailable reports them from an earlier run.
                ret = mySapModel.DesignConcrete.StartDesign();
            }

            //Información de los elementos tipo frames
            ret = mySapModel.FrameObj.GetNameList(ref data.frame_Data.NumberNames, ref data.frame_Data.MyName);

            data.frame_Data.lenghtoffsetI.Clear();
            data.frame_Data.lenghtoffsetJ.Clear();

            // Every per-frame array is sized to NumberNames, so index i always refers to
            // MyName[i]. designorientation and typerebar are lists instead, and the loop appends
            // to each exactly once per frame to keep the same alignment.
            data.frame_Data.PropName = new string[data.frame_Data.NumberNames];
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

            //Recibe las propiedades de los elementos tipo Frame del modelo
            for (int i = 0; i < data.frame_Data.NumberNames; i++)
            {
                // x1, y1 and z1 hold the first end point and are then reused for the second. flag
                // only receives the advanced-axes output of GetLocalAxes.
                double x1 = 0, y1 = 0, z1 = 0;
                bool flag = true;
                string label = "";
                ret = mySapModel.FrameObj.GetSection(data.frame_Data.MyName[i], ref data.frame_Data.PropName[i], ref label); //Recibe el nombre de la seccion
                ret = mySapModel.FrameObj.GetPoints(data.frame_Data.MyName[i], ref data.frame_Data.PointName1[i], ref data.frame_Data.PointName2[i]); //Recibe los nombres de los puntos inicial y final del elemento
                ret = mySapModel.PointObj.GetCoordCartesian(data.frame_Data.PointName1[i], ref x1, ref y1, ref z1, "Global"); //Extrae las coordenadas del punto inicial
                // Coordinates are rounded to four decimals so that equality tests between frame
                // ends, wall vertices and grid ordinates compare like with like.
                x1 = Math.Round(x1, decimales);
                y1 = Math.Round(y1, decimales);
                z1 = Math.Round(z1, decimales);
                data.frame_Data.Point1X[i] = x1;
                data.frame_Data.Point1Y[i] = y1;
                data.frame_Data.Point1Z[i] = z1;

                // After this call x1, y1 and z1 hold the rounded second end. The swaps below rely
                // on that and write them into Point1 while copying the old Point1 into Point2.
                ret = mySapModel.PointObj.GetCoordCartesian(data.frame_Data.PointName2[i], ref x1, ref y1, ref z1, "Global"); //Extrae las coordenadas del punto final
                x1 = Math.Round(x1, decimales);
                y1 = Math.Round(y1, decimales);
                z1 = Math.Round(z1, decimales);
                data.frame_Data.Point2X[i] = x1;
                data.frame_Data.Point2Y[i] = y1;
                data.frame_Data.Point2Z[i] = z1;

                //Cambia el punto del inicio y del final de acuerdo al orden en el que se apliquen los puntos y en funcion del plano donde se encuentren
                if (data.frame_Data.Point1X[i] == data.frame_Data.Point2X[i] && data.frame_Data.Point1Y[i] == data.frame_Data.Point2Y[i])
                {
                    // Vertical frame, with the same X and Y at both ends. When the second end is
                    // lower, the coordinates and point names are swapped so that Point1 is the
                    // bottom. Orientation 1 then marks it as a column-like element.
                    if (z1 < data.frame_Data.Point1Z[i])
                    {
                        //EL punto mas alto siempre será el punto final en los elementos verticales
                        string m = data.frame_Data.PointName2[i];
                        data.frame_Data.PointName2[i] = data.frame_Data.PointName1[i];
                        data.frame_Data.Point2X[i] = data.frame_Data.Point1X[i];
                        data.frame_Data.Point2Y[i] = data.frame_Data.Point1Y[i];
                        data.frame_Data.Point2Z[i] = data.frame_Data.Point1Z[i];
                        data.frame_Data.Point1X[i] = x1;
                        data.frame_Data.Point1Y[i] = y1;
                        data.frame_Data.Point1Z[i] = z1;
                        data.frame_Data.PointName1[i] = m;
                    }
                    // Every vertical frame gets orientation 1 whether or not it was swapped.
                    data.frame_Data.designorientation.Add(1);
                }
                else
                {
                    // Horizontal frame. Point1 ends up with the smaller X, or with the smaller Y
                    // when both X are equal. Ends (5,0,3) and (2,0,3) are swapped so that Point1X
                    // = 2. The beam chains use this order when they walk backward through Point1
                    // and forward through Point2.
                    if (data.frame_Data.Point1Z[i] == data.frame_Data.Point2Z[i])
                    {
                        //En los elementos horizontales el punto mas alto sigue siendo el final
                        if (x1 < data.frame_Data.Point1X[i])
                        {
                            //El punto más a la izquierda debe quedar de primero
                            string m = data.frame_Data.PointName2[i];
                            data.frame_Data.PointName2[i] = data.frame_Data.PointName1[i];
                            data.frame_Data.Point2X[i] = data.frame_Data.Point1X[i];
                            data.frame_Data.Point2Y[i] = data.frame_Data.Point1Y[i];
                            data.frame_Data.Point2Z[i] = data.frame_Data.Point1Z[i];
                            data.frame_Data.Point1X[i] = x1;
                            data.frame_Data.Point1Y[i] = y1;
                            data.frame_Data.Point1Z[i] = z1;
                            data.frame_Data.PointName1[i] = m;
                        }else if(y1 < data.frame_Data.Point1Y[i] && x1 == data.frame_Data.Point1X[i])
                        {
                            //Esto es para que los puntos verticales queden con la Y del más abajo de primero
                            string m = data.frame_Data.PointName2[i];
                            data.frame_Data.PointName2[i] = data.frame_Data.PointName1[i];
                            data.frame_Data.Point2X[i] = data.frame_Data.Point1X[i];
                            data.frame_Data.Point2Y[i] = data.frame_Data.Point1Y[i];
                            data.frame_Data.Point2Z[i] = data.frame_Data.Point1Z[i];
                            data.frame_Data.Point1X[i] = x1;
                            data.frame_Data.Point1Y[i] = y1;
                            data.frame_Data.Point1Z[i] = z1;
                            data.frame_Data.PointName1[i] = m;
                        }
                        // Orientation 2 marks horizontal frames. The story loop treats 2 and 3
                        // together as plan elements.
                        data.frame_Data.designorientation.Add(2);
                    }
                    else
                    {
                        //El punto mas alto siempre será el punto final en los elementos inclinados
                        if (z1 < data.frame_Data.Point1Z[i])
                        {
                            string m = data.frame_Data.PointName2[i];
                            data.frame_Data.PointName2[i] = data.frame_Data.PointName1[i];
                            data.frame_Data.Point2X[i] = data.frame_Data.Point1X[i];
                            data.frame_Data.Point2Y[i] = data.frame_Data.Point1Y[i];
                            data.frame_Data.Point2Z[i] = data.frame_Data.Point1Z[i];
                            data.frame_Data.Point1X[i] = x1;
                            data.frame_Data.Point1Y[i] = y1;
                            data.frame_Data.Point1Z[i] = z1;
                            data.frame_Data.PointName1[i] = m;
                        };
                        // Orientation 3 marks sloped frames, whose Point1 is the lower end after
                        // the swap. In plan they are grouped with horizontal frames.
                        data.frame_Data.designorientation.Add(3);
                    }
                }

                ret = mySapModel.FrameObj.GetLocalAxes(data.frame_Data.MyName[i], ref data.frame_Data.Angle[i], ref flag); //Recibe el angulo de rotacion del elemento

                //Funciones para saber si un punto es o no apoyo
                ret = mySapModel.FrameObj.GetEndLengthOffset(data.frame_Data.MyName[i], ref auxiliar.AutoOffset, ref auxiliar.Length1, ref auxiliar.Length2, ref auxiliar.RZ);
                // If any restraint flag is set at the first end, auxiliar.df is added to that
                // end's length offset. The break makes sure it is added once, however many flags
                // are set. The second end is handled the same way, and each list then gains
                // exactly one value per frame.
                ret= mySapModel.PointObj.GetRestraint(data.frame_Data.PointName1[i], ref auxiliar.restrains);
                foreach (bool r in auxiliar.restrains) if (r)
                    {
                        auxiliar.Length1 = auxiliar.Length1 + auxiliar.df;
                        break;
                    }
                ret = mySapModel.PointObj.GetRestraint(data.frame_Data.PointName2[i], ref auxiliar.restrains);
                foreach (bool r in auxiliar.restrains) if (r)
                    {
                        auxiliar.Length2 = auxiliar.Length2 + auxiliar.df;
                        break;
                    }
                data.frame_Data.lenghtoffsetI.Add(auxiliar.Length1);
                data.frame_Data.lenghtoffsetJ.Add(auxiliar.Length2);

                //Funciones para hallar los offset y los puntos del cardinal
                ret = mySapModel.FrameObj.GetInsertionPoint(data.frame_Data.MyName[i], ref data.frame_Data.CardinalPoint[i], ref data.frame_Data.Mirror2[i], ref data.frame_Data.StiffTransform[i], ref auxiliar.Offset1, ref auxiliar.Offset2, ref data.frame_Data.csys[i]);

                //Escribe el punto de accion de la fuerza
                data.frame_Data.Offset1X[i] = auxiliar.Offset1[0];
                // Index 0, 1 and 2 of each offset array go to X, Y and Z, for the first and the
                // second end.
                data.frame_Data.Offset2X[i] = auxiliar.Offset2[0];
                data.frame_Data.Offset1Y[i] = auxiliar.Offset1[1];
                data.frame_Data.Offset2Y[i] = auxiliar.Offset2[1];
                data.frame_Data.Offset1Z[i] = auxiliar.Offset1[2];
                data.frame_Data.Offset2Z[i] = auxiliar.Offset2[2];

                //Información de las estructuras columnas y vigas
                if (data.frame_Data.PropName[i] != "None")
                {
                    //Busca el tipo de material de la sección
                    ETABS2016.eFramePropType tipe = 0;
                    // tipe is the geometric type of the section (rectangular, circular, section
                    // designer and so on). typerebar then asks ETABS for the rebar type, which the
                    // code below treats as 1 for columns and 2 for beams.
                    ret = mySapModel.PropFrame.GetTypeOAPI(data.frame_Data.PropName[i], ref tipe);
                    auxiliar.mytipe = typerebar(data.frame_Data.PropName[i], (int)tipe, mySapModel);
                    //En el diseño no se está considerando la tension, es decir que solo hay dos tipos: Vigas y columnas

                    //Guarda los datos de las dimensiones de la sección en la variable frame_section.
                    if (!data.frame_Section.MyNames.Contains(data.frame_Data.PropName[i]))
                    {
                        // First time this section name is seen. Each branch below appends one
                        // entry to MyNames, PropType, t3, t2, Cuantiaminima, cuantia, Mcoverbot,
                        // Mcovertop and Dcaracolumna, so these lists stay index-aligned with
                        // MyNames. A section shared by many frames is stored once.
                        string filename = "", mymaterial = "";
                        double t3 = 0, t2 = 0;
                        int color = 0;
                        string typename = "", preload = "";
                        data.frame_Section.MyNames.Add(data.frame_Data.PropName[i]);
                        data.frame_Section.PropType.Add((int)tipe);
                        //Verifica en el tipo de estructura cuales son las dimensiones que se necesitan
                        if (tipe == eFramePropType.Rectangular)
                            ret = mySapModel.PropFrame.GetRectangle(data.frame_Data.PropName[i], ref filename, ref mymaterial, ref t3, ref t2, ref color, ref typename, ref preload);
                        // Rectangles fill t3 and t2 directly from GetRectangle. Shapes not handled
                        // by any of these branches leave both at 0 until the default below.
                        if (tipe == eFramePropType.Circle)
                        {
                            ret = mySapModel.PropFrame.GetCircle(data.frame_Data.PropName[i], ref filename, ref mymaterial, ref t3, ref color, ref typename, ref preload);
                            // A circle has one dimension, so t2 copies the diameter read into t3.
                            t2 = t3;
                        }
                        // Section-designer sections take their size from the parsed
                        // section-designer data. t2 and t3 become the largest X and Y extent of
                        // any polygon in the section. The name must have been registered as a
                        // FRAME-type section during the .$et parse, because the shape list is
                        // found through its position in nameSDcolumn.
                        if (tipe == eFramePropType.SD)
                        {
                            int indexsd = data.sectionDesigner.nameSDcolumn.IndexOf(data.frame_Data.PropName[i]);
                            foreach (SDPoly pol in data.sectionDesigner.SDcolumn[indexsd].polys)
                            {
                                // Bounds start at the opposite infinities, so the first vertex
                                // sets all four. A polygon with corners (-0.2,-0.4) and (0.2,0.4)
                                // gives an X extent of 0.4 for t2 and a Y extent of 0.8 for t3.
                                double max_x = double.NegativeInfinity, max_y = double.NegativeInfinity, min_x = double.PositiveInfinity, min_y = double.PositiveInfinity;
                                foreach(Vector2 point in pol.contorno)
                                {
                                    if (max_x < point.X) max_x = point.X;
                                    if (min_x > point.X) min_x = point.X;
                                    if (max_y < point.Y) max_y = point.Y;
                                    if (min_y > point.Y) min_y = point.Y;
                                }
                                if (max_x - min_x > t2) t2 = max_x - min_x;
                                if (max_y - min_y > t3) t3 = max_y - min_y;
                            }
                        } 
                        // A dimension still at 0, from a shape type none of the branches read or
                        // an SD section without polygons, becomes 0.3. This keeps the ratios and
                        // widths computed later from being zero.
                        if (t3 == 0) t3 = 0.3;
                        if (t2 == 0) t2 = 0.3;
                        // Dimensions are stored rounded to four decimals, like every coordinate.
                        data.frame_Section.t3.Add(Math.Round(t3,decimales));
                        data.frame_Section.t2.Add(Math.Round(t2,decimales));
                        
                        //Si es columna lee los datos de refuerzo de la sección.
                        if (auxiliar.mytipe == 1)
                        {
                            // Only rectangular and circular columns have their reinforcement read
                            // from the section property. Each such column appends one entry to
                            // every column_Rebar list, so those lists are index-aligned with
                            // column_Rebar.Name, not with frame_Section.
                            if (tipe == eFramePropType.Rectangular || tipe == eFramePropType.Circle)
                            {
                                //Recibo los datos de refuerzo de la sección. Version Anterior.
                                auxiliar.NumberCBars = 0; auxiliar.NumberR3Bars = 0; auxiliar.NumberR2Bars = 0; auxiliar.Number2DirTieBars = 0; auxiliar.Number2DirTieBars = 0;
                                // The bar counters are zeroed before the call, so a section whose
                                // call fills nothing does not carry over the previous column's
                                // counts.
                                ret = mySapModel.PropFrame.GetRebarColumn(data.frame_Data.PropName[i], ref auxiliar.MatPropLong, ref auxiliar.MatPropConfine, ref auxiliar.Pattern, ref auxiliar.ConfineType, ref auxiliar.Cover, ref auxiliar.NumberCBars, ref auxiliar.NumberR3Bars, ref auxiliar.NumberR2Bars, ref auxiliar.RebarSize, ref auxiliar.TieSize, ref auxiliar.TieSpacingLongit, ref auxiliar.Number2DirTieBars, ref auxiliar.Number3DirTieBars, ref auxiliar.ToBeDesigned);

                                data.column_Rebar.MatPropLong.Add(auxiliar.MatPropLong);
                                data.column_Rebar.MatPropConfine.Add(auxiliar.MatPropConfine);
                                data.column_Rebar.Pattern.Add(auxiliar.Pattern);
                                data.column_Rebar.ConfineType.Add(auxiliar.ConfineType);
                                data.column_Rebar.Cover.Add(auxiliar.Cover);
                                data.column_Rebar.NumberCBars.Add(auxiliar.NumberCBars);
                                data.column_Rebar.NumberR3Bars.Add(auxiliar.NumberR3Bars);
                                data.column_Rebar.NumberR2Bars.Add(auxiliar.NumberR2Bars);
                                data.column_Rebar.RebarSize.Add(auxiliar.RebarSize);
                                data.column_Rebar.TieSize.Add(auxiliar.TieSize);
                                data.column_Rebar.TieSpacingLongit.Add(auxiliar.TieSpacingLongit);
                                data.column_Rebar.Number2DirTieBars.Add(auxiliar.Number2DirTieBars);
                                data.column_Rebar.Number3DirTieBars.Add(auxiliar.Number3DirTieBars);
                                data.column_Rebar.ToBeDesigned.Add(auxiliar.ToBeDesigned);
                                data.column_Rebar.LongitCornerRebarSize.Add(auxiliar.RebarSize);

                                // An empty tie size or bar size makes the section unreadable for
                                // detailing. Its name is collected, and at the end of the method
                                // the whole export is cancelled with a message that lists these
                                // names.
                                if (auxiliar.TieSize == "" || auxiliar.RebarSize == "") advertencias_rebar.Add(data.frame_Data.PropName[i]);

                                // Area and diameter of the longitudinal bar and of the tie come
                                // from the rebar table by size name, in meters because present
                                // units are tonf-m.
                                ret = mySapModel.PropRebar.GetRebarProps(auxiliar.RebarSize, ref auxiliar.REarea, ref auxiliar.REdiam);
                                ret = mySapModel.PropRebar.GetRebarProps(auxiliar.TieSize, ref auxiliar.REstarea, ref auxiliar.REstdiam);

                                switch (tipe)
                                {
                                    case eFramePropType.Rectangular:
                                        // The minimum steel area is t2 * t3 times the column
                                        // minimum ratio. The actual ratio counts four corner bars
                                        // plus the R2 and R3 face bars without corners, on two
                                        // faces each. With 3 bars per face, 4A + (3 + 3 - 4) * 2A
                                        // = 8A, which is the eight bars of a 3 x 3 layout; this is
                                        // divided by t2 * t3 and rounded to four decimals.
                                        data.frame_Section.Cuantiaminima.Add(data.frame_Section.t2.Last() * data.frame_Section.t3.Last() * parametros_calculo.cuantiaminimacol);
                                        data.frame_Section.cuantia.Add(Math.Round(((auxiliar.REarea * 4 + ((auxiliar.NumberR2Bars+auxiliar.NumberR3Bars-4)*2* auxiliar.REarea)) / (data.frame_Section.t2.Last() * data.frame_Section.t3.Last())),4));
                                        break;
                                    case eFramePropType.Circle:
                                        // Circular columns use the gross area t3² π / 4. Eight
                                        // bars of 0.000284 m² in a 0.5 m column give 0.002272 /
                                        // 0.19635, which rounds to 0.0116.
                                        data.frame_Section.Cuantiaminima.Add(data.frame_Section.t3.Last() * data.frame_Section.t3.Last() * Math.PI * parametros_calculo.cuantiaminimacol/4);
                                        data.frame_Section.cuantia.Add(Math.Round((auxiliar.NumberCBars*auxiliar.REarea) / (data.frame_Section.t3.Last() * data.frame_Section.t3.Last() * Math.PI / 4), 4));
                                        auxiliar.RCdiam = 0;
                                        break;
                                }

                                // The longitudinal diameter is stored in both REdiam and RCdiam.
                                // Name is added after every other column_Rebar list, keeping them
                                // the same length.
                                data.column_Rebar.REdiam.Add(auxiliar.REdiam);
                                data.column_Rebar.RCdiam.Add(auxiliar.REdiam);
                                data.column_Rebar.Name.Add(data.frame_Data.PropName[i]);
                                data.column_Rebar.REstdiam.Add(auxiliar.REstdiam);

                                // Beam-only fields get zero for columns, so every frame_Section
                                // list gains exactly one entry for this section.
                                data.frame_Section.Mcoverbot.Add(0);
                                data.frame_Section.Mcovertop.Add(0);
                                data.frame_Section.Dcaracolumna.Add(0);

                            }
                            else
                            {
                                // Columns of other shapes, section-designer ones included, get a
                                // fixed 0.5 x 0.5 size and zero ratios. This replaces the t2 and
                                // t3 just stored for the section, which is the last entry in the
                                // lists because its name was appended above.
                                data.frame_Section.t2[data.frame_Section.MyNames.Count - 1] = 0.5;
                                data.frame_Section.t3[data.frame_Section.MyNames.Count - 1] = 0.5;
                                data.frame_Section.Cuantiaminima.Add(0);
                                data.frame_Section.cuantia.Add(0);
                                data.frame_Section.Mcoverbot.Add(0);
                                data.frame_Section.Mcovertop.Add(0);
                                data.frame_Section.Dcaracolumna.Add(0);
                            }
                        }
                        else          //Si es una viga hace todo el procedimiento de recibir la información de las vigas.
                        {
                            if (auxiliar.mytipe == 2)
                            {
                                //Recibe los datos necesarios de cada viga encontrada: Material usado, data.frame_section.covers, mister al lado izquierdo, dercho, área requerida y área colocada en el software.
                                ret = mySapModel.PropFrame.GetRebarBeam(data.frame_Data.PropName[i], ref auxiliar.MatPropLong, ref auxiliar.MatPropConfine, ref auxiliar.CoverTop, ref auxiliar.CoverBot, ref auxiliar.TopLeftArea, ref auxiliar.TopRightArea, ref auxiliar.BotLeftArea, ref auxiliar.BotRightArea);

                                data.frame_Section.Mcoverbot.Add(auxiliar.CoverBot);
                                data.frame_Section.Mcovertop.Add(auxiliar.CoverTop);
                                // The beam minimum is t2 * t3 times the beam ratio. In the story
                                // loop it is the floor for both the continuous top steel and the
                                // continuous bottom steel of each span.
                                data.frame_Section.Cuantiaminima.Add(data.frame_Section.t2.Last() * data.frame_Section.t3.Last() * parametros_calculo.cuantiaminimavigas);
                                data.frame_Section.cuantia.Add(0);
                                // For a beam, Dcaracolumna is twice the section depth, so a 0.5 m
                                // deep beam gives 1.0.
                                data.frame_Section.Dcaracolumna.Add(2*data.frame_Section.t3.Last());

                            }
                            else
                            {
                                // Sections that are neither column nor beam get zeros everywhere,
                                // which keeps the lists aligned.
                                data.frame_Section.Dcaracolumna.Add(0);
                                data.frame_Section.Cuantiaminima.Add(0);
                                data.frame_Section.cuantia.Add(0);
                                data.frame_Section.Mcoverbot.Add(0);
                                data.frame_Section.Mcovertop.Add(0);
                            }
                        }
                    }

                    //Si es una viga recibe la información como tal del diseño de las vigas
                    int indice = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[i]);
                    if (auxiliar.mytipe == 2)
                    {
                        // Every beam gets typerebar 2. A Beam_Rebar entry is added only when
                        // design results exist and the API returned frames, so Beam_Rebar aligns
                        // with its own FrameName list. The story loop finds entries with FindIndex
                        // and treats -1 as no results.
                        data.frame_Data.typerebar.Add(2);
                        if (mySapModel.DesignConcrete.GetResultsAvailable())
                        {
                            BeamResults beam = new BeamResults();
                            // Reads one row per design station and combination: location, required
                            // top, bottom, shear and torsion areas, and the error and warning text
                            // of each row.
                            ret = mySapModel.DesignConcrete.GetSummaryResultsBeam(data.frame_Data.MyName[i], ref beam.NumberItems, ref beam.FrameName,
                                    ref beam.Location, ref beam.TopCombo, ref beam.TopArea, ref beam.BotCombo,
                                    ref beam.BotArea, ref beam.VMajorCombo, ref beam.VMajorArea, ref beam.TLCombo,
                                    ref beam.TLArea, ref beam.TTCombo, ref beam.TTArea, ref beam.ErrorSummary, ref beam.WarningSummary, ETABS2016.eItemType.Objects);

                            ListData BotArea = new ListData();
                            ListData TopArea = new ListData();
                            ListData Vrebar = new ListData();
                            ListData Trecs = new ListData();
                            ListData location = new ListData();
                            Liststring warning = new Liststring();
                            Liststring error = new Liststring();
                            if (beam.FrameName != null)
                            {
                                // Rows are walked in order and merged before anything is stored,
                                // so each station adds at most one value to every list built here.
                                for (int ct = 0; ct < beam.Location.Length; ct++)
                                {
                                    if (ct < beam.Location.Length - 1)
                                    {
                                        // Two rows at the same location are merged. The larger of
                                        // each area moves into the second row, and ct++ skips the
                                        // first. Locations [0, 0, 2.5] with bottom areas [3, 5, 4]
                                        // give [0, 2.5] and [5, 4]. The skipped row's messages are
                                        // kept by the checks just below.
                                        if (beam.Location[ct] == beam.Location[ct + 1])
                                        {
                                            beam.BotArea[ct + 1] = Math.Max(beam.BotArea[ct], beam.BotArea[ct + 1]);
                                            beam.TopArea[ct + 1] = Math.Max(beam.TopArea[ct], beam.TopArea[ct + 1]);
                                            beam.VMajorArea[ct + 1] = Math.Max(beam.VMajorArea[ct], beam.VMajorArea[ct + 1]);
                                            beam.TTArea[ct + 1] = Math.Max(beam.TTArea[ct], beam.TTArea[ct + 1]);
                                            beam.TLArea[ct + 1] = Math.Max(beam.TLArea[ct], beam.TLArea[ct + 1]);
                                            if (!error.texto.Contains(beam.ErrorSummary[ct])) error.texto.Add(beam.ErrorSummary[ct]);
                                            if (!warning.texto.Contains(beam.WarningSummary[ct])) warning.texto.Add(beam.WarningSummary[ct]);
                                            ct++;
                                        }
                                    }

                                    //El area que se ingresa estárá más cerca del centro entre mayor sea la torsion
                                    location.listData.Add(beam.Location[ct]);
                                    // Each face gets the required flexural area plus a share of
                                    // the torsional longitudinal steel, in proportion to t2 over
                                    // the perimeter 2*t2 + 2*t3. For t2 = 0.3, t3 = 0.5 and TLArea
                                    // = 8, each face gets 8 * 0.3 / 1.6 = 1.5 extra.
                                    BotArea.listData.Add(beam.BotArea[ct] + beam.TLArea[ct] * data.frame_Section.t2[indice] / (data.frame_Section.t2[indice] * 2 + data.frame_Section.t3[indice] * 2));
                                    TopArea.listData.Add(beam.TopArea[ct] + beam.TLArea[ct] * data.frame_Section.t2[indice] / (data.frame_Section.t2[indice] * 2 + data.frame_Section.t3[indice] * 2));
                                    // Shear steel per station is the major shear area plus the
                                    // transverse torsion area. The torsional longitudinal area is
                                    // also kept on its own.
                                    Vrebar.listData.Add(beam.VMajorArea[ct] + beam.TTArea[ct]);
                                    Trecs.listData.Add(beam.TLArea[ct]);
                                    if (!error.texto.Contains(beam.ErrorSummary[ct])) error.texto.Add(beam.ErrorSummary[ct]);
                                    if (!warning.texto.Contains(beam.WarningSummary[ct])) warning.texto.Add(beam.WarningSummary[ct]);
                                }
                                // When the first collected message is empty and others follow, the
                                // empty one is dropped. A list holding only the empty string keeps
                                // it. The story loop tests the first message against the empty
                                // string to tell these two cases apart.
                                if (error.texto.Count > 1) if (error.texto[0] == "") error.texto.RemoveAt(0);
                                if (warning.texto.Count > 1) if (warning.texto[0] == "") warning.texto.RemoveAt(0);

                            //El area que se ingresa será la del software más el confinamiento requerido por torsion
                            data.Beam_Rebar.BotArea.Add(BotArea);
                            data.Beam_Rebar.TopArea.Add(TopArea);
                            data.Beam_Rebar.location.Add(location);
                            data.Beam_Rebar.Acerocortante.Add(Vrebar);
                            data.Beam_Rebar.Acerolongtorsion.Add(Trecs);
                            data.Beam_Rebar.warning.Add(warning);
                            data.Beam_Rebar.errors.Add(error);
                            data.Beam_Rebar.FrameName.Add(data.frame_Data.MyName[i]);
                            }
                        }
                        
                    }
                    else
                    {
                        // This branch handles columns and every section-designer frame that is not
                        // a beam. Section-designer frames are placed here even when their rebar
                        // type is not column.
                        if (auxiliar.mytipe == 1 || tipe == eFramePropType.SD)
                        {
                            if (tipe == eFramePropType.Rectangular || tipe == eFramePropType.Circle || tipe==eFramePropType.SD)
                            {
                                ListData Vreb = new ListData();
                                ListData location = new ListData();
                                Liststring warning = new Liststring();
                                Liststring error = new Liststring();

                                // Rectangular and circular columns get typerebar 1 and
                                // section-designer frames get 3. The story loop places both in the
                                // concrete column list.
                                if (tipe == eFramePropType.Rectangular || tipe == eFramePropType.Circle) data.frame_Data.typerebar.Add(1);else data.frame_Data.typerebar.Add(3);
                                if (mySapModel.DesignConcrete.GetResultsAvailable())
                                {
                                    ResultsColumn data2 = new ResultsColumn();
                                    // Reads one row per station and combination: location, PMM
                                    // area and ratio, major and minor shear areas, and messages.
                                    ret = mySapModel.DesignConcrete.GetSummaryResultsColumn(data.frame_Data.MyName[i], ref data2.NumberItems, ref data2.FrameName, ref data2.MyOption,
                                        ref data2.Location, ref data2.PMMCombo, ref data2.PMMArea, ref data2.PMMRatio,
                                        ref data2.VMajorCombo, ref data2.AVMajor, ref data2.VMinorCombo,
                                        ref data2.AVMinor, ref data2.ErrorSummary, ref data2.WarningSummary, ETABS2016.eItemType.Objects);

                                    if (data2.FrameName != null)
                                    {
                                        for (int jj = 0; jj < data2.AVMajor.Length; jj++)
                                        {
                                            if (!error.texto.Contains(data2.ErrorSummary[jj])) error.texto.Add(data2.ErrorSummary[jj]);
                                            if (!warning.texto.Contains(data2.WarningSummary[jj])) warning.texto.Add(data2.WarningSummary[jj]);
                                            // A PMM capacity ratio above 1 adds a warning that
                                            // names the combination. Warnings are deduplicated, so
                                            // each combination appears once.
                                            if (data2.PMMRatio[jj]>1 && !warning.texto.Contains("O/S #35 Capacity ratio exceeds limit on combo " + data2.PMMCombo[jj])) warning.texto.Add("O/S #35 Capacity ratio exceeds limit on combo " + data2.PMMCombo[jj]);

                                            // For each station, the larger of the major and minor
                                            // shear areas is kept as the column's shear steel.
                                            if (data2.AVMajor[jj] < data2.AVMinor[jj])
                                            {
                                                //Se recibe en m^2/m propio de la lectura de acero transversal del etabs
                                                Vreb.listData.Add(data2.AVMinor[jj]);
                                            }
                                            else
                                            {
                                                Vreb.listData.Add(data2.AVMajor[jj]);
                                            }
                                        }
                                        //Se recibe en metros propio de la lectura de la altura del etabs
                                        location.listData.AddRange(data2.Location);


                                    }

                                }
                                else
                                {
                                    // Without design results, three zero shear values, one zero
                                    // location and empty messages are stored. Every such column
                                    // still gets an entry in column_resultsJson.
                                    Vreb.listData.Add(0);
                                    Vreb.listData.Add(0);
                                    Vreb.listData.Add(0);
                                    location.listData.Add(0);
                                    warning.texto.Add("");
                                    error.texto.Add("");
                                }
                                if(tipe == eFramePropType.Rectangular || tipe == eFramePropType.Circle)
                                {
                                    // Rectangular and circular columns have their steel ratio
                                    // checked against the column limits. The ratio is shown as a
                                    // percentage by multiplying it by 100. A section below the
                                    // minimum or above the maximum adds one warning to this
                                    // column.
                                    if (parametros_calculo.cuantiaminimacol> data.frame_Section.cuantia[indice])
                                        warning.texto.Add("The amount of reinforcement on the column (" + data.frame_Section.cuantia[indice]*100 + "%) is less than minimum allowed for seismic desing (" + parametros_calculo.cuantiaminimacol * 100 + "%).");
                                    if (parametros_calculo.cuantiamaximacol < data.frame_Section.cuantia[indice])
                                        warning.texto.Add("The amount of reinforcement on the column (" + data.frame_Section.cuantia[indice] * 100 + "%) exceeds than maximum allowed for seismic desing (" + parametros_calculo.cuantiamaximacol * 100 + "%).");
                                }
                                // Same rule as for beams: a leading empty message is dropped only
                                // when real messages follow.
                                if (error.texto.Count > 1) if (error.texto[0] == "") error.texto.RemoveAt(0);
                                if (warning.texto.Count > 1) if (warning.texto[0] == "") warning.texto.RemoveAt(0);

                                // column_resultsJson gets one entry per column frame, not per
                                // section, keyed by frame name in ColumnName.
                                data.column_resultsJson.Acerocortante.Add(Vreb);
                                data.column_resultsJson.ColumnName.Add(data.frame_Data.MyName[i]);
                                data.column_resultsJson.location.Add(location);
                                data.column_resultsJson.warning.Add(warning);
                                data.column_resultsJson.errors.Add(error);

                            }
                            else
                            {
                                // Column-type rebar on a shape other than rectangle, circle or
                                // section designer gets typerebar 5. The story loop sends such
                                // vertical frames to the elevation list.
                                data.frame_Data.typerebar.Add(5);
                            }
                        }
                        else
                        {
                            // Remaining frames with a section but no column or beam rebar type get
                            // code 4. Each frame has now appended exactly one typerebar value.
                            if(tipe==eFramePropType.SD)data.frame_Data.typerebar.Add(3);else data.frame_Data.typerebar.Add(4);
                        }
                    }
                    
                }
                else
                {
                    // Section None gets code 0, which places the frame in no plan list.
                    data.frame_Data.typerebar.Add(0);
                }

            }

            //Extraer los datos de los grupos de creados en el modelo

            ret = mySapModel.GroupDef.GetNameList(ref auxiliar.NumberNames, ref auxiliar.MyName);

            //Llenar los arreglos para añadir cada elemento
            foreach (string s in data.planosdata.storys)
            {
                // Per-story collectors. auxiliar2 holds columns with read reinforcement (typerebar
                // 1 or 3), elevacion other vertical frames, auxiliar3 the beam chains and their
                // names, and dibujar other horizontal or sloped frames. Each collector is added to
                // planosdata once per story, so all these lists line up with storys.
                Liststoryscolumn auxiliar2 = new Liststoryscolumn();
                Liststorysbeam auxiliar3 = new Liststorysbeam();
                Liststoryscolumn elevacion = new Liststoryscolumn();
                Liststoryscolumn dibujar = new Liststoryscolumn();
                List<string> curveframename = new List<string>();
                List<string> nodraw = new List<string>();
                List<string> nodrawArea = new List<string>();
                // Numbers the curved chains within this story, so their names restart at beam1 on
                // each story.
                int iteraciones = 0;

                // Group names are matched on a case-insensitive prefix. curves and diagonal groups
                // add their frame members (type 2) to curveframename. nodraw groups add frames to
                // nodraw and areas (type 5) to nodrawArea. Names shorter than six characters are
                // ignored, and diagonal needs eight. The lists are rebuilt the same way for every
                // story.
                foreach (string lec1 in auxiliar.MyName)
                {
                    if (lec1.Length >= 6)
                    {
                        if (lec1.Substring(0, 6).ToLower() == "curves")
                        {
                            ret = mySapModel.GroupDef.GetAssignments(lec1, ref auxiliar.NumberNames, ref auxiliar.type, ref auxiliar.PointNames);
                            for (int i = 0; i < auxiliar.NumberNames; i++)
                            {
                                if (auxiliar.type[i] == 2) curveframename.Add(auxiliar.PointNames[i]);
                            }
                        }
                        else
                        {
                            if (lec1.Substring(0, 6).ToLower() == "nodraw")
                            {
                                ret = mySapModel.GroupDef.GetAssignments(lec1, ref auxiliar.NumberNames, ref auxiliar.type, ref auxiliar.PointNames);
                                for (int i = 0; i < auxiliar.NumberNames; i++)
                                {
                                    if (auxiliar.type[i] == 2) nodraw.Add(auxiliar.PointNames[i]);
                                    if (auxiliar.type[i] == 5) nodrawArea.Add(auxiliar.PointNames[i]);
                                }
                            }
                            if (lec1.Length >= 8)
                            {
                                if (lec1.Substring(0, 8).ToLower() == "diagonal")
                                {
                                    ret = mySapModel.GroupDef.GetAssignments(lec1, ref auxiliar.NumberNames, ref auxiliar.type, ref auxiliar.PointNames);
                                    for (int i = 0; i < auxiliar.NumberNames; i++)
                                    {
                                        if (auxiliar.type[i] == 2) curveframename.Add(auxiliar.PointNames[i]);
                                    }
                                }
                            }
                        }
                    }
                }
                string[] unique = null;
                List<string> puntosguia = new List<string>();

                //Los puntos guiás son todos los puntos que se encuentren al mismo nivel que dir
                ret = mySapModel.PointObj.GetNameListOnStory(s, ref auxiliar.NumberNames, ref unique);

                //Minímo y máximo para hallar las dimensiones en el plano PA
                data.planosdata.minX.Add(900000000);
                data.planosdata.minY.Add(900000000);
                data.planosdata.minZ.Add(900000000);
                data.planosdata.maxX.Add(-900000000);
                data.planosdata.maxY.Add(-900000000);
                data.planosdata.maxZ.Add(-900000000);

                // Each point on the story widens the X, Y and Z bounds. All six updates use the
                // index of the last entry, since the six lists grow together.
                foreach (string i in unique)
                {
                    double x = 0, y = 0, z = 0;
                    ret = mySapModel.PointObj.GetCoordCartesian(i, ref x, ref y, ref z, "Global");
                    if (data.planosdata.minX.Last() > x) data.planosdata.minX[data.planosdata.minX.Count - 1] = x;
                    if (data.planosdata.minY.Last() > y) data.planosdata.minY[data.planosdata.minX.Count - 1] = y;
                    if (data.planosdata.minZ.Last() > z) data.planosdata.minZ[data.planosdata.minX.Count - 1] = z;
                    if (data.planosdata.maxX.Last() < x) data.planosdata.maxX[data.planosdata.minX.Count - 1] = x;
                    if (data.planosdata.maxY.Last() < y) data.planosdata.maxY[data.planosdata.minX.Count - 1] = y;
                    if (data.planosdata.maxZ.Last() < z) data.planosdata.maxZ[data.planosdata.minX.Count - 1] = z;
                }

                // unique is cleared and then reused for the frame names of this story.
                unique = null;

                //En esta lista se añaden todos los elementos frames que se encuentran en el plano analizado.
                ret = mySapModel.FrameObj.GetNameListOnStory(s, ref auxiliar.NumberNames, ref unique);

                // Visits the frames on this story. auxiliar.NumberNames was set by the call above
                // as the count of unique, and it is read here before the chain code overwrites it.
                for (int j = 0; j < auxiliar.NumberNames; j++)
                {
                    string label = "", storyname = "";
                    // indexelement is the frame's position in MyName. It reads designorientation
                    // and typerebar, which the frame loop built in the same order.
                    int indexelement = Array.IndexOf(data.frame_Data.MyName, unique[j]);
                    ret = mySapModel.FrameObj.GetLabelFromName(unique[j], ref label, ref storyname);

                    // Frames in a nodraw group are left out of every plan list. Only frames whose
                    // label belongs to this story are placed in its plan.
                    if (!nodraw.Contains(unique[j]))
                    {
                        //Verifica que tipo de orientación tienen los aceros y los añade a diferente listado
                        if (s == storyname)
                        {
                            // Vertical frames: columns whose reinforcement was read (typerebar 1
                            // or 3) go to the concrete column list, and all other vertical frames
                            // go to the elevation list.
                            if(data.frame_Data.designorientation[indexelement] == 1)
                            {
                                if (data.frame_Data.typerebar[indexelement]==1 || data.frame_Data.typerebar[indexelement] == 3)
                                {
                                    //Añade todos los columnas a la categoria correspondiente
                                    auxiliar2.unique.Add(unique[j]);
                                    auxiliar2.label.Add(label);
                                }
                                else
                                {
                                    elevacion.unique.Add(unique[j]);
                                    elevacion.label.Add(label);
                                }
                            }
                            // Horizontal and sloped frames: beams start or join a chain, and other
                            // frames go to dibujar.
                            if (data.frame_Data.designorientation[indexelement] == 2 || data.frame_Data.designorientation[indexelement] == 3)
                            {
                                //Se añaden las vigas
                                if (data.frame_Data.typerebar[indexelement] == 2)
                                {
                                    // puntosguia holds the labels of beams already placed in a
                                    // chain on this story. A beam reached by an earlier chain does
                                    // not start a new one, and it is cleared when the story ends.
                                    if (!puntosguia.Contains(label))
                                    {
                                        //Este if es para verificar si se añadio un Story nuevo para que añada el nuevo plano de vigas
                                        //Añadir vigas 
                                        beamelevation auxbeam = new beamelevation(), auxbeam2 = new beamelevation();
                                        // auxbeam collects the chain while walking backward from
                                        // this beam through start points. auxbeam2 then receives
                                        // those entries reversed, followed by the forward walk
                                        // through end points. numobjetos, ObjectType, objectname
                                        // and numeroconect receive the results of every
                                        // GetConnectivity call in the chain.
                                        int numobjetos = 0;
                                        int[] ObjectType = null, numeroconect = null;
                                        string[] objectname = null;
                                        // indicev is the continue flag of each walk. indexbeam is
                                        // the frame being visited, and indexbeam2 the frame the
                                        // current step started from, because indexbeam can move on
                                        // to the next frame during the step.
                                        int indicev = 1, indexbeam = indexelement, indexbeam2 = indexbeam;
                                        List<string> listacurve = new List<string>(), listacurveArea = new List<string>();
                                        // Looks for the curves or diagonal group that holds this
                                        // beam. listacurve then holds that group's frames and
                                        // decides whether chain steps follow group membership
                                        // instead of straight lines. A curves match also appends
                                        // the marker Curve, which later names the chain beamN; a
                                        // diagonal match does not.
                                        foreach (string curvenames in auxiliar.MyName)
                                        {
                                            if (curvenames.Length >= 6)
                                            {
                                                if (curvenames.Substring(0, 6).ToLower() == "curves")
                                                {
                                                    listacurve.Clear();
                                                    listacurveArea.Clear();
                                                    ret = mySapModel.GroupDef.GetAssignments(curvenames, ref numobjetos, ref auxiliar.type, ref auxiliar.PointNames);
                                                    for (int i = 0; i < numobjetos; i++)
                                                    {
                                                        if (auxiliar.type[i] == 2) listacurve.Add(auxiliar.PointNames[i]);
                                                        if (auxiliar.type[i] == 5) listacurveArea.Add(auxiliar.PointNames[i]);
                                                    }
                                                    if (listacurve.Contains(data.frame_Data.MyName[indexbeam]))
                                                    {
                                                        listacurve.Add("Curve");
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    if (curvenames.Length >= 8 && curvenames.Substring(0, 8).ToLower() == "diagonal")
                                                    {
                                                        listacurve.Clear();
                                                        listacurveArea.Clear();
                                                        ret = mySapModel.GroupDef.GetAssignments(curvenames, ref numobjetos, ref auxiliar.type, ref auxiliar.PointNames);
                                                        for (int i = 0; i < numobjetos; i++)
                                                        {
                                                            if (auxiliar.type[i] == 2) listacurve.Add(auxiliar.PointNames[i]);
                                                            if (auxiliar.type[i] == 5) listacurveArea.Add(auxiliar.PointNames[i]);
                                                        }
                                                        if (listacurve.Contains(data.frame_Data.MyName[indexbeam]))
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Backward walk. Each pass adds one entry for indexbeam at
                                        // its start point and examines what meets that point. A
                                        // beam continuing on the same straight line, or, for group
                                        // chains, another member of listacurve, sets indicev and
                                        // becomes the next indexbeam. The loop stops when a pass
                                        // finds no continuation.
                                        while (indicev != 0)
                                        {
                                            indexbeam2 = indexbeam;
                                            indicev = 0;
                                            // indexframeinfo points at the beam's section in
                                            // frame_Section. auxindex points at its Beam_Rebar
                                            // entry and is -1 when the beam had no design results.
                                            int indexframeinfo = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexbeam]);
                                            int auxindex = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexbeam]);
                                            // V for this entry is the depth t3 of the beam that
                                            // starts at this point.
                                            auxbeam.V.Add(data.frame_Section.t3[indexframeinfo]);
                                            ret = mySapModel.FrameObj.GetLabelFromName(data.frame_Data.MyName[indexbeam], ref label, ref storyname);
                                            puntosguia.Add(label);
                                            auxbeam.unique.Add(data.frame_Data.MyName[indexbeam]);
                                            auxbeam.label.Add(label);
                                            // Every per-entry slot is appended now with a neutral
                                            // value. The code below fills these slots through the
                                            // last index, which is this entry's position once P
                                            // has been appended.
                                            auxbeam.C1.Add(0);
                                            auxbeam.C2.Add(0);
                                            auxbeam.hf.Add(0);
                                            auxbeam.wf.Add(0);
                                            auxbeam.namef.Add("");
                                            auxbeam.ejex.Add("");
                                            auxbeam.ejey.Add("");
                                            auxbeam.muro1.Add(0);
                                            auxbeam.muro2.Add(0);
                                            auxbeam.murof1.Add(0);
                                            auxbeam.murof2.Add(0);
                                            auxbeam.pier1.Add("");
                                            auxbeam.pier2.Add("");
                                            auxbeam.pierf1.Add("");
                                            auxbeam.pierf2.Add("");
                                            //Este if está solucionara el hecho de que si el index es -1 es porque los elementos son antiguos y estos quedan con el acero mínimo
                                            if (auxindex == -1)
                                            {
                                                auxbeam.acerocorridotop.Add(data.frame_Section.Cuantiaminima[indexframeinfo]);
                                                auxbeam.acerocorridobot.Add(data.frame_Section.Cuantiaminima[indexframeinfo]);
                                            }
                                            else
                                            {
                                                // Continuous top and bottom steel is the smallest
                                                // required area along the beam, but never less than
                                                // the section minimum. Stations needing 4, 2.5 and 6
                                                // with a minimum of 3 give 3.
                                                auxbeam.acerocorridotop.Add(Math.Max(data.Beam_Rebar.TopArea[auxindex].listData.Min(),data.frame_Section.Cuantiaminima[indexframeinfo]));
                                                auxbeam.acerocorridobot.Add(Math.Max(data.Beam_Rebar.BotArea[auxindex].listData.Min(), data.frame_Section.Cuantiaminima[indexframeinfo]));
                                                // Messages are copied only when the first one is not
                                                // empty, which skips the single-empty-entry case
                                                // left by the results step.
                                                if(data.Beam_Rebar.warning[auxindex].texto[0]!="")
                                                    foreach(string message in data.Beam_Rebar.warning[auxindex].texto)
                                                    {
                                                        auxbeam2.warning.Add(message);
                                                    }
                                                if (data.Beam_Rebar.errors[auxindex].texto[0] != "")
                                                    foreach (string message in data.Beam_Rebar.errors[auxindex].texto)
                                                    {
                                                        auxbeam2.errors.Add(message);
                                                    }
                                            }

                                            // Beam along X (both ends share Y) that is not in
                                            // listacurve. Its station P is the X of its start
                                            // point.
                                            if (data.frame_Data.Point1Y[indexbeam] == data.frame_Data.Point2Y[indexbeam]&&!listacurve.Contains(data.frame_Data.MyName[indexbeam]))
                                            {
                                                auxbeam.P.Add(data.frame_Data.Point1X[indexbeam]);
                                                //Buscar los puntos verticales para poder calcular las distancias y hacer mas facil el diseño.
                                                int tempcaja = data.planosdata.OrdinateX.FindIndex(n => n == (data.frame_Data.Point1X[indexbeam] + data.planosdata.Xo));
                                                if (tempcaja != -1) auxbeam.ejex[auxbeam.ejex.Count - 1] = data.planosdata.GridLineIDX[tempcaja];
                                                tempcaja = data.planosdata.OrdinateY.FindIndex(n => n == (data.frame_Data.Point1Y[indexbeam] + data.planosdata.Yo));
                                                if (tempcaja != -1) auxbeam.ejey[auxbeam.ejey.Count - 1] = data.planosdata.GridLineIDY[tempcaja];
                                                // The connections at the start point decide the
                                                // column widths, the transverse beam and the next
                                                // beam to the left.
                                                ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName1[indexbeam], ref numobjetos, ref ObjectType, ref objectname, ref numeroconect);

                                                for (int i = 0; i < numobjetos; i++)
                                                {
                                                    int indexs = Array.IndexOf(data.frame_Data.MyName, objectname[i]);
                                                    ret = mySapModel.FrameObj.GetLabelFromName(objectname[i], ref label, ref storyname);
                                                    // Frames whose label is already in the chain are
                                                    // ignored, which keeps the walk from stepping back
                                                    // onto a beam it has already visited.
                                                    if (!auxbeam.label.Contains(label) && ObjectType[i] == 2)
                                                    {
                                                        // Only beams and columns with read reinforcement
                                                        // (typerebar 1, 2 or 3) count, and only when they
                                                        // are outside the nodraw groups.
                                                        if (!nodraw.Contains(objectname[i]) && (data.frame_Data.typerebar[indexs] == 2 || data.frame_Data.typerebar[indexs] == 1 || data.frame_Data.typerebar[indexs] == 3))
                                                        {
                                                            //Verifica si es viga o columna
                                                            indexframeinfo = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexs]);
                                                            if (data.frame_Data.designorientation[indexs] == 1)
                                                            {
                                                                // A column whose top point is at either end of the
                                                                // beam sets C2, and any other connected column sets
                                                                // C1. For a beam along X, the column's width is t3
                                                                // when its local-axis angle is exactly 0 or 180, and
                                                                // t2 otherwise.
                                                                if (data.frame_Data.PointName2[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                {
                                                                    if (data.frame_Data.Angle[indexs] == 0 || data.frame_Data.Angle[indexs] == 180) auxbeam.C2[auxbeam.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam.C2[auxbeam.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                }
                                                                else
                                                                {
                                                                    if (data.frame_Data.Angle[indexs] == 0 || data.frame_Data.Angle[indexs] == 180) auxbeam.C1[auxbeam.C1.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam.C1[auxbeam.C1.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                }

                                                            }
                                                            else if(data.frame_Data.designorientation[indexs] == 2 && data.frame_Data.typerebar[indexs] == 2)
                                                            {
                                                                // A beam on the same Y line, also running along X
                                                                // and outside listacurve, continues the chain. Any
                                                                // other connected beam is recorded as the transverse
                                                                // beam at this station, with its depth, width and
                                                                // section name.
                                                                if(data.frame_Data.Point1Y[indexs] == data.frame_Data.Point2Y[indexs] && data.frame_Data.Point1Y[indexbeam] == data.frame_Data.Point1Y[indexs] && !listacurve.Contains(objectname[i]))
                                                                {
                                                                    indicev = 1;
                                                                    indexbeam = indexs;
                                                                }
                                                                else
                                                                {
                                                                    auxbeam.hf[auxbeam.P.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                    auxbeam.wf[auxbeam.P.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                    auxbeam.namef[auxbeam.P.Count - 1] = data.frame_Section.MyNames[indexframeinfo];
                                                                }
                                                            }
                                                            
                                                        }
                                                    }

                                                }
                                                // A second pass over the same connections looks only
                                                // at vertical walls (area orientation 1) that are
                                                // outside nodrawArea and are known in area_data.
                                                for (int i = 0; i < numobjetos; i++)
                                                {
                                                    if (ObjectType[i] == 5)
                                                    {
                                                        if (!nodrawArea.Contains(objectname[i]))
                                                        {
                                                            int indexepro = data.area_data.unique.FindIndex(n => n == objectname[i]);
                                                            if (indexepro != -1)
                                                            {
                                                                //Verifica que el muro leído esté orientado igual que el plano, en x o y
                                                                if (data.area_data.DesignOrientation[indexepro] == 1)
                                                                {
                                                                    // cambiomuro1 is set when the wall has a vertex at
                                                                    // Point2 of indexbeam2, the frame this step started
                                                                    // from. finaldelista stays true unless the wall also
                                                                    // touches Point1 of indexbeam, which may already be
                                                                    // the next frame found above. cambiomuro2 is set
                                                                    // when the wall has a vertex higher than an end of
                                                                    // indexbeam2 that is not one of its ends, meaning
                                                                    // the wall rises above the beam.
                                                                    bool cambiomuro1 = false, cambiomuro2 = false, finaldelista = true;
                                                                    //Verificar si estoy leyendo un muro que está a un lado
                                                                    for (int k = 0; k < data.area_data.pointsX[indexepro].listData.Count; k++)
                                                                    {
                                                                        //Punto final es este
                                                                        //Definir dónde está el muro
                                                                        if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point2X[indexbeam2] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point2Y[indexbeam2] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point2Z[indexbeam2]) cambiomuro1 = true;
                                                                        //Determinar si el punto actual es el ultimo del patch o no.
                                                                        if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point1X[indexbeam] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point1Y[indexbeam] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point1Z[indexbeam]) finaldelista = false;
                                                                        //Trabajo con los punto mayor y menor en Z.
                                                                        if (data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point2Z[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point1Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point2X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point2Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point2Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point1X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point1Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point1Z[indexbeam2])
                                                                                    cambiomuro2 = true;
                                                                    }
                                                                    // A wall not touching Point2 of indexbeam2 is stored
                                                                    // at this station only when finaldelista holds. That
                                                                    // is the case when no next frame was found
                                                                    // (indexbeam equals indexbeam2) or when the next
                                                                    // frame does not share the wall.
                                                                    if (!cambiomuro1)
                                                                    {
                                                                        //Almacenar las piers de acuerdo a la predominancia que tengan en la lista

                                                                        if (indexbeam == indexbeam2) finaldelista = true;
                                                                        if (finaldelista)
                                                                        {
                                                                            if (cambiomuro2)
                                                                            {
                                                                                // A rising wall goes to murof1 and any other to
                                                                                // murof2, each with its pier name, at the current
                                                                                // station.
                                                                                auxbeam.murof1[auxbeam.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                auxbeam.pierf1[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                            }
                                                                            else
                                                                            {
                                                                                auxbeam.murof2[auxbeam.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                auxbeam.pierf2[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A wall touching Point2 of indexbeam2 sets this
                                                                        // entry's muro1 (rising) or muro2 (not rising) to -1
                                                                        // and records its pier. The same counter of the
                                                                        // previous entry is decremented. When the same kind
                                                                        // of wall is found on three consecutive entries,
                                                                        // they end as -2, -2 and -1.
                                                                        if (cambiomuro2)
                                                                        {
                                                                            auxbeam.muro1[auxbeam.P.Count - 1] = -1;
                                                                            auxbeam.pier1[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                            if (auxbeam.P.Count != 1) auxbeam.muro1[auxbeam.P.Count - 2]--;
                                                                        }
                                                                        else
                                                                        {
                                                                            auxbeam.muro2[auxbeam.P.Count - 1] = -1;
                                                                            auxbeam.pier2[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                            if(auxbeam.P.Count!=1) auxbeam.muro2[auxbeam.P.Count - 2]--;
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Beam along Y (both ends share X). The steps are
                                                // the same as for X, with Y as the station
                                                // coordinate. The column test is swapped: t3 is used
                                                // when the angle is 90 or 270.
                                                if (data.frame_Data.Point1X[indexbeam] == data.frame_Data.Point2X[indexbeam] && !listacurve.Contains(data.frame_Data.MyName[indexbeam]))
                                                {
                                                    auxbeam.P.Add(data.frame_Data.Point1Y[indexbeam]);
                                                    //Buscar los puntos verticales para poder calcular las distancias y hacer mas facil el diseño.
                                                    int tempcaja = data.planosdata.OrdinateX.FindIndex(n => n == (data.frame_Data.Point1X[indexbeam] + data.planosdata.Xo));
                                                    if (tempcaja != -1) auxbeam.ejex[auxbeam.ejex.Count - 1] = data.planosdata.GridLineIDX[tempcaja];
                                                    tempcaja = data.planosdata.OrdinateY.FindIndex(n => n == (data.frame_Data.Point1Y[indexbeam] + data.planosdata.Yo));
                                                    if (tempcaja != -1) auxbeam.ejey[auxbeam.ejey.Count - 1] = data.planosdata.GridLineIDY[tempcaja];
                                                    ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName1[indexbeam], ref numobjetos, ref ObjectType, ref objectname, ref numeroconect);

                                                    for (int i = 0; i < numobjetos; i++)
                                                    {
                                                        int indexs = Array.IndexOf(data.frame_Data.MyName, objectname[i]);
                                                        ret = mySapModel.FrameObj.GetLabelFromName(objectname[i], ref label, ref storyname);
                                                        if (!auxbeam.label.Contains(label) && ObjectType[i] == 2)
                                                        {
                                                            if (!nodraw.Contains(objectname[i]) && (data.frame_Data.typerebar[indexs] == 2 || data.frame_Data.typerebar[indexs] == 1 || data.frame_Data.typerebar[indexs] == 3))
                                                            {
                                                                //Verifica si es viga o columna
                                                                indexframeinfo = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexs]);
                                                                if (data.frame_Data.designorientation[indexs] == 1)
                                                                {
                                                                    if (data.frame_Data.PointName2[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                    {
                                                                        if (data.frame_Data.Angle[indexs] == 90 || data.frame_Data.Angle[indexs] == 270) auxbeam.C2[auxbeam.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam.C2[auxbeam.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (data.frame_Data.Angle[indexs] == 90 || data.frame_Data.Angle[indexs] == 270) auxbeam.C1[auxbeam.C1.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam.C1[auxbeam.C1.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                    }

                                                                }
                                                                else if (data.frame_Data.designorientation[indexs] == 2 && data.frame_Data.typerebar[indexs] == 2)
                                                                {
                                                                    // Continuation needs another beam that also runs
                                                                    // along Y, lies on the same X line and is outside
                                                                    // listacurve.
                                                                    if (data.frame_Data.Point1X[indexs] == data.frame_Data.Point2X[indexs] && data.frame_Data.Point1X[indexbeam] == data.frame_Data.Point1X[indexs] && !listacurve.Contains(objectname[i]))
                                                                    {
                                                                        indicev = 1;
                                                                        indexbeam = indexs;
                                                                    }
                                                                    else
                                                                    {
                                                                        auxbeam.hf[auxbeam.P.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                        auxbeam.wf[auxbeam.P.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                        auxbeam.namef[auxbeam.P.Count - 1] = data.frame_Section.MyNames[indexframeinfo];
                                                                    }
                                                                }
                                                                
                                                            }
                                                        }

                                                    }
                                                    // Walls at the start of a Y beam are handled exactly
                                                    // as for X beams, using the same cambiomuro1,
                                                    // finaldelista and cambiomuro2 tests.
                                                    for (int i = 0; i < numobjetos; i++)
                                                    {
                                                        if (ObjectType[i] == 5)
                                                        {
                                                            if (!nodrawArea.Contains(objectname[i]))
                                                            {
                                                                int indexepro = data.area_data.unique.FindIndex(n => n == objectname[i]);
                                                                if (indexepro != -1)
                                                                {
                                                                    //Verifica que el muro leído esté orientado igual que el plano, en x o y
                                                                    if (data.area_data.DesignOrientation[indexepro] == 1)
                                                                    {
                                                                        bool cambiomuro1 = false, cambiomuro2 = false, finaldelista = true;
                                                                        //Verificar si estoy leyendo un muro que está a un lado
                                                                        for (int k = 0; k < data.area_data.pointsX[indexepro].listData.Count; k++)
                                                                        {
                                                                            //Punto final es este
                                                                            //Definir dónde está el muro
                                                                            if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point2X[indexbeam2] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point2Y[indexbeam2] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point2Z[indexbeam2]) cambiomuro1 = true;
                                                                            //Determinar si el punto actual es el ultimo del patch o no.
                                                                            if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point1X[indexbeam] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point1Y[indexbeam] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point1Z[indexbeam]) finaldelista = false;
                                                                            //Trabajo con los punto mayor y menor en Z.
                                                                            if (data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point2Z[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point1Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point2X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point2Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point2Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point1X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point1Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point1Z[indexbeam2])
                                                                                    cambiomuro2 = true;
                                                                        }
                                                                        if (!cambiomuro1)
                                                                        {
                                                                            //Almacenar las piers de acuerdo a la predominancia que tengan en la lista

                                                                            if (indexbeam == indexbeam2) finaldelista = true;
                                                                            if (finaldelista)
                                                                            {
                                                                                if (cambiomuro2)
                                                                                {
                                                                                    auxbeam.murof1[auxbeam.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                    auxbeam.pierf1[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                }
                                                                                else
                                                                                {
                                                                                    auxbeam.murof2[auxbeam.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                    auxbeam.pierf2[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (cambiomuro2)
                                                                            {
                                                                                auxbeam.muro1[auxbeam.P.Count - 1] = -1;
                                                                                auxbeam.pier1[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                if (auxbeam.P.Count != 1) auxbeam.muro1[auxbeam.P.Count - 2]--;
                                                                            }
                                                                            else
                                                                            {
                                                                                auxbeam.muro2[auxbeam.P.Count - 1] = -1;
                                                                                auxbeam.pier2[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                if (auxbeam.P.Count != 1) auxbeam.muro2[auxbeam.P.Count - 2]--;
                                                                            }
                                                                        }

                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Chain members in listacurve use stations measured
                                                    // along the chain. The first entry is 0, and each
                                                    // earlier beam starts one 3D length before the
                                                    // previous station, so lengths 3 and then 4 give 0
                                                    // and then -4. Sloped frames outside the group also
                                                    // get a station this way but are not examined
                                                    // further.
                                                    if (listacurve.Contains(data.frame_Data.MyName[indexbeam]))
                                                    {
                                                        //Si es un elemento inclinado añado la dimensión final menos la que tenía antes para medir la distancia
                                                        auxbeam.P.Add(auxbeam.label.Count == 1 ? 0 : (auxbeam.P[auxbeam.P.Count - 1] - Vector3.Distance(new Vector3(data.frame_Data.Point1X[indexbeam], data.frame_Data.Point1Y[indexbeam], data.frame_Data.Point1Z[indexbeam]), new Vector3(data.frame_Data.Point2X[indexbeam], data.frame_Data.Point2Y[indexbeam], data.frame_Data.Point2Z[indexbeam]))));
                                                        //Buscar los puntos verticales para poder calcular las distancias y hacer mas facil el diseño.
                                                        int tempcaja = data.planosdata.OrdinateX.FindIndex(n => n == (data.frame_Data.Point1X[indexbeam] + data.planosdata.Xo));
                                                        if (tempcaja != -1) auxbeam.ejex[auxbeam.ejex.Count - 1] = data.planosdata.GridLineIDX[tempcaja];
                                                        tempcaja = data.planosdata.OrdinateY.FindIndex(n => n == (data.frame_Data.Point1Y[indexbeam] + data.planosdata.Yo));
                                                        if (tempcaja != -1) auxbeam.ejey[auxbeam.ejey.Count - 1] = data.planosdata.GridLineIDY[tempcaja];
                                                        // Connectivity is read at the start point, as on
                                                        // straight chains, to find columns, transverse beams
                                                        // and the previous group member.
                                                        ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName1[indexbeam], ref numobjetos, ref ObjectType, ref objectname, ref numeroconect);

                                                        for (int i = 0; i < numobjetos; i++)
                                                        {
                                                            int indexs = Array.IndexOf(data.frame_Data.MyName, objectname[i]);
                                                            ret = mySapModel.FrameObj.GetLabelFromName(objectname[i], ref label, ref storyname);
                                                            if (!auxbeam.label.Contains(label) && ObjectType[i] == 2)
                                                            {
                                                                if (!nodraw.Contains(objectname[i]) && (data.frame_Data.typerebar[indexs] == 1 || data.frame_Data.typerebar[indexs] == 2 || data.frame_Data.typerebar[indexs] == 3))
                                                                {
                                                                    //Verifica si es viga o columna
                                                                    indexframeinfo = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexs]);
                                                                    if (data.frame_Data.designorientation[indexs] == 1)
                                                                    {
                                                                        // For columns that meet a group segment, the
                                                                        // column's horizontal spans choose the axis rule: a
                                                                        // larger X span uses the 0/180 rule and otherwise
                                                                        // the 90/270 rule applies. C2 is set when the
                                                                        // column's top point is one of the beam's ends, and
                                                                        // C1 when its bottom point is.
                                                                        if (Math.Abs(data.frame_Data.Point1X[indexs] - data.frame_Data.Point2X[indexs]) > Math.Abs(data.frame_Data.Point1Y[indexs] - data.frame_Data.Point2Y[indexs]))
                                                                        {
                                                                            if (data.frame_Data.PointName2[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                            {
                                                                                if (data.frame_Data.Angle[indexs] == 0 || data.frame_Data.Angle[indexs] == 180) auxbeam.C2[auxbeam.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam.C2[auxbeam.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            }
                                                                            else if (data.frame_Data.PointName1[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName1[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                            {
                                                                                if (data.frame_Data.Angle[indexs] == 0 || data.frame_Data.Angle[indexs] == 180) auxbeam.C1[auxbeam.C1.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam.C1[auxbeam.C1.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (data.frame_Data.PointName2[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                            {
                                                                                if (data.frame_Data.Angle[indexs] == 90 || data.frame_Data.Angle[indexs] == 270) auxbeam.C2[auxbeam.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam.C2[auxbeam.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            }
                                                                            else if (data.frame_Data.PointName1[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName1[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                            {
                                                                                if (data.frame_Data.Angle[indexs] == 90 || data.frame_Data.Angle[indexs] == 270) auxbeam.C1[auxbeam.C1.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam.C1[auxbeam.C1.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            }
                                                                        }
                                                                        

                                                                    }
                                                                    else if (data.frame_Data.designorientation[indexs] == 2 || data.frame_Data.designorientation[indexs] == 3)
                                                                    {
                                                                        // Any connected horizontal or sloped frame that is
                                                                        // in listacurve continues the chain, whatever its
                                                                        // direction. Others become the transverse beam of
                                                                        // this station.
                                                                        if (listacurve.Contains(objectname[i]))
                                                                        {
                                                                            indicev = 1;
                                                                            indexbeam = indexs;
                                                                        }
                                                                        else
                                                                        {
                                                                            auxbeam.hf[auxbeam.P.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                            auxbeam.wf[auxbeam.P.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            auxbeam.namef[auxbeam.P.Count - 1] = data.frame_Section.MyNames[indexframeinfo];
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                        // Walls at a group station use the same three tests
                                                        // and the same storage rules as on straight chains.
                                                        for (int i = 0; i < numobjetos; i++)
                                                        {
                                                            if (ObjectType[i] == 5)
                                                            {
                                                                if (!nodrawArea.Contains(objectname[i]))
                                                                {
                                                                    int indexepro = data.area_data.unique.FindIndex(n => n == objectname[i]);
                                                                    if (indexepro != -1)
                                                                    {
                                                                        //Verifica que el muro leído esté orientado igual que el plano, en x o y
                                                                        if (data.area_data.DesignOrientation[indexepro] == 1)
                                                                        {
                                                                            bool cambiomuro1 = false, cambiomuro2 = false, finaldelista = true;
                                                                            //Verificar si estoy leyendo un muro que está a un lado
                                                                            for (int k = 0; k < data.area_data.pointsX[indexepro].listData.Count; k++)
                                                                            {
                                                                                //Punto final es este
                                                                                //Definir dónde está el muro
                                                                                if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point2X[indexbeam2] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point2Y[indexbeam2] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point2Z[indexbeam2]) cambiomuro1 = true;
                                                                                //Determinar si el punto actual es el ultimo del patch o no.
                                                                                if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point1X[indexbeam] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point1Y[indexbeam] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point1Z[indexbeam]) finaldelista = false;
                                                                                //Trabajo con los punto mayor y menor en Z.
                                                                                if (data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point2Z[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point1Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point2X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point2Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point2Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point1X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point1Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point1Z[indexbeam2])
                                                                                        cambiomuro2 = true;
                                                                            }
                                                                            if (!cambiomuro1)
                                                                            {
                                                                                //Almacenar las piers de acuerdo a la predominancia que tengan en la lista

                                                                                if (indexbeam == indexbeam2) finaldelista = true;
                                                                                if (finaldelista)
                                                                                {
                                                                                    if (cambiomuro2)
                                                                                    {
                                                                                        auxbeam.murof1[auxbeam.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                        auxbeam.pierf1[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        auxbeam.murof2[auxbeam.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                        auxbeam.pierf2[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (cambiomuro2)
                                                                                {
                                                                                    auxbeam.muro1[auxbeam.P.Count - 1] = -1;
                                                                                    auxbeam.pier1[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                    if (auxbeam.P.Count != 1) auxbeam.muro1[auxbeam.P.Count - 2]--;
                                                                                }
                                                                                else
                                                                                {
                                                                                    auxbeam.muro2[auxbeam.P.Count - 1] = -1;
                                                                                    auxbeam.pier2[auxbeam.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                    if (auxbeam.P.Count != 1) auxbeam.muro2[auxbeam.P.Count - 2]--;
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //Si es un elemento inclinado añado la dimensión final menos la que tenía antes para medir la distancia
                                                        auxbeam.P.Add(auxbeam.label.Count == 1 ? 0 : (auxbeam.P[auxbeam.P.Count - 1] - Vector3.Distance(new Vector3(data.frame_Data.Point1X[indexbeam], data.frame_Data.Point1Y[indexbeam], data.frame_Data.Point1Z[indexbeam]), new Vector3(data.frame_Data.Point2X[indexbeam], data.frame_Data.Point2Y[indexbeam], data.frame_Data.Point2Z[indexbeam]))));
                                                    }
                                                }
                                            }
                                        }

                                        //volver a recibir los datos de la vigas dependiendo de la orientación que tengan
                                        while (auxbeam.P.Count > auxbeam2.P.Count)
                                        {
                                            // auxbeam2 starts with no stations, so this loop
                                            // copies every backward entry once, in reverse, and
                                            // afterwards the counts are equal and the while ends.
                                            // auxbeam2 then begins at the first beam of the chain
                                            // and ends with the start station of the beam that
                                            // began the walk. Only messages were added to auxbeam2
                                            // before this point.
                                            for (int ct = 0; ct < auxbeam.P.Count; ct++)
                                            {
                                                auxbeam2.C1.Add(auxbeam.C1[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.C2.Add(auxbeam.C2[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.V.Add(auxbeam.V[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.P.Add(auxbeam.P[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.label.Add(auxbeam.label[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.unique.Add(auxbeam.unique[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.acerocorridotop.Add(auxbeam.acerocorridotop[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.acerocorridobot.Add(auxbeam.acerocorridobot[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.wf.Add(auxbeam.wf[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.hf.Add(auxbeam.hf[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.namef.Add(auxbeam.namef[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.ejex.Add(auxbeam.ejex[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.ejey.Add(auxbeam.ejey[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.muro1.Add(auxbeam.muro1[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.muro2.Add(auxbeam.muro2[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.murof1.Add(auxbeam.murof1[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.murof2.Add(auxbeam.murof2[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.pier1.Add(auxbeam.pier1[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.pier2.Add(auxbeam.pier2[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.pierf1.Add(auxbeam.pierf1[auxbeam.P.Count - (ct + 1)]);
                                                auxbeam2.pierf2.Add(auxbeam.pierf2[auxbeam.P.Count - (ct + 1)]);
                                            }
                                        }

                                        //Volver a recibir los datos de la vigas dependiendo de la orientación que tengan
                                        indicev = 1;
                                        // The forward walk restarts from the beam that began the
                                        // chain.
                                        indexbeam = indexelement;
                                        indexbeam2 = indexbeam;

                                        // Forward walk. Each pass adds one station at the end
                                        // point of indexbeam. When a continuing beam is found, the
                                        // current station's V becomes that beam's depth, and the
                                        // beam's name, label and continuous steel are appended.
                                        // Stations therefore outnumber beams by one, and the last
                                        // station keeps V = 0.
                                        while (indicev != 0)
                                        {
                                            indexbeam2 = indexbeam;
                                            // Messages of each beam visited are gathered again
                                            // here, including those of the beam that began the
                                            // chain.
                                            int auxindex = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexbeam]);
                                            if (auxindex != -1)
                                            {
                                                if (data.Beam_Rebar.warning[auxindex].texto[0] != "")
                                                    foreach (string message in data.Beam_Rebar.warning[auxindex].texto)
                                                    {
                                                        auxbeam2.warning.Add(message);
                                                    }
                                                if (data.Beam_Rebar.errors[auxindex].texto[0] != "")
                                                    foreach (string message in data.Beam_Rebar.errors[auxindex].texto)
                                                    {
                                                        auxbeam2.errors.Add(message);
                                                    }
                                            }

                                            // The same neutral per-station slots as in the
                                            // backward walk, filled below by the last index.
                                            auxbeam2.C1.Add(0);
                                            auxbeam2.C2.Add(0);
                                            auxbeam2.V.Add(0);
                                            auxbeam2.hf.Add(0);
                                            auxbeam2.wf.Add(0);
                                            auxbeam2.namef.Add("");
                                            auxbeam2.ejex.Add("");
                                            auxbeam2.ejey.Add("");
                                            auxbeam2.muro1.Add(0);
                                            auxbeam2.muro2.Add(0);
                                            auxbeam2.murof1.Add(0);
                                            auxbeam2.murof2.Add(0);
                                            auxbeam2.pier1.Add("");
                                            auxbeam2.pier2.Add("");
                                            auxbeam2.pierf1.Add("");
                                            auxbeam2.pierf2.Add("");
                                            indicev = 0;
                                            // Beam along X outside listacurve. Its end X becomes
                                            // the station, and connectivity is read at the end
                                            // point.
                                            if (data.frame_Data.Point1Y[indexbeam] == data.frame_Data.Point2Y[indexbeam] && !listacurve.Contains(data.frame_Data.MyName[indexbeam]))
                                            {
                                                auxbeam2.P.Add(data.frame_Data.Point2X[indexbeam]);
                                                //Buscar los puntos verticales para poder calcular las distancias y hacer mas facil el diseño.
                                                int tempcaja = data.planosdata.OrdinateX.FindIndex(n => n == (data.frame_Data.Point2X[indexbeam] + data.planosdata.Xo));
                                                if (tempcaja != -1) auxbeam2.ejex[auxbeam2.ejex.Count - 1] = data.planosdata.GridLineIDX[tempcaja];
                                                tempcaja = data.planosdata.OrdinateY.FindIndex(n => n == (data.frame_Data.Point2Y[indexbeam] + data.planosdata.Yo));
                                                if (tempcaja != -1) auxbeam2.ejey[auxbeam2.ejey.Count - 1] = data.planosdata.GridLineIDY[tempcaja];
                                                // Refreshes label and storyname for this beam before
                                                // the connection loop reuses them.
                                                ret = mySapModel.FrameObj.GetLabelFromName(data.frame_Data.MyName[indexbeam], ref label, ref storyname);
                                                ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName2[indexbeam], ref numobjetos, ref ObjectType, ref objectname, ref numeroconect);

                                                for (int i = 0; i < numobjetos; i++)
                                                {
                                                    int indexs = Array.IndexOf(data.frame_Data.MyName, objectname[i]);
                                                    ret = mySapModel.FrameObj.GetLabelFromName(objectname[i], ref label, ref storyname);
                                                    // Frames already in auxbeam2, which now holds the
                                                    // backward part of the chain, are ignored, so the
                                                    // walk cannot turn back.
                                                    if (!auxbeam2.label.Contains(label) && ObjectType[i] == 2)
                                                    {
                                                        if (!nodraw.Contains(objectname[i]) && (data.frame_Data.typerebar[indexs] == 1 || data.frame_Data.typerebar[indexs] == 2 || data.frame_Data.typerebar[indexs] == 3))
                                                        {
                                                            //Verifica si es viga o columna
                                                            int indexframeinfo = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexs]);
                                                            if (data.frame_Data.designorientation[indexs] == 1)
                                                            {
                                                                if (data.frame_Data.PointName2[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                {
                                                                    // Column widths at the end station follow the same
                                                                    // C1/C2 and 0/180 rules as in the backward walk.
                                                                    if (data.frame_Data.Angle[indexs] == 0 || data.frame_Data.Angle[indexs] == 180) auxbeam2.C2[auxbeam2.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam2.C2[auxbeam2.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                }
                                                                else
                                                                {
                                                                    if (data.frame_Data.Angle[indexs] == 0 || data.frame_Data.Angle[indexs] == 180) auxbeam2.C1[auxbeam2.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam2.C1[auxbeam2.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                }
                                                            }
                                                            else if (data.frame_Data.designorientation[indexs] == 2 && data.frame_Data.typerebar[indexs] == 2)
                                                            {
                                                                // A beam along X on the same Y line continues
                                                                // forward. Its name, label and continuous steel are
                                                                // appended here because the forward walk records
                                                                // beams when they are found, not when they are
                                                                // visited.
                                                                if (data.frame_Data.Point1Y[indexs] == data.frame_Data.Point2Y[indexs] && data.frame_Data.Point2Y[indexbeam] == data.frame_Data.Point2Y[indexs] && !listacurve.Contains(objectname[i]))
                                                                {
                                                                    // The current station's V takes the next beam's
                                                                    // depth; the next pass adds that beam's end station.
                                                                    auxbeam2.V[auxbeam2.V.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                    puntosguia.Add(label);
                                                                    auxbeam2.unique.Add(data.frame_Data.MyName[indexs]);
                                                                    auxbeam2.label.Add(label);
                                                                    int auxindexs = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexs]);
                                                                    if (auxindexs == -1)
                                                                    {
                                                                        auxbeam2.acerocorridotop.Add(data.frame_Section.Cuantiaminima[indexframeinfo]);
                                                                        auxbeam2.acerocorridobot.Add(data.frame_Section.Cuantiaminima[indexframeinfo]);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Continuous steel for the newly found beam uses the
                                                                        // same rule: its minimum required area, but at least
                                                                        // the section minimum.
                                                                        auxbeam2.acerocorridotop.Add(Math.Max(data.Beam_Rebar.TopArea[auxindexs].listData.Min(), data.frame_Section.Cuantiaminima[indexframeinfo]));
                                                                        auxbeam2.acerocorridobot.Add(Math.Max(data.Beam_Rebar.BotArea[auxindexs].listData.Min(), data.frame_Section.Cuantiaminima[indexframeinfo]));
                                                                    }
                                                                    indicev = 1;
                                                                    indexbeam = indexs;
                                                                }
                                                                else
                                                                {
                                                                    // A connected beam that does not continue is the
                                                                    // transverse beam at this end station.
                                                                    auxbeam2.hf[auxbeam2.P.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                    auxbeam2.wf[auxbeam2.P.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                    auxbeam2.namef[auxbeam2.P.Count - 1] = data.frame_Section.MyNames[indexframeinfo];
                                                                }
                                                            }
                                                            
                                                        }
                                                    }
                                                }
                                                for (int i = 0; i < numobjetos; i++)
                                                {
                                                    if (ObjectType[i] == 5)
                                                    {
                                                        if (!nodrawArea.Contains(objectname[i]))
                                                        {
                                                            int indexepro = data.area_data.unique.FindIndex(n => n == objectname[i]);
                                                            if (indexepro != -1)
                                                            {
                                                                //Verifica que el muro leído esté orientado igual que el plano, en x o y
                                                                if (data.area_data.DesignOrientation[indexepro] == 1)
                                                                {
                                                                    // Mirrored wall tests for the forward direction:
                                                                    // cambiomuro1 looks at Point1 of indexbeam2 and
                                                                    // finaldelista at Point2 of indexbeam.
                                                                    bool cambiomuro1 = false, cambiomuro2 = false, finaldelista = true;
                                                                    //Verificar si estoy leyendo un muro que está a un lado
                                                                    for (int k = 0; k < data.area_data.pointsX[indexepro].listData.Count; k++)
                                                                    {
                                                                        //Definir dónde está el muro
                                                                        if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point1X[indexbeam2] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point1Y[indexbeam2] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point1Z[indexbeam2]) cambiomuro1 = true;
                                                                        //Determinar si el punto actual es el ultimo del patch o no.
                                                                        if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point2X[indexbeam] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point2Y[indexbeam] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point2Z[indexbeam]) finaldelista = false;
                                                                        //Trabajo con los punto mayor y menor en Z.
                                                                        if (data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point2Z[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point1Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point2X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point2Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point2Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point1X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point1Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point1Z[indexbeam2])
                                                                                    cambiomuro2 = true;
                                                                    }
                                                                    // A wall not touching Point1 of indexbeam2 is stored
                                                                    // at this station under the same finaldelista rule
                                                                    // as in the backward walk.
                                                                    if (!cambiomuro1)
                                                                    {
                                                                        if (indexbeam == indexbeam2) finaldelista = true;
                                                                        if (finaldelista)
                                                                        {
                                                                            if (cambiomuro2)
                                                                            {
                                                                                auxbeam2.murof1[auxbeam2.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                auxbeam2.pierf1[auxbeam2.P.Count - 1] = data.area_data.pier[indexepro];
                                                                            }
                                                                            else
                                                                            {
                                                                                auxbeam2.murof2[auxbeam2.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                auxbeam2.pierf2[auxbeam2.P.Count - 1] = data.area_data.pier[indexepro];
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (cambiomuro2)
                                                                        {
                                                                            auxbeam2.muro1[auxbeam2.P.Count - 1] = -1;
                                                                            // Here the pier label is written on the previous
                                                                            // station. The previous station's counter is
                                                                            // decremented only from the second forward station
                                                                            // on, that is, when auxbeam2 holds more than one
                                                                            // station beyond the copied backward ones.
                                                                            auxbeam2.pier1[auxbeam2.P.Count - 2] = data.area_data.pier[indexepro];
                                                                            if (auxbeam2.P.Count - 1 > auxbeam.P.Count) auxbeam2.muro1[auxbeam2.P.Count - 2]--;
                                                                        }
                                                                        else
                                                                        {
                                                                            auxbeam2.muro2[auxbeam2.P.Count - 1] = -1;
                                                                            auxbeam2.pier2[auxbeam2.P.Count - 2] = data.area_data.pier[indexepro];
                                                                            if (auxbeam2.P.Count - 1 > auxbeam.P.Count) auxbeam2.muro2[auxbeam2.P.Count - 2]--;
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Beam along Y outside listacurve: the end Y is the
                                                // station, with the 90/270 column rule.
                                                if (data.frame_Data.Point1X[indexbeam] == data.frame_Data.Point2X[indexbeam] && !listacurve.Contains(data.frame_Data.MyName[indexbeam]))
                                                {
                                                    auxbeam2.P.Add(data.frame_Data.Point2Y[indexbeam]);
                                                    //Buscar los puntos verticales para poder calcular las distancias y hacer mas facil el diseño.
                                                    int tempcaja = data.planosdata.OrdinateX.FindIndex(n => n == (data.frame_Data.Point2X[indexbeam] + data.planosdata.Xo));
                                                    if (tempcaja != -1) auxbeam2.ejex[auxbeam2.ejex.Count - 1] = data.planosdata.GridLineIDX[tempcaja];
                                                    tempcaja = data.planosdata.OrdinateY.FindIndex(n => n == (data.frame_Data.Point2Y[indexbeam] + data.planosdata.Yo));
                                                    if (tempcaja != -1) auxbeam2.ejey[auxbeam2.ejey.Count - 1] = data.planosdata.GridLineIDY[tempcaja];
                                                    ret = mySapModel.FrameObj.GetLabelFromName(data.frame_Data.MyName[indexbeam], ref label, ref storyname);
                                                    ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName2[indexbeam], ref numobjetos, ref ObjectType, ref objectname, ref numeroconect);

                                                    for (int i = 0; i < numobjetos; i++)
                                                    {
                                                        int indexs = Array.IndexOf(data.frame_Data.MyName, objectname[i]);
                                                        ret = mySapModel.FrameObj.GetLabelFromName(objectname[i], ref label, ref storyname);
                                                        if (!auxbeam2.label.Contains(label) && ObjectType[i] == 2)
                                                        {
                                                            if (!nodraw.Contains(objectname[i]) && (data.frame_Data.typerebar[indexs] == 1 || data.frame_Data.typerebar[indexs] == 2 || data.frame_Data.typerebar[indexs] == 3))
                                                            {
                                                                //Verifica si es viga o columna
                                                                int indexframeinfo = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexs]);
                                                                if (data.frame_Data.designorientation[indexs] == 1)
                                                                {
                                                                    if (data.frame_Data.PointName2[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                    {
                                                                        if (data.frame_Data.Angle[indexs] == 90 || data.frame_Data.Angle[indexs] == 270) auxbeam2.C2[auxbeam2.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam2.C2[auxbeam2.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                    }
                                                                    else
                                                                    {
                                                                        if (data.frame_Data.Angle[indexs] == 90 || data.frame_Data.Angle[indexs] == 270) auxbeam2.C1[auxbeam2.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam2.C1[auxbeam2.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                    }
                                                                }
                                                                else if (data.frame_Data.designorientation[indexs] == 2 && data.frame_Data.typerebar[indexs] == 2)
                                                                {
                                                                    // Continuation forward needs another Y beam on the
                                                                    // same X line.
                                                                    if (data.frame_Data.Point1X[indexs] == data.frame_Data.Point2X[indexs] && data.frame_Data.Point2X[indexbeam] == data.frame_Data.Point2X[indexs] && !listacurve.Contains(objectname[i]))
                                                                    {
                                                                        auxbeam2.V[auxbeam2.V.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                        puntosguia.Add(label);
                                                                        auxbeam2.unique.Add(data.frame_Data.MyName[indexs]);
                                                                        auxbeam2.label.Add(label);
                                                                        int auxindexs = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexs]);
                                                                        if (auxindexs == -1)
                                                                        {
                                                                            auxbeam2.acerocorridotop.Add(data.frame_Section.Cuantiaminima[indexframeinfo]);
                                                                            auxbeam2.acerocorridobot.Add(data.frame_Section.Cuantiaminima[indexframeinfo]);
                                                                        }
                                                                        else
                                                                        {
                                                                            auxbeam2.acerocorridotop.Add(Math.Max(data.Beam_Rebar.TopArea[auxindexs].listData.Min(), data.frame_Section.Cuantiaminima[indexframeinfo]));
                                                                            auxbeam2.acerocorridobot.Add(Math.Max(data.Beam_Rebar.BotArea[auxindexs].listData.Min(), data.frame_Section.Cuantiaminima[indexframeinfo]));
                                                                        }
                                                                        indicev = 1;
                                                                        indexbeam = indexs;
                                                                    }
                                                                    else
                                                                    {
                                                                        auxbeam2.hf[auxbeam2.P.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                        auxbeam2.wf[auxbeam2.P.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                        auxbeam2.namef[auxbeam2.P.Count - 1] = data.frame_Section.MyNames[indexframeinfo];
                                                                    }
                                                                }
                                                                
                                                            }
                                                        }
                                                    }
                                                    // Walls at the end of a Y beam use the same forward
                                                    // tests as for X beams.
                                                    for (int i = 0; i < numobjetos; i++)
                                                    {
                                                        if (ObjectType[i] == 5)
                                                        {
                                                            if (!nodrawArea.Contains(objectname[i]))
                                                            {
                                                                int indexepro = data.area_data.unique.FindIndex(n => n == objectname[i]);
                                                                if (indexepro != -1)
                                                                {
                                                                    //Verifica que el muro leído esté orientado igual que el plano, en x o y
                                                                    if (data.area_data.DesignOrientation[indexepro] == 1)
                                                                    {
                                                                        bool cambiomuro1 = false, cambiomuro2 = false, finaldelista = true;
                                                                        //Verificar si estoy leyendo un muro que está a un lado
                                                                        for (int k = 0; k < data.area_data.pointsX[indexepro].listData.Count; k++)
                                                                        {
                                                                            //Definir dónde está el muro
                                                                            if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point1X[indexbeam2] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point1Y[indexbeam2] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point1Z[indexbeam2]) cambiomuro1 = true;
                                                                            //Determinar si el punto actual es el ultimo del patch o no.
                                                                            if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point2X[indexbeam] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point2Y[indexbeam] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point2Z[indexbeam]) finaldelista = false;
                                                                            //Trabajo con los punto mayor y menor en Z.
                                                                            if (data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point2Z[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point1Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point2X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point2Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point2Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point1X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point1Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point1Z[indexbeam2])
                                                                                        cambiomuro2 = true;
                                                                        }
                                                                        if (!cambiomuro1)
                                                                        {
                                                                            if (indexbeam == indexbeam2) finaldelista = true;
                                                                            if (finaldelista)
                                                                            {
                                                                                if (cambiomuro2)
                                                                                {
                                                                                    auxbeam2.murof1[auxbeam2.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                    auxbeam2.pierf1[auxbeam2.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                }
                                                                                else
                                                                                {
                                                                                    auxbeam2.murof2[auxbeam2.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                    auxbeam2.pierf2[auxbeam2.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (cambiomuro2)
                                                                            {
                                                                                auxbeam2.muro1[auxbeam2.P.Count - 1] = -1;
                                                                                auxbeam2.pier1[auxbeam2.P.Count - 2] = data.area_data.pier[indexepro];
                                                                                if (auxbeam2.P.Count - 1 > auxbeam.P.Count) auxbeam2.muro1[auxbeam2.P.Count - 2]--;
                                                                            }
                                                                            else
                                                                            {
                                                                                auxbeam2.muro2[auxbeam2.P.Count - 1] = -1;
                                                                                auxbeam2.pier2[auxbeam2.P.Count - 2] = data.area_data.pier[indexepro];
                                                                                if (auxbeam2.P.Count - 1 > auxbeam.P.Count) auxbeam2.muro2[auxbeam2.P.Count - 2]--;
                                                                            }
                                                                        }

                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Forward group step. The station advances by the
                                                    // segment's 3D length, so from 0 a 3 m segment gives
                                                    // 3.
                                                    if (listacurve.Contains(data.frame_Data.MyName[indexbeam]))
                                                    {
                                                        //Si es un elemento inclinado añado la dimensión anterior más la distancia final para hallarla distancia mas la que tenía antes
                                                        auxbeam2.P.Add(auxbeam2.P[auxbeam2.P.Count - 1] + Vector3.Distance(new Vector3(data.frame_Data.Point1X[indexbeam], data.frame_Data.Point1Y[indexbeam], data.frame_Data.Point1Z[indexbeam]), new Vector3(data.frame_Data.Point2X[indexbeam], data.frame_Data.Point2Y[indexbeam], data.frame_Data.Point2Z[indexbeam])));
                                                        //Buscar los puntos verticales para poder calcular las distancias y hacer mas facil el diseño.
                                                        int tempcaja = data.planosdata.OrdinateX.FindIndex(n => n == (data.frame_Data.Point2X[indexbeam] + data.planosdata.Xo));
                                                        if (tempcaja != -1) auxbeam2.ejex[auxbeam2.ejex.Count - 1] = data.planosdata.GridLineIDX[tempcaja];
                                                        tempcaja = data.planosdata.OrdinateY.FindIndex(n => n == (data.frame_Data.Point2Y[indexbeam] + data.planosdata.Yo));
                                                        if (tempcaja != -1) auxbeam2.ejey[auxbeam2.ejey.Count - 1] = data.planosdata.GridLineIDY[tempcaja];
                                                        ret = mySapModel.FrameObj.GetLabelFromName(data.frame_Data.MyName[indexbeam], ref label, ref storyname);
                                                        ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName2[indexbeam], ref numobjetos, ref ObjectType, ref objectname, ref numeroconect);

                                                        // When the chain's previous frame is connected at
                                                        // Point2 of this segment, the segment was reached
                                                        // through its end point. Connectivity is then read
                                                        // at Point1 instead, to look onward along the chain.
                                                        if (auxbeam2.unique.Count > 1) if (objectname.Contains(auxbeam2.unique[auxbeam2.unique.Count - 2])) ret = mySapModel.PointObj.GetConnectivity(data.frame_Data.PointName1[indexbeam], ref numobjetos, ref ObjectType, ref objectname, ref numeroconect);
                                                        for (int i = 0; i < numobjetos; i++)
                                                        {
                                                            int indexs = Array.IndexOf(data.frame_Data.MyName, objectname[i]);
                                                            ret = mySapModel.FrameObj.GetLabelFromName(objectname[i], ref label, ref storyname);
                                                            if (!auxbeam2.label.Contains(label) && ObjectType[i] == 2)
                                                            {
                                                                if (!nodraw.Contains(objectname[i]) && (data.frame_Data.typerebar[indexs] == 1 || data.frame_Data.typerebar[indexs] == 2 || data.frame_Data.typerebar[indexs] == 3))
                                                                {
                                                                    //Verifica si es viga o columna
                                                                    int indexframeinfo = data.frame_Section.MyNames.IndexOf(data.frame_Data.PropName[indexs]);
                                                                    if (data.frame_Data.designorientation[indexs] == 1)
                                                                    {
                                                                        if (Math.Abs(data.frame_Data.Point1X[indexs] - data.frame_Data.Point2X[indexs]) > Math.Abs(data.frame_Data.Point1Y[indexs] - data.frame_Data.Point2Y[indexs]))
                                                                        {
                                                                            if (data.frame_Data.PointName2[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                            {
                                                                                if (data.frame_Data.Angle[indexs] == 0 || data.frame_Data.Angle[indexs] == 180) auxbeam2.C2[auxbeam2.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam2.C2[auxbeam2.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            }
                                                                            else if (data.frame_Data.PointName1[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName1[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                            {
                                                                                if (data.frame_Data.Angle[indexs] == 0 || data.frame_Data.Angle[indexs] == 180) auxbeam2.C1[auxbeam2.C1.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam2.C1[auxbeam2.C1.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (data.frame_Data.PointName2[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName2[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                            {
                                                                                if (data.frame_Data.Angle[indexs] == 90 || data.frame_Data.Angle[indexs] == 270) auxbeam2.C2[auxbeam2.C2.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam2.C2[auxbeam2.C2.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            }
                                                                            else if (data.frame_Data.PointName1[indexs] == data.frame_Data.PointName2[indexbeam] || data.frame_Data.PointName1[indexs] == data.frame_Data.PointName1[indexbeam])
                                                                            {
                                                                                if (data.frame_Data.Angle[indexs] == 90 || data.frame_Data.Angle[indexs] == 270) auxbeam2.C1[auxbeam2.C1.Count - 1] = data.frame_Section.t3[indexframeinfo]; else auxbeam2.C1[auxbeam2.C1.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            }
                                                                        }
                                                                        
                                                                    }
                                                                    else if (data.frame_Data.designorientation[indexs] == 2 || data.frame_Data.designorientation[indexs] == 3)
                                                                    {
                                                                        // Any connected member of listacurve continues the
                                                                        // chain forward whatever its direction, and it is
                                                                        // recorded immediately as with straight beams.
                                                                        if (listacurve.Contains(objectname[i]))
                                                                        {
                                                                            auxbeam2.V[auxbeam2.V.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                            puntosguia.Add(label);
                                                                            auxbeam2.unique.Add(data.frame_Data.MyName[indexs]);
                                                                            auxbeam2.label.Add(label);
                                                                            int auxindexs = data.Beam_Rebar.FrameName.FindIndex(n => n == data.frame_Data.MyName[indexs]);
                                                                            if (auxindexs == -1)
                                                                            {
                                                                                auxbeam2.acerocorridotop.Add(data.frame_Section.Cuantiaminima[indexframeinfo]);
                                                                                auxbeam2.acerocorridobot.Add(data.frame_Section.Cuantiaminima[indexframeinfo]);
                                                                            }
                                                                            else
                                                                            {
                                                                                auxbeam2.acerocorridotop.Add(Math.Max(data.Beam_Rebar.TopArea[auxindexs].listData.Min(), data.frame_Section.Cuantiaminima[indexframeinfo]));
                                                                                auxbeam2.acerocorridobot.Add(Math.Max(data.Beam_Rebar.BotArea[auxindexs].listData.Min(), data.frame_Section.Cuantiaminima[indexframeinfo]));
                                                                            }
                                                                            indicev = 1;
                                                                            indexbeam = indexs;
                                                                        }
                                                                        else
                                                                        {
                                                                            auxbeam2.hf[auxbeam2.P.Count - 1] = data.frame_Section.t3[indexframeinfo];
                                                                            auxbeam2.wf[auxbeam2.P.Count - 1] = data.frame_Section.t2[indexframeinfo];
                                                                            auxbeam2.namef[auxbeam2.P.Count - 1] = data.frame_Section.MyNames[indexframeinfo];
                                                                        }  
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Walls along group segments use the forward wall
                                                        // tests.
                                                        for (int i = 0; i < numobjetos; i++)
                                                        {
                                                            if (ObjectType[i] == 5)
                                                            {
                                                                if (!nodrawArea.Contains(objectname[i]))
                                                                {
                                                                    int indexepro = data.area_data.unique.FindIndex(n => n == objectname[i]);
                                                                    if (indexepro != -1)
                                                                    {
                                                                        //Verifica que el muro leído esté orientado igual que el plano, en x o y
                                                                        if (data.area_data.DesignOrientation[indexepro] == 1)
                                                                        {
                                                                            bool cambiomuro1 = false, cambiomuro2 = false, finaldelista = true;
                                                                            //Verificar si estoy leyendo un muro que está a un lado
                                                                            for (int k = 0; k < data.area_data.pointsX[indexepro].listData.Count; k++)
                                                                            {
                                                                                //Definir dónde está el muro
                                                                                if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point1X[indexbeam2] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point1Y[indexbeam2] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point1Z[indexbeam2]) cambiomuro1 = true;
                                                                                //Determinar si el punto actual es el ultimo del patch o no.
                                                                                if (data.area_data.pointsX[indexepro].listData[k] == data.frame_Data.Point2X[indexbeam] && data.area_data.pointsY[indexepro].listData[k] == data.frame_Data.Point2Y[indexbeam] && data.area_data.pointsZ[indexepro].listData[k] == data.frame_Data.Point2Z[indexbeam]) finaldelista = false;
                                                                                //Trabajo con los punto mayor y menor en Z.
                                                                                if (data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point2Z[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] > data.frame_Data.Point1Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point2X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point2Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point2Z[indexbeam2]) if (data.area_data.pointsX[indexepro].listData[k] != data.frame_Data.Point1X[indexbeam2] || data.area_data.pointsY[indexepro].listData[k] != data.frame_Data.Point1Y[indexbeam2] || data.area_data.pointsZ[indexepro].listData[k] != data.frame_Data.Point1Z[indexbeam2])
                                                                                        cambiomuro2 = true;
                                                                            }
                                                                            if (!cambiomuro1)
                                                                            {
                                                                                if (indexbeam == indexbeam2) finaldelista = true;
                                                                                if (finaldelista)
                                                                                {
                                                                                    if (cambiomuro2)
                                                                                    {
                                                                                        auxbeam2.murof1[auxbeam2.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                        auxbeam2.pierf1[auxbeam2.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        auxbeam2.murof2[auxbeam2.P.Count - 1] = data.area_data.thickness[indexepro];
                                                                                        auxbeam2.pierf2[auxbeam2.P.Count - 1] = data.area_data.pier[indexepro];
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (cambiomuro2)
                                                                                {
                                                                                    auxbeam2.muro1[auxbeam2.P.Count - 1] = -1;
                                                                                    auxbeam2.pier1[auxbeam2.P.Count - 2] = data.area_data.pier[indexepro];
                                                                                    if (auxbeam2.P.Count - 1 > auxbeam.P.Count) auxbeam2.muro1[auxbeam2.P.Count - 2]--;
                                                                                }
                                                                                else
                                                                                {
                                                                                    auxbeam2.muro2[auxbeam2.P.Count - 1] = -1;
                                                                                    auxbeam2.pier2[auxbeam2.P.Count - 2] = data.area_data.pier[indexepro];
                                                                                    if (auxbeam2.P.Count - 1 > auxbeam.P.Count) auxbeam2.muro2[auxbeam2.P.Count - 2]--;
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //Si es un elemento inclinado añado la dimensión anterior más la distancia final para hallarla distancia mas la que tenía antes
                                                        auxbeam2.P.Add(auxbeam2.P[auxbeam2.P.Count - 1] + Vector3.Distance(new Vector3(data.frame_Data.Point1X[indexbeam], data.frame_Data.Point1Y[indexbeam], data.frame_Data.Point1Z[indexbeam]), new Vector3(data.frame_Data.Point2X[indexbeam], data.frame_Data.Point2Y[indexbeam], data.frame_Data.Point2Z[indexbeam])));
                                                    }
                                                }
                                            }
                                        }

                                        //Recibir el nombre con el que se creará el archivo para leerlo
                                        label = null;
                                        // Chains from a curves group are named beam followed by
                                        // this story's counter, and every label in the chain is
                                        // set to that name.
                                        if (listacurve.Contains("Curve"))
                                        {
                                            iteraciones++;
                                            label = "beam" + iteraciones;
                                        }
                                        for (int i = 0; i < auxbeam2.label.Count; i++)
                                        {
                                            if (listacurve.Contains("Curve"))
                                            {
                                                auxbeam2.label[i] = label;
                                            }
                                            else
                                            {
                                                // Other chains prefix labels that contain neither B
                                                // nor D with B and join them with dashes. label
                                                // starts null, and null + "-" + "B12" gives "-B12",
                                                // so the first character is removed afterwards.
                                                // Labels 12 and B13 give B12-B13.
                                                if (!auxbeam2.label[i].Contains('B') && !auxbeam2.label[i].Contains('D')) auxbeam2.label[i] = "B" + auxbeam2.label[i];
                                                label = label + "-" + auxbeam2.label[i];
                                            }
                                        }
                                        
                                        if(!listacurve.Contains("Curve")) label = label.Substring(1);
                                        // The chain and its name are added together, so beam and
                                        // names stay aligned within the story.
                                        auxiliar3.beam.Add(auxbeam2); auxiliar3.names.Add(label);
                                    }
                                }
                                else
                                {
                                    // Horizontal or sloped frames that are not beams go to
                                    // dibujar.
                                    dibujar.unique.Add(unique[j]);
                                    dibujar.label.Add(label);
                                }
                            }
                        }
                    }
                }

                // The labels seen on this story are cleared, so a chain on the next story can
                // reuse them.
                puntosguia.Clear();

                //Añadir el plano concatenado con vigas , columnas y dibujar:

                data.planosdata.colelement.Add(elevacion);
                // The four frame collectors are added in the same order for every story, one entry
                // each.
                data.planosdata.beamelement.Add(dibujar);


                data.planosdata.columnsconcreteelements.Add(auxiliar2);
                data.planosdata.beamsconcreteelements.Add(auxiliar3);

                //Saber qué muros hay en el plano en particular
                ret = mySapModel.AreaObj.GetNameListOnStory(s, ref auxiliar.NumberNames, ref unique);
                //Sacar la elevación del plano original
                double elevacionplano = 0;
                // Elevation is rounded to four decimals so it can match the rounded wall vertex Z
                // values exactly.
                ret = mySapModel.Story.GetElevation(s, ref elevacionplano);
                elevacionplano = Math.Round(elevacionplano,decimales);
                data.planosdata.OrdinateZ.Add(elevacionplano);


                //Extraer la densidad de muros de cada plano
                Liststoryswall elevacion2 = new Liststoryswall();
                List<string> pier = new List<string>();
                List<double> thickness = new List<double>();
                // Vertical walls on this story that are outside nodrawArea and belong to a pier
                // other than None are grouped by pier in elevacion2. Each wall adds its thickness
                // to its pier's list.
                for (int i = 0; i < auxiliar.NumberNames; i++)
                {
                    //Hallar el index del muro actua en la lista
                    int indexepro = data.area_data.unique.FindIndex(n => n == unique[i]);
                    //Verificar que NO (ne) sea un nodraw y que el index no de -1
                    if (!nodrawArea.Contains(unique[i]) && indexepro!=-1)
                    {
                        //Verifica que el muro leído esté orientado igual que el plano, en x o y
                        if (data.area_data.DesignOrientation[indexepro] == 1 && data.area_data.pier[indexepro] != "None")
                        {
                            thickness.Add(data.area_data.thickness[indexepro]);
                            int indexpier = 0;
                            //Aqui se organizan por Piers
                            if (!elevacion2.pier.Contains(data.area_data.pier[indexepro]))
                            {
                                // A new pier name creates its Wall record, and indexpier then
                                // points at it for the vertex step below.
                                elevacion2.pier.Add(data.area_data.pier[indexepro]);
                                elevacion2.wall.Add(new Wall());
                                elevacion2.wall[elevacion2.wall.Count-1].thickness.Add(data.area_data.thickness[indexepro]);
                                indexpier = elevacion2.wall.Count - 1;
                            }
                            else
                            {
                                indexpier = elevacion2.pier.IndexOf(data.area_data.pier[indexepro]);
                                elevacion2.wall[indexpier].thickness.Add(data.area_data.thickness[indexepro]);
                            }
                            for (int j = 0; j < data.area_data.pointsX[indexepro].listData.Count; j++)
                            {
                                // Vertices exactly at the story elevation are taken in order and
                                // alternate between p1 and p2, so each p1/p2 pair is one wall
                                // trace in plan. Vertices (0,0) and (3,0) at floor level give one
                                // segment.
                                if (data.area_data.pointsZ[indexepro].listData[j] == elevacionplano)
                                {
                                    if (elevacion2.wall[indexpier].p1.Count == elevacion2.wall[indexpier].p2.Count) elevacion2.wall[indexpier].p1.Add(new Vector2(data.area_data.pointsX[indexepro].listData[j],data.area_data.pointsY[indexepro].listData[j]));else elevacion2.wall[indexpier].p2.Add(new Vector2(data.area_data.pointsX[indexepro].listData[j], data.area_data.pointsY[indexepro].listData[j]));
                                }
                            }
                            // An unpaired vertex left in p1 is removed, keeping p1 and p2 the same
                            // length.
                            if (elevacion2.wall[indexpier].p1.Count > elevacion2.wall[indexpier].p2.Count) elevacion2.wall[indexpier].p1.RemoveAt(elevacion2.wall[indexpier].p1.Count - 1);
                        }

                    }
                }
                // One wall record per story, aligned with storys like the frame lists.
                data.planosdata.wallselements.Add(elevacion2);

            }

            // Any unreadable column section cancels the export. The names are listed, data becomes
            // null, nothing is written and the form stays open.
            if (advertencias_rebar.Count != 0)
            {
                string a = "The reinforcement on the next columns are imposible to read:" + Environment.NewLine;
                foreach(string txt in advertencias_rebar)
                {
                    a = a + txt + Environment.NewLine;
                }
                a += "Please add a new property with the reinforcement of those columns and replace them.";
                MessageBox.Show(a, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                data = null;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // MaxJsonLength is raised to int.MaxValue so that large models are not rejected by
                // the serializer's default size limit.
                serializer.MaxJsonLength = int.MaxValue;

                // Create a JSON string from the instance
                string sLine = serializer.Serialize(data);

                // Write the JSON string to a file as well as a txt file for unity
                System.IO.File.WriteAllText(direccion + ".EDXF", sLine);
                // The same JSON goes beside the model (stem plus .EDXF) and to the fixed relative
                // Model.EDXF path that pictureBox3 also writes.
                System.IO.File.WriteAllText("Unity/Model.EDXF", sLine);

                MessageBox.Show("All data read correctly.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closing the form leaves the finished data in the public field.
                Close();
            }
        }

        /// <summary>
        /// Rotates p counterclockwise about the origin by angle degrees with the standard 2D
        /// rotation. Rotating (1, 0) by 90 gives about (0, 1); floating-point rounding leaves a
        /// tiny X. The corner-bar step uses it to turn a rectangle's local corner offsets by the
        /// shape's rotation.
        /// </summary>
        public Vector2 Rotar_vector(Vector2 p, double angle)
        {
            double radian = (Math.PI * angle) / 180;
            double divSin = Math.Sin(radian);
            double divCos = Math.Cos(radian);
            double auxiliarx = p.X;
            double auxiliary = p.Y;
            p = new Vector2((auxiliarx * divCos) - (auxiliary * divSin), (auxiliarx * divSin) + (auxiliary * divCos));
            return p;
            //Esto es para rotar la figura como lo ha solicitado el usuario.
        }

        /// <summary>
        /// Tells the polygon step which way to shift an edge's line. It returns true when the side
        /// to the right of the direction pa→pb lies above the line, or, for a vertical edge, when
        /// the edge runs upward, whose right side is +X. Callers add the offset to the intercept
        /// when it is true and subtract it otherwise, so the shifted line always moves to the right
        /// of each edge.
        /// </summary>
        public bool signoC(Vector2 pa, Vector2 pb)
        {
            double s = 0.05;
            // angle is the direction of pb - pa turned 90 degrees clockwise, so (divCos, divSin)
            // is the right-hand unit normal.
            double angle = Vector2.Angle(pb - pa) - (Math.PI / 2);
            double angleD = angle * 180 / Math.PI;
            double divSin = Math.Sin(angle) * 1;
            double divCos = Math.Cos(angle) * 1;
            double M, B = 0;
            double x1 = pa.X, y1 = pa.Y, x2 = pb.X, y2 = pb.Y;
            double V = 0;
            bool f = true;
            if (x2 == x1)
            {
                if (y2 > y1) f = true; else f = false;
            }
            else
            {
                // B and V are the intercept and slope of the line through pa and pb. When x1 is 0
                // the slope is taken from pb, avoiding a division by zero.
                B = (y1 * x2 - y2 * x1) / (x2 - x1);
                if (x1 == 0) V = (y2 - B) / x2; else V = (y1 - B) / x1;
                // m1 is the signed distance, offset by the 0.05 tolerance s, from the line to the
                // point 10 units from pa along the right-hand normal. It is negative when that
                // point is above the line, and the result is then true. For pa (0,0) and pb (1,1)
                // the point is about (7.07, -7.07), below y = x, so m1 > 0 and the result is
                // false.
                double m1 = (V * (x1 + divCos * (10)) - (divSin * (10) + y1) + B + s) / Math.Sqrt(1 + V * V);
                double m2 = (V * (x1 + divCos * (10)) - (divSin * (10) + y1) + B - s) / Math.Sqrt(1 + V * V);
                if (m1 < 0) f = true; else f = false;
            }
            return f;
        }
        /// <summary>
        /// Returns the text between the first inicio and the next fin after it. When fin is
        /// missing, Substring gets a negative length and throws, and the catch falls back to
        /// everything after inicio. buscar("ANGLE 30 X", "ANGLE ", " ") gives "30", and buscar("ROT
        /// 45", "ROT ", " ") gives "45".
        /// </summary>
        public string buscar(string line, string inicio, string fin)
        {
            int start = line.IndexOf(inicio, 0) + inicio.Length;
            String result = "";
            try { result = line.Substring(start, line.IndexOf(fin, start) - start); }
            catch { result = buscar(line, inicio); }
            return result;
        }
        /// <summary>
        /// Same as the overload above, except that the search for inicio begins at index start, so
        /// earlier matches of the marker are skipped. The fallback searches from the beginning of
        /// the line again.
        /// </summary>
        public string buscar(string line, int start, string inicio, string fin)
        {
            start = line.IndexOf(inicio, start) + inicio.Length;
            String result = "";
            try { result = line.Substring(start, line.IndexOf(fin, start) - start); }
            catch { result = buscar(line, inicio); }
            return result;
        }
        /// <summary>
        /// Returns everything after the first inicio. It is used for fields at the end of a line.
        /// </summary>
        public string buscar(string line, string inicio)
        {
            int start = line.IndexOf(inicio, 0) + inicio.Length;
            String result = line.Substring(start);
            return result;
        }
        /// <summary>
        /// Multiplies a parsed length by factor_long raised to potencia; every caller passes 1.
        /// With factor_long = 0.001, 250 becomes 0.25.
        /// </summary>
        public double Cambiar_unidades(double lenght, int potencia)
        {
            lenght = lenght * Math.Pow(factor_long, potencia);
            return lenght;
        }
        /// <summary>
        /// Parses the section-designer part of the model's text export into data.sectionDesigner.
        /// Lines are ignored until the SECTION DESIGNER SECTIONS header, and parsing stops at the
        /// SLAB PROPERTIES header. A line whose quoted name has not been seen starts a new section,
        /// and other lines describe shapes. Each shape is built in one of polconc, rectconc,
        /// circconc, lineconc or rebarcomn, and is moved into auxsection when the next shape or
        /// section begins.
        /// </summary>
        public void muros_section_designer(string[] archivoetabs, int decimales)
        {
            SectionDesignerfigures auxsection = new SectionDesignerfigures();
            bool estado1 = false;
            List<string> nombres_figures = new List<string>(), figure = new List<string>();
            SDPoly polconc = null;
            SDRectRebar rectconc = null;
            SDCircularRebar circconc = null;
            SDLineRebar lineconc = null;
            SDRebar rebarcomn = null;
            // One flag per edge definition read, true when the edge is given by spacing rather
            // than by count. The list carries across shape lines until the rectangle or polygon
            // corner step uses it and clears it.
            List<bool> equidistant = new List<bool>();
            foreach (string linea in archivoetabs)
            {

                // The slab section marks the end of the section-designer block, and nothing after
                // it is read.
                if (linea.Contains("$ SLAB PROPERTIES"))
                {
                    break;
                }
                if (estado1)
                {
                    if (linea != "")
                    {
                        // The section name is the first quoted text on the line. Doubled quotes
                        // inside it are turned back into single ones.
                        string nombre = buscar(linea, "\"", "\"");
                        nombre = nombre.Replace(@"""""", @"""");
                        //Se valida que la sección sea diferente a las que ya se han leído anteriormente.

                        if (!nombres_figures.Contains(nombre))
                        {
                            double angle = 0;
                            // The section angle is read with the invariant culture, so a period is
                            // always the decimal mark.
                            if (linea.Contains("ANGLE "))angle = double.Parse(buscar(linea, "ANGLE ", " "), CultureInfo.InvariantCulture);
                            //Añadir lo que había en la sección anterior.
                            if (polconc != null) auxsection.polys.Add(polconc);
                            if (rectconc != null) auxsection.rectRebars.Add(rectconc);
                            if (circconc != null) auxsection.circrebars.Add(circconc);
                            if (lineconc != null) auxsection.lineRebars.Add(lineconc);
                            if (rebarcomn != null) auxsection.rebars.Add(rebarcomn);
                            figure.Clear();
                            if (nombres_figures.Count > 0)
                            {
                                // The finished section is cloned into SDcolumn or SDpier when its
                                // name is the latest registered column or pier name. Its pending
                                // shape was flushed just above, so that shape is included.
                                // SDcolumn and SDpier therefore follow the order of nameSDcolumn
                                // and nameSDpier, which the frame loop uses through IndexOf.
                                if (data.sectionDesigner.nameSDcolumn.Count > 0)if (nombres_figures.Last() == data.sectionDesigner.nameSDcolumn.Last())data.sectionDesigner.SDcolumn.Add(auxsection.Clone() as SectionDesignerfigures);
                                if (data.sectionDesigner.nameSDpier.Count > 0)if (nombres_figures.Last() == data.sectionDesigner.nameSDpier.Last())data.sectionDesigner.SDpier.Add(auxsection.Clone() as SectionDesignerfigures);
                            }
                            //Equidistant = true:
                            //
                            // +         +        +
                            // 
                            //
                            // +         +        +
                            //
                            //
                            // +         +        +
                            //
                            // +       EQ1    +
                            //
                            // +       EQ2    +

                            polconc = null;
                            rectconc = null;
                            circconc = null;
                            lineconc = null;
                            rebarcomn = null;
                            //Crear la nueva sección, añadir los valores y reiniciar las variables.
                            auxsection = new SectionDesignerfigures();
                            nombres_figures.Add(nombre);
                            // FRAME sections become columns together with their angle, and PIER
                            // sections become piers. Sections of other types are parsed but stored
                            // in neither list.
                            if (linea.Contains("TYPE \"FRAME\""))
                            {
                                data.sectionDesigner.nameSDcolumn.Add(nombre);
                                data.sectionDesigner.angleSDcolumn.Add(angle);
                            }
                            if (linea.Contains("TYPE \"PIER\""))
                            {
                                data.sectionDesigner.nameSDpier.Add(nombre);
                            }

                        }
                        else
                        {
                            //Se comprueba que el nombre haya sido especificado
                            if (linea.Contains("SHAPE"))
                            {
                                // The shape name after SHAPE identifies a shape. A name not yet
                                // seen in this section flushes the previous shape and starts a new
                                // one, while further lines for the same shape keep adding to it.
                                string typename = buscar(linea, "SHAPE ", " ");
                                //Valida la verificación de dónde está la figura en otro grupo descrito en la sección.
                                if (!figure.Contains(typename))
                                {
                                    //Añadir lo que había en la sección anterior.
                                    if (polconc != null) auxsection.polys.Add(polconc);
                                    if (rectconc != null) auxsection.rectRebars.Add(rectconc);
                                    if (circconc != null) auxsection.circrebars.Add(circconc);
                                    if (lineconc != null) auxsection.lineRebars.Add(lineconc);
                                    if (rebarcomn != null) auxsection.rebars.Add(rebarcomn);
                                    figure.Add(typename);

                                    polconc = null;
                                    rectconc = null;
                                    circconc = null;
                                    lineconc = null;
                                    rebarcomn = null;
                                }
                                //Mira cada elemento que vaya a añadir el section designer.
                                if (linea.Contains("SHAPETYPE \"POLYGON\""))
                                {
                                    polconc = new SDPoly();
                                }
                                if (linea.Contains("SHAPETYPE \"RECT REBAR\""))
                                {
                                    rectconc = new SDRectRebar();
                                    // The search for the D field starts at character 60 of the
                                    // line. Height, width and center are converted to meters,
                                    // while the rotation stays in degrees.
                                    string auxline = buscar(linea, 60, " D ", " ");
                                    rectconc.height = Cambiar_unidades(double.Parse(auxline, CultureInfo.InvariantCulture),1);
                                    auxline = buscar(linea, "B ", " ");
                                    rectconc.widht = Cambiar_unidades(double.Parse(auxline, CultureInfo.InvariantCulture), 1);
                                    string aux1 = buscar(linea, " XC ", " ");
                                    string aux2 = buscar(linea, " YC ", " ");
                                    rectconc.posicion = new Vector2(Cambiar_unidades(double.Parse(aux1, CultureInfo.InvariantCulture),1), Cambiar_unidades(double.Parse(aux2, CultureInfo.InvariantCulture), 1));
                                    if (linea.Contains("ROT "))
                                    {
                                        auxline = buscar(linea, "ROT ");
                                        rectconc.rotacion = double.Parse(auxline, CultureInfo.InvariantCulture);
                                    }
                                }
                                if (linea.Contains("SHAPETYPE \"CIRCULAR REBAR\""))
                                {
                                    circconc = new SDCircularRebar();
                                    string auxline = buscar(linea, 60, " D ", " ");
                                    circconc.diametro = Cambiar_unidades(double.Parse(auxline, CultureInfo.InvariantCulture),1);
                                    string aux1 = buscar(linea, " XC ", " ");
                                    string aux2 = buscar(linea, " YC ", " ");
                                    circconc.posicion = new Vector2(Cambiar_unidades(double.Parse(aux1, CultureInfo.InvariantCulture), 1), Cambiar_unidades(double.Parse(aux2, CultureInfo.InvariantCulture), 1));
                                    if (linea.Contains("ROT "))
                                    {
                                        auxline = buscar(linea, "ROT ");
                                        circconc.rotacion = double.Parse(auxline, CultureInfo.InvariantCulture);
                                    }
                                }
                                if (linea.Contains("SHAPETYPE \"LINE REBAR\""))
                                {
                                    // A line of bars. Size, diameter and area come first, then the
                                    // two end points in meters.
                                    lineconc = new SDLineRebar();
                                    string auxline = buscar(linea, "BARSIZE \"", "\" ");
                                    lineconc = new SDLineRebar();
                                    auxline = auxline.Replace(@"""""", @"""");
                                    lineconc.barsize = auxline;
                                    double auxarea = 0, auxdiam = 0;
                                    // Bar area and diameter come from ETABS by size name, already
                                    // in meters because present units are tonf-m.
                                    ret = mySapModel.PropRebar.GetRebarProps(lineconc.barsize, ref auxarea, ref auxdiam);
                                    lineconc.bardiam = auxdiam;
                                    lineconc.bararea = auxarea;

                                    string aux1 = buscar(linea, " X1 ", " ");
                                    string aux2 = buscar(linea, " Y1 ", " ");
                                    lineconc.p1 = new Vector2(Cambiar_unidades(double.Parse(aux1, CultureInfo.InvariantCulture),1), Cambiar_unidades(double.Parse(aux2, CultureInfo.InvariantCulture),1));
                                    aux1 = buscar(linea, " X2 ", " ");
                                    aux2 = buscar(linea, " Y2 ");
                                    lineconc.p2 = new Vector2(Cambiar_unidades(double.Parse(aux1, CultureInfo.InvariantCulture), 1), Cambiar_unidades(double.Parse(aux2, CultureInfo.InvariantCulture), 1));

                                    auxline = buscar(linea, "SPACING ", " ");
                                    // Esto es para hallar el numero de barras y comprobar si es preciso o no y reorganizar todo para añadir las barras extremas, buscar si cambia el valor predeterminado si los tiene y añadirlos a la lista de propiedades de acero.)

                                    double auxnumberb = Vector2.Distance(lineconc.p1, lineconc.p2) / Cambiar_unidades(double.Parse(auxline, CultureInfo.InvariantCulture), 1);
                                    // Bars along the line: the distance over the spacing, then one
                                    // less when the quotient is within 0.1 above a whole number,
                                    // and otherwise its floor. A 1.0 m line at 0.25 m spacing
                                    // gives 4 and then 3; ENDBAR YES adds 2, for 5.
                                    if (Math.Floor(auxnumberb) + 0.1 > auxnumberb) auxnumberb = Math.Floor(auxnumberb) - 1; else auxnumberb = Math.Floor(auxnumberb);

                                    auxline = buscar(linea, "ENDBAR ", " ");
                                    if (auxline == @"""YES""")
                                    {
                                        auxnumberb += 2;
                                        lineconc.endbar = true;
                                    }

                                    lineconc.barnumber = (int)auxnumberb;
                                }
                                if (linea.Contains("SHAPETYPE \"REBAR\""))
                                {
                                    rebarcomn = new SDRebar();
                                    string auxline = buscar(linea, "BARSIZE \"", "\" ");
                                    auxline = auxline.Replace(@"""""", @"""");
                                    rebarcomn.barsize = auxline;
                                    double auxarea = 0, auxdiam = 0;
                                    ret = mySapModel.PropRebar.GetRebarProps(rebarcomn.barsize, ref auxarea, ref auxdiam);
                                    rebarcomn.bardiam = auxdiam;
                                    rebarcomn.bararea = auxarea;

                                    string aux1 = buscar(linea, " XC ", " ");
                                    string aux2 = buscar(linea, " YC ");
                                    rebarcomn.posicion = new Vector2(Cambiar_unidades(double.Parse(aux1, CultureInfo.InvariantCulture),1), Cambiar_unidades(double.Parse(aux2, CultureInfo.InvariantCulture),1));
                                }
                                // The tie size goes to whichever shape is pending. For a circular
                                // shape the tie diameter is also added to the shape's diameter.
                                if (linea.Contains("TIEBARSIZE "))
                                {
                                    string auxline = "";
                                    if (polconc != null)
                                    {
                                        auxline = buscar(linea, "TIEBARSIZE \"", "\" ");
                                        auxline = auxline.Replace(@"""""", @"""");
                                        polconc.tiebarsize = auxline;
                                        double auxarea = 0, auxdiam = 0;
                                        ret = mySapModel.PropRebar.GetRebarProps(polconc.tiebarsize, ref auxarea, ref auxdiam);
                                        polconc.tiediam = auxdiam;
                                        polconc.tiearea = auxarea;
                                    }
                                    if (rectconc != null)
                                    {
                                        auxline = buscar(linea, "TIEBARSIZE \"", "\" ");
                                        auxline = auxline.Replace(@"""""", @"""");
                                        rectconc.tiebarsize = auxline;
                                        double auxarea = 0, auxdiam = 0;
                                        ret = mySapModel.PropRebar.GetRebarProps(rectconc.tiebarsize, ref auxarea, ref auxdiam);
                                        rectconc.tiediam = auxdiam;
                                        rectconc.tiearea = auxarea;
                                    }
                                    if (circconc != null)
                                    {
                                        //Circular rebar no lee el esapcio del diametro, es mejor hacer una nueva columna en forma de L
                                        auxline = buscar(linea, "TIEBARSIZE \"", "\" ");
                                        auxline = auxline.Replace(@"""""", @"""");
                                        circconc.tiebarsize = auxline;
                                        double auxarea = 0, auxdiam = 0;
                                        ret = mySapModel.PropRebar.GetRebarProps(circconc.tiebarsize, ref auxarea, ref auxdiam);
                                        circconc.tiediam = auxdiam;
                                        circconc.tiearea = auxarea;
                                        circconc.diametro = circconc.diametro +circconc.tiediam;
                                    }
                                }
                                // Each EDGE line adds one edge definition to the pending polygon
                                // or rectangle: bar size, diameter and area, plus either a spacing
                                // (flag true) or a bar count (flag false) in edgebarnumber.
                                // Spacings are later replaced by counts. For a circular shape the
                                // line gives the bar size and the NBARS count instead.
                                if (linea.Contains("EDGE "))
                                {
                                    string auxline = "";
                                    if (polconc != null)
                                    {
                                        auxline = buscar(linea, "EDGEBARSIZE \"", "\" ");
                                        auxline = auxline.Replace(@"""""", @"""");
                                        polconc.edgebarsize.Add(auxline);
                                        double auxarea = 0, auxdiam = 0;
                                        ret = mySapModel.PropRebar.GetRebarProps(polconc.edgebarsize.Last(), ref auxarea, ref auxdiam);
                                        polconc.edgebardiam.Add(auxdiam);
                                        polconc.edgebararea.Add(auxarea);
                                        if (linea.Contains("EDGEBARSPACING "))
                                        {
                                            equidistant.Add(true);
                                            auxline = buscar(linea, "EDGEBARSPACING ", " ");
                                            polconc.edgebarnumber.Add(Cambiar_unidades(double.Parse(auxline, CultureInfo.InvariantCulture), 1));
                                        }
                                        else
                                        {
                                            equidistant.Add(false);
                                            auxline = buscar(linea, "EDGEBARNUMBER ", " ");
                                            polconc.edgebarnumber.Add(int.Parse(auxline));
                                        }
                                        // Only polygons store an edge cover. The polygon corner
                                        // step offsets each edge by this cover plus half its
                                        // corner bar.
                                        auxline = buscar(linea, "EDGEBARCOVER ");
                                        polconc.edgebarcover.Add(Cambiar_unidades(double.Parse(auxline, CultureInfo.InvariantCulture),1));
                                    }
                                    if (rectconc != null)
                                    {
                                        auxline = buscar(linea, "EDGEBARSIZE \"", "\" ");
                                        auxline = auxline.Replace(@"""""", @"""");
                                        rectconc.edgebarsize.Add(auxline);
                                        double auxarea = 0, auxdiam = 0;
                                        ret = mySapModel.PropRebar.GetRebarProps(rectconc.edgebarsize.Last(), ref auxarea, ref auxdiam);
                                        rectconc.edgebardiam.Add(auxdiam);
                                        rectconc.edgebararea.Add(auxarea);
                                        if (linea.Contains("EDGEBARSPACING "))
                                        {
                                            equidistant.Add(true);
                                            auxline = buscar(linea, "EDGEBARSPACING ", " ");
                                            rectconc.edgebarnumber.Add(Cambiar_unidades(double.Parse(auxline, CultureInfo.InvariantCulture), 1));
                                        }
                                        else
                                        {
                                            equidistant.Add(false);
                                            auxline = buscar(linea, "EDGEBARNUMBER ");
                                            rectconc.edgebarnumber.Add(int.Parse(auxline));
                                        }
                                    }
                                    if (circconc != null)
                                    {
                                        auxline = buscar(linea, "EDGEBARSIZE \"", "\" ");
                                        auxline = auxline.Replace(@"""""", @"""");
                                        circconc.barsize = auxline;
                                        double auxarea = 0, auxdiam = 0;
                                        ret = mySapModel.PropRebar.GetRebarProps(circconc.barsize, ref auxarea, ref auxdiam);
                                        circconc.bardiam = auxdiam;
                                        circconc.bararea = auxarea;
                                        auxline = buscar(linea, "NBARS ", " ");
                                        circconc.numberbar = int.Parse(auxline);
                                    }

                                }
                                // Each CORNER line adds one corner bar size, diameter and area to
                                // the pending polygon or rectangle.
                                if (linea.Contains(" CORNER "))
                                {
                                    string auxline = "";
                                    if (polconc != null)
                                    {
                                        auxline = buscar(linea, "CORNERBARSIZE \"", "\" ");
                                        auxline = auxline.Replace(@"""""", @"""");
                                        polconc.cornerbarsize.Add(auxline);
                                        double auxarea = 0, auxdiam = 0;
                                        ret = mySapModel.PropRebar.GetRebarProps(polconc.cornerbarsize.Last(), ref auxarea, ref auxdiam);
                                        polconc.cornerbardiam.Add(auxdiam);
                                        polconc.cornerbararea.Add(auxarea);
                                    }
                                    if (rectconc != null)
                                    {
                                        auxline = buscar(linea, "CORNERBARSIZE \"", "\" ");
                                        auxline = auxline.Replace(@"""""", @"""");
                                        rectconc.cornerbarsize.Add(auxline);
                                        double auxarea = 0, auxdiam = 0;
                                        ret = mySapModel.PropRebar.GetRebarProps(rectconc.cornerbarsize.Last(), ref auxarea, ref auxdiam);
                                        rectconc.cornerbardiam.Add(auxdiam);
                                        rectconc.cornerbararea.Add(auxarea);
                                        Vector2 auxpos = new Vector2();
                                        // Rectangle corner bar centers sit half a bar diameter
                                        // inside the edges. For 0.4 x 0.6 with 0.02 bars the
                                        // offsets are ±0.19 and ±0.29. They follow the order of
                                        // the CORNER lines: (-x, +y), (+x, +y), (+x, -y), (-x,
                                        // -y), each rotated by rotacion and moved to the rectangle
                                        // center.
                                        double ancho = (rectconc.widht - rectconc.cornerbardiam.Last())/2;
                                        double alto = (rectconc.height - rectconc.cornerbardiam.Last())/2;
                                        switch (rectconc.cornerbarpos.Count)
                                        {
                                            case 0:
                                                auxpos = Rotar_vector(new Vector2(-ancho, alto), rectconc.rotacion);
                                                rectconc.cornerbarpos.Add(rectconc.posicion + auxpos);
                                                break;
                                            case 1:
                                                auxpos = Rotar_vector(new Vector2(ancho, alto), rectconc.rotacion);
                                                rectconc.cornerbarpos.Add(rectconc.posicion + auxpos);
                                                break;
                                            case 2:
                                                auxpos = Rotar_vector(new Vector2(ancho, -alto), rectconc.rotacion);
                                                rectconc.cornerbarpos.Add(rectconc.posicion + auxpos);
                                                break;
                                            case 3:
                                                auxpos = Rotar_vector(new Vector2(-ancho, -alto), rectconc.rotacion);
                                                rectconc.cornerbarpos.Add(rectconc.posicion + auxpos);
                                                double temp;
                                                // After the fourth corner, each edge given by
                                                // spacing becomes a bar count: its clear length over
                                                // the spacing, minus one when within 0.1 of a whole
                                                // number, otherwise floored. The last edge uses the
                                                // height between corners 3 and 0, and the others use
                                                // the width between corners i and i + 1.
                                                for (int i = 0; i < rectconc.cornerbarpos.Count; i++)
                                                {
                                                    temp = 0;
                                                    if (equidistant[i])
                                                    {
                                                        if (i == rectconc.cornerbardiam.Count - 1)
                                                        {
                                                            temp = (rectconc.height - rectconc.cornerbardiam[i]/2 - rectconc.cornerbardiam[0]/2) / rectconc.edgebarnumber[i];
                                                        }
                                                        else
                                                        {
                                                            temp = (rectconc.widht - rectconc.cornerbardiam[i]/2 - rectconc.cornerbardiam[i+1]/2) / rectconc.edgebarnumber[i];
                                                        }

                                                        if (Math.Floor(temp) + 0.1 > temp) temp = Math.Floor(temp) - 1; else temp = Math.Floor(temp);
                                                        rectconc.edgebarnumber[i] = (int)temp;
                                                    }
                                                }
                                                // The flags are cleared so the next shape starts its
                                                // own list.
                                                equidistant.Clear();
                                                break;
                                        }
                                    }
                                }
                                // Each POLYCORNER line adds one polygon vertex in meters, in file
                                // order.
                                if (linea.Contains("POLYCORNER") && polconc != null)
                                {
                                    string aux1 = buscar(linea, " X ", " ");
                                    string aux2 = buscar(linea, " Y ");
                                    Vector2 auxv2 = new Vector2(Cambiar_unidades(double.Parse(aux1, CultureInfo.InvariantCulture),1), Cambiar_unidades(double.Parse(aux2, CultureInfo.InvariantCulture),1));
                                    polconc.contorno.Add(auxv2);
                                }
                                //Hallar los puntos de las barras de refuerzo y guardarlo en el objeto.
                                if (polconc != null && polconc.contorno.Count > 0 && polconc.cornerbarpos.Count == 0 && polconc.contorno.Count == polconc.cornerbarsize.Count)
                                {

                                    // Corner bar positions are computed once the polygon has as
                                    // many vertices as corner bar sizes and no positions yet. Each
                                    // edge's line is shifted by cover plus half its corner bar
                                    // toward the side signoC picks, and consecutive shifted lines
                                    // are intersected. Each intersection is one bar center.
                                    Vector2 centroide = Vector2.Zero;
                                    List<Vector2> aux_c = new List<Vector2>();
                                    double temp = 0;
                                    foreach (Vector2 punto in polconc.contorno)
                                    {
                                        centroide = punto + centroide;
                                    }
                                    // Vertices are shifted by their average so the line equations
                                    // work near the origin. The average is added back to every
                                    // result.
                                    centroide = centroide / polconc.contorno.Count;
                                    for (int i = 0; i < polconc.contorno.Count; i++)
                                    {
                                        aux_c.Add(polconc.contorno[i] - centroide);
                                    }

                                    //Variables auxiliares para definir la recta del punto anterior y el actual
                                    double M = 0, B = 0, M2 = 0, B2 = 0, x1, y1, x2, y2, x3, y3;
                                    bool sign, sign2;
                                    double thickness2;

                                    // Leer el de la primera posición para comparar cuando el contorno sea cerrado.
                                    M2 = 0;
                                    M = 0;
                                    x3 = 0;
                                    y3 = 0;

                                    // Se define que los puntos iniciales de la recta son el final y el de la posición 0
                                    x1 = aux_c.Last().X; y1 = aux_c.Last().Y; x2 = aux_c[0].X; y2 = aux_c[0].Y;
                                    sign = signoC(aux_c.Last(), aux_c[0]); // Se chequea cual sería la tendencia de la figura para tener un constante si da positivo o negativo.
                                    sign2 = true;
                                    thickness2 = polconc.edgebarcover.Last() + polconc.cornerbardiam.Last()/2;

                                    // Se hallan las dimensiones de la recta

                                    if (x2 == x1)
                                    {
                                        // A vertical edge has no slope. The offset applies to its
                                        // X value, which is kept in B2 and x3, and M2 = 1 / 0
                                        // becomes infinity, which the loop tests with IsInfinity.
                                        B2 = x1;
                                        if (sign) B2 = B2 + thickness2; else B2 = B2 - thickness2;
                                        x3 = B2;
                                        M2 = 1/(x2-x1);
                                    }
                                    else
                                    {
                                        //Calcular la pendiente (m2) y el intercepto (b2) de la recta que se desea correr.
                                        B2 = (y1 * x2 - y2 * x1) / (x2 - x1);
                                        if (x1 == 0) M2 = Math.Round((y2 - B2) / x2,decimales); else M2 = Math.Round((y1 - B2) / x1, decimales);
                                        // A perpendicular shift d moves a line's intercept by d *
                                        // √(M² + 1). A shift of 0.05 on slope 1 moves B by about
                                        // 0.0707.
                                        thickness2 = (polconc.edgebarcover.Last() + polconc.cornerbardiam.Last()/2) * Math.Sqrt(M2 * M2 + 1);
                                        if (sign) B2 = B2 + thickness2; else B2 = B2 - thickness2;
                                        if (M2 == 0)
                                        {
                                            y3 = B2;
                                        }
                                    }

                                    // Se guarda el valor actual en la lista auxiliar
                                    aux_c.Add(aux_c[0]);

                                    //Hallar los otros puntos de la recta corrida, añadirlo a las variables principales para mantenerlo hasta la iteración del otro punto. Si el punto es 0.
                                    for (int i = 0; i < aux_c.Count - 1; i++)
                                    {

                                        x1 = aux_c[i].X; y1 = aux_c[i].Y; x2 = aux_c[i+1].X; y2 = aux_c[i+1].Y;
                                        sign2 = signoC(aux_c[i], aux_c[i+1]);

                                        // Se hallan los puntos de la recta corrida
                                        thickness2 = polconc.edgebarcover[i] + polconc.cornerbardiam[i] / 2;
                                        if (x2 == x1)
                                        {
                                            B = x1;
                                            if (sign2) B = B + thickness2; else B = B - thickness2;
                                            x3 = B;
                                            M = 1/(x2-x1);
                                            if (!double.IsInfinity(M2))
                                            {
                                                // Before intersecting, the previous line is moved
                                                // further by half the difference between this corner
                                                // bar and the previous one. That leaves it offset by
                                                // cover plus half of this bar, so the intersection
                                                // lands on this bar's center when the two corners
                                                // use different sizes.
                                                if (i > 0) thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam[i-1]) / 2 * Math.Sqrt(M2 * M2 + 1);
                                                else thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam.Last()) / 2 * Math.Sqrt(M2 * M2 + 1);
                                                //Añadir thickness2 a B2
                                                if (sign) B2 = B2 + thickness2; else B2 = B2 - thickness2;
                                                // A vertical current edge fixes x3. y3 comes from
                                                // the previous line, or from the vertex itself when
                                                // both edges are vertical.
                                                y3 = x3 * M2 + B2;
                                            }else y3 = y1;
                                        }
                                        else
                                        {
                                            //Calcular la pendiente (M) y el intercepto (b) de la recta posterior a la que se desea correr
                                            B = (y1 * x2 - y2 * x1) / (x2 - x1);
                                            
                                            if (x1 == 0) M = Math.Round((y2 - B) / x2, decimales); else M = Math.Round((y1 - B) / x1, decimales);
                                            thickness2 = (polconc.edgebarcover[i] + polconc.cornerbardiam[i] / 2) * Math.Sqrt(M * M + 1);
                                            if (sign2) B = B + thickness2; else B = B - thickness2;

                                            // A horizontal current edge fixes y3. x3 comes from
                                            // the previous line, or from its X value when the
                                            // previous edge was vertical.
                                            if (M == 0)
                                            {
                                                y3 = B;

                                                if (!double.IsInfinity(M2))
                                                {
                                                    if (i > 0) thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam[i - 1]) / 2 * Math.Sqrt(M2 * M2 + 1);
                                                    else thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam.Last()) / 2 * Math.Sqrt(M2 * M2 + 1);
                                                    //Añadir thickness2 a B2
                                                    if (sign) B2 = B2 + thickness2; else B2 = B2 - thickness2;
                                                    if (M2 == 0) x3 = x1; else x3 = (y3 - B2) / M2;
                                                }
                                                else
                                                {
                                                    if (i > 0) thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam[i - 1]) / 2; else thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam.Last()) / 2;
                                                    //Añadir thickness2 a B2
                                                    if (sign) B2 = B2 + thickness2; else B2 = B2 - thickness2;
                                                    x3 = B2;
                                                }
                                            }
                                            else
                                            {
                                                if (!double.IsInfinity(M2))
                                                {
                                                    if (i > 0) thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam[i - 1]) / 2 * Math.Sqrt(M2 * M2 + 1);
                                                    else thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam.Last()) / 2 * Math.Sqrt(M2 * M2 + 1);
                                                    //Añadir thickness2 a B2
                                                    if (sign) B2 = B2 + thickness2; else B2 = B2 - thickness2;
                                                    //Igualar dos ecuaciones
                                                    x3 = (B - B2) / (M2 - M);
                                                    // Solving M2 x + B2 = M x + B gives the
                                                    // intersection. Lines y = x + 1 and y = -x + 3 meet
                                                    // at x = 1, y = 2.
                                                    y3 = M2 * x3 + B2;
                                                }
                                                else
                                                {
                                                    if (i > 0) thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam[i - 1]) / 2; else thickness2 = (polconc.cornerbardiam[i] - polconc.cornerbardiam.Last()) / 2;
                                                    //Añadir thickness2 a B2
                                                    if (sign) B2 = B2 + thickness2; else B2 = B2 - thickness2;
                                                    // A vertical previous edge fixes x3, and the current
                                                    // line gives y3.
                                                    x3 = B2;
                                                    y3 = M * x3 + B;
                                                }
                                            }
                                        }
                                        

                                        //igualar la recta actual con la anterior

                                        // Cambio de los valores actuales a los de antes para hacer la siguiente iteración
                                        M2 = M;
                                        // The current line and side become the previous ones for
                                        // the next vertex.
                                        B2 = B;
                                        sign = sign2;

                                        // Añadir los valores finales a las listásde poscionamiento del refuerzo.
                                        polconc.cornerbarpos.Add(new Vector2(x3, y3) + centroide);


                                        // Once bar i is placed, edge i - 1 between bars i - 1 and
                                        // i turns its spacing into a count with the same 0.1 rule.
                                        // 0.6 m at 0.15 m gives 3.
                                        if (i > 0 && equidistant[i - 1])
                                        {
                                            temp = Vector2.Distance(polconc.cornerbarpos[i - 1], polconc.cornerbarpos[i]);
                                            temp = temp/polconc.edgebarnumber[i-1];
                                            if (Math.Floor(temp) + 0.1 > temp) temp = Math.Floor(temp) - 1; else temp = Math.Floor(temp);
                                            polconc.edgebarnumber[i-1] = (int)temp;
                                        }
                                    }
                                    // The closing edge, from the last bar to the first, is
                                    // converted the same way.
                                    if (equidistant.Last())
                                    {
                                        temp = Vector2.Distance(polconc.cornerbarpos.Last(), polconc.cornerbarpos[0])/polconc.edgebarnumber.Last();
                                        if (Math.Floor(temp) + 0.1 > temp) temp = Math.Floor(temp) - 1; else temp = Math.Floor(temp);
                                        polconc.edgebarnumber[polconc.edgebarnumber.Count - 1] = (int)temp;
                                    }
                                    // Clears the flags once this polygon has used them.
                                    equidistant.Clear();
                                }
                            }
                        }

                    }
                }
                // The header sets estado1 after the checks above, so the header line itself is not
                // parsed as a section.
                if (linea.Contains("$ SECTION DESIGNER SECTIONS"))
                    estado1 = true;
            }
            // The final section is stored the same way as at a section change, as a column or pier
            // when its name is the latest one registered.
            if (data.sectionDesigner.nameSDcolumn.Count > 0) if (nombres_figures.Last() == data.sectionDesigner.nameSDcolumn.Last()) data.sectionDesigner.SDcolumn.Add(auxsection.Clone() as SectionDesignerfigures);
            if (data.sectionDesigner.nameSDpier.Count > 0) if (nombres_figures.Last() == data.sectionDesigner.nameSDpier.Last()) data.sectionDesigner.SDpier.Add(auxsection.Clone() as SectionDesignerfigures);
            //Añado la sección faltante:
            if (polconc != null) auxsection.polys.Add(polconc);
            if (rectconc != null) auxsection.rectRebars.Add(rectconc);
            if (circconc != null) auxsection.circrebars.Add(circconc);
            if (lineconc != null) auxsection.lineRebars.Add(lineconc);
            if (rebarcomn != null) auxsection.rebars.Add(rebarcomn);
        }
        /// <summary>
        /// Returns ETABS's rebar type for the section. The caller treats 1 as column and 2 as beam.
        /// tipo is passed by reference and overwritten by the call before it is returned.
        /// </summary>
        private int typerebar(string seccion, int tipo, ETABS2016.cSapModel mySapModel)
        {
            ret = mySapModel.PropFrame.GetTypeRebar(seccion, ref tipo);
            
            return tipo;
        }
        /// <summary>
        /// Connects to ETABS and sets mySapModel. With AttachToInstance it takes the running
        /// application object. Otherwise it starts a new process and asks the user for a model.
        /// Afterwards directoriomodel.FileName holds the name ETABS reports, which the click
        /// handlers test. Errors are shown as messages and never thrown.
        /// </summary>
        private void abrir(bool AttachToInstance)
        {
            //set the following flag to true to attach to an existing instance of the program 
            //otherwise a new instance of the program will be started 
            if (AttachToInstance)
            {
                //attach to a running instance of ETABS
                try
                {
                    //get the active ETABS object
                    mySapObject = (ETABS2016.cOAPI)Marshal.GetActiveObject("ZENLELIX.ETABS.API.ETABSObject");
                }
                catch (Exception)
                {
                    // On failure the method returns before mySapModel is assigned, so the caller's
                    // null check skips reading.
                    MessageBox.Show("No running instance of the program found or failed to attach. Try opening a new instance of the program.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                //create API helper object
                try
                {
                    // The helper starts ETABS from an executable path. The two default install
                    // paths are tried before the user is asked.
                    myHelper = new Helper();
                    if (File.Exists(ProgramPath))
                    {
                        mySapObject = myHelper.CreateObject(ProgramPath);
                    }
                    else
                    {
                        ProgramPath = @"C:\Program Files\Computers and Structures\ETABS 2016\ETABS.exe";
                        if (File.Exists(ProgramPath))
                        {
                            mySapObject = myHelper.CreateObject(ProgramPath);
                        }
                        else
                        {
                            directorioprogram.Filter = "ETABS (.exe)|*.exe";

                            directorioprogram.ShowDialog();
                            // If the dialog is cancelled, the previous path is kept and
                            // CreateObject is still called with it. A failure there lands in the
                            // catch below.
                            if (directorioprogram.FileName != "") ProgramPath = directorioprogram.FileName;
                            mySapObject = myHelper.CreateObject(ProgramPath);
                        }
                    }

                    //start Etabs
                    mySapObject.ApplicationStart();
                    bool espera = true; //while no busque el archivo
                    // Repeats the model dialog until a file is chosen, or until the user answers
                    // No to the prompt; Yes or Cancel reopen it.
                    while (espera)
                    {
                        directoriomodel.FileName = "";
                        directoriomodel.Filter = "ETABS (.edb)|*.edb|All Files (*.*)|*.*";

                        directoriomodel.ShowDialog();
                        if (directoriomodel.FileName != "") espera = false; else
                        if (MessageBox.Show("Do you want to open a model?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.No)
                            espera = false;
                    }

                }
                catch (Exception)
                {
                    MessageBox.Show("No program found or failed to open the new instance.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //Open a sample file.  If the Etabs was already open with a file, just use that file.
            try
            {
                //get a reference to cSapModel to access all Etabs API functions
                mySapModel = mySapObject.SapModel;
                // A new instance opens the chosen file. An attached instance keeps whatever model
                // it already has open.
                if (!AttachToInstance)ret = mySapModel.File.OpenFile(directoriomodel.FileName);
                
                // Discards the OpenFile return code, so cerrar's failure message depends only on
                // later calls.
                ret = 0;
                //Take the directory of the file to check if it was well opened
                directoriomodel.FileName = mySapModel.GetModelFilename(true);
            }
            catch
            {
                // mySapModel may already be set when the failure happens after it was assigned, so
                // the caller can still go on to read.
                MessageBox.Show("Can't conect to the ETABS model", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void cerrar()
        {
            // close Etabs
            DialogResult result1 = MessageBox.Show(this,                                 //owner
                                                   "Do you want to close the model?",                    //text
                                                   "ZENLELIX-Detailing ETABS",                           //caption
                                                   MessageBoxButtons.YesNo,                         //buttons
                                                   MessageBoxIcon.Question);                        //icon
            // Yes closes ETABS, passing false as its save flag. Either way the references are
            // dropped below, so the next click starts from a fresh connection.
            if (result1 == DialogResult.Yes)
                mySapObject.ApplicationExit(false);
            mySapModel = null;
            mySapObject = null;
            // ret holds the return code of the last API call made. A nonzero value means that call
            // failed and is reported as an error.
            if (ret == 0)
            {
            }
            else
            {
                MessageBox.Show("API script FAILED to complete.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the Options dialog modally, and keeps reopening it for as long as the dialog
        /// reports restore as true after closing.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            bool espera = true; //while no busque el archivo
            while (espera)
            {
                Options a = new Options();

                // The dialog reuses this form's icon.
                a.Icon = this.Icon;
                a.ShowDialog();
                espera = a.restore;
            }
        }

        private void mouseover(object sender, EventArgs e)
        {
            // The tooltip appears slightly above and to the right of the panel's top-left corner.
            tip.Show("Options", panel1, new System.Drawing.Point(30, -15));
        }

        private void mouseleave(object sender, EventArgs e)
        {
            // Hides the tooltip when the pointer leaves the panel.
            tip.Hide(panel1);
        }
    }
}

/*
 * Plain data classes that hold the structural model read from the host: frames, sections, rebar,
 * design results, plan drawings, area objects and section-designer shapes, all gathered under one
 * Data root. None of the types has behaviour. Entries for one element are tied together by a
 * shared index across parallel arrays or lists, so code that adds to one list of a group must add
 * to every list of that group. Arrays have no initializer and stay null until assigned, while
 * every list starts empty. Program appends rebardata's names, areas and diameters to the user
 * parameters' bar lists.
 */
using System.Collections.Generic;
using netDxf;

namespace TalmeVel
{
    /// <summary>
    /// The model read from the host and saved as .EDXF. It is written with JavaScriptSerializer
    /// and read back with Json.NET, so every member is a public field created in its initializer;
    /// the field names are the JSON keys the viewer reads.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Because of these initializers, a new Data has no null sub-objects, but the arrays inside
        /// them (such as Frame_Data.MyName) are still null until assigned.
        /// </summary>
        public Frame_Data frame_Data = new Frame_Data();
        public Frame_Section frame_Section = new Frame_Section();
        public Column_Rebar column_Rebar = new Column_Rebar();
        /// <summary>
        /// The key is the field name Beam_Rebar, not the type name, so renaming this field breaks
        /// files the viewer reads.
        /// </summary>
        public BeamRebar Beam_Rebar = new BeamRebar();
        public Rebardata rebardata = new Rebardata();
        public Column_resultsJson column_resultsJson = new Column_resultsJson();
        public Planosdata planosdata = new Planosdata();
        public Area_obj_Data area_data = new Area_obj_Data();
        public SectionDesigner sectionDesigner = new SectionDesigner();
    }

    /// <summary>
    /// Parallel arrays indexed like MyName; the lists get one entry per frame in the same order.
    /// </summary>
    public class Frame_Data
    {
        /// <summary>
        /// NumberNames is the length the arrays below are expected to have; the four lists at the
        /// end start empty and grow one entry per frame.
        /// </summary>
        public int NumberNames;
        public string[] MyName;
        public string[] PropName;
        public string[] StoryName;
        public string[] PointName1;
        public string[] PointName2;
        public double[] Point1X;
        public double[] Point1Y;
        public double[] Point1Z;
        public double[] Point2X;
        public double[] Point2Y;
        public double[] Point2Z;
        public double[] Angle;
        public double[] Offset1X;
        public double[] Offset2X;
        public double[] Offset1Y;
        public double[] Offset2Y;
        public double[] Offset1Z;
        public double[] Offset2Z;
        public int[] CardinalPoint;
        public string[] csys;
        public bool[] Mirror2;
        public bool[] StiffTransform;
        public List<int> designorientation = new List<int>();
        public List<double> lenghtoffsetI = new List<double>();
        public List<double> lenghtoffsetJ = new List<double>();
        public List<int> typerebar = new List<int>();
    }

    public class Frame_Section
    {
        /// <summary>
        /// All nine lists are parallel, so index k of each belongs to section MyNames[k]. Appending
        /// to some lists and not others shifts every later section's values.
        /// </summary>
        public List<string> MyNames = new List<string>();
        public List<int> PropType = new List<int>();
        public List<double> t3 = new List<double>();
        public List<double> t2 = new List<double>();
        public List<double> Cuantiaminima = new List<double>();
        public List<double> cuantia = new List<double>();
        public List<double> Mcovertop = new List<double>();
        public List<double> Mcoverbot = new List<double>();
        public List<double> Dcaracolumna = new List<double>();
    }

    public class Column_Rebar
    {
        /// <summary>
        /// Most of these lists share names with scalar fields of DatosInnecesarios. A scalar there
        /// holds one column's value at a time and is overwritten by each query, while a list here
        /// can keep one value per column.
        /// </summary>
        public List<string> Name = new List<string>();
        public List<string> MatPropLong = new List<string>();
        public List<string> MatPropConfine = new List<string>();
        public List<int> Pattern = new List<int>();
        public List<int> ConfineType = new List<int>();
        public List<double> Cover = new List<double>();
        public List<int> NumberCBars = new List<int>();
        public List<int> NumberR3Bars = new List<int>();
        public List<int> NumberR2Bars = new List<int>();
        public List<string> RebarSize = new List<string>();
        public List<string> TieSize = new List<string>();
        public List<double> TieSpacingLongit = new List<double>();
        public List<int> Number2DirTieBars = new List<int>();
        public List<int> Number3DirTieBars = new List<int>();
        public List<bool> ToBeDesigned = new List<bool>();
        public List<string> LongitCornerRebarSize = new List<string>();
        public List<double> LongitRebarArea = new List<double>();
        public List<double> LongitCornerRebarArea = new List<double>();
        public List<double> REdiam = new List<double>();
        public List<double> RCdiam = new List<double>();
        public List<double> REstdiam = new List<double>();
    }

    /// <summary>
    /// The host's beam design summary, one array entry per result row.
    /// </summary>
    public class BeamResults
    {
        /// <summary>
        /// NumberItems counts the rows. A frame with several stations appears in several rows, and
        /// BeamRebar holds the same TopArea, BotArea and location values regrouped per frame.
        /// </summary>
        public int NumberItems;
        public string[] FrameName;
        public double[] Location;
        public string[] TopCombo;
        public double[] TopArea;
        public string[] BotCombo;
        public double[] BotArea;
        public string[] VMajorCombo;
        public double[] VMajorArea;
        public string[] TLCombo;
        public double[] TLArea;
        public string[] TTCombo;
        public double[] TTArea;
        public string[] ErrorSummary;
        public string[] WarningSummary;
    }

    /// <summary>
    /// Parallel lists keyed by FrameName; each ListData holds the values along one beam.
    /// </summary>
    public class BeamRebar
    {
        public List<string> FrameName = new List<string>();
        /// <summary>
        /// TopArea[k], BotArea[k] and location[k] describe the same frame, FrameName[k], station by
        /// station. For a beam with three stations, each of those three ListData holds three values
        /// in the same order.
        /// </summary>
        public List<ListData> TopArea = new List<ListData>();
        public List<ListData> BotArea = new List<ListData>();
        public List<ListData> location = new List<ListData>();
        public List<ListData> Acerocortante = new List<ListData>();
        public List<ListData> Acerolongtorsion = new List<ListData>();
        /// <summary>
        /// Liststring lets each frame carry any number of messages, including none.
        /// </summary>
        public List<Liststring> warning = new List<Liststring>();
        public List<Liststring> errors = new List<Liststring>();
    }

    /// <summary>
    /// Parallel lists keyed by ColumnName.
    /// </summary>
    public class Column_resultsJson
    {
        public List<string> ColumnName = new List<string>();
        public List<ListData> location = new List<ListData>();
        public List<ListData> Acerocortante = new List<ListData>();
        public List<Liststring> warning = new List<Liststring>();
        public List<Liststring> errors = new List<Liststring>();
    }

    /// <summary>
    /// Wraps a list so that a list of lists serializes as objects.
    /// </summary>
    public class ListData
    {
        /// <summary>
        /// With this wrapper, two beams with stations 0, 2.5 and 0, 3 serialize as
        /// [{"listData":[0,2.5]},{"listData":[0,3]}] instead of a bare array of arrays.
        /// </summary>
        public List<double> listData = new List<double>();
    }

    public class Liststring
    {
        /// <summary>
        /// This is the string counterpart of ListData, so a list of message lists serializes as
        /// objects with a texto key.
        /// </summary>
        public List<string> texto = new List<string>();
    }

    public class Rebardata
    {
        /// <summary>
        /// Program calls AddRange with MyName, Areas and Diameters in turn, so index k of each must
        /// describe the same bar size. MyName must also be assigned by then, because AddRange
        /// throws on a null array.
        /// </summary>
        public int NumberNames;
        public string[] MyName;
        public List<double> Areas = new List<double>();
        public List<double> Diameters = new List<double>();
    }

    /// <summary>
    /// Design limits used while reading: reinforcement ratios of columns (1% to 6%) and the
    /// minimum ratio of beams.
    /// </summary>
    public class Interfaz_Usuario
    {
        /// <summary>
        /// These values are reinforcement ratios, steel area over section area. For a 0.4 by 0.4 m
        /// column (0.16 m²), the 1% and 6% limits give 0.0016 m² to 0.0096 m² of longitudinal
        /// steel.
        /// </summary>
        public double cuantiaminimacol = 0.01;
        public double cuantiamaximacol = 0.06;
        public double cuantiaminimavigas = 0.003;
    }

    /// <summary>
    /// The host's column design summary, one array entry per result row.
    /// </summary>
    public class ResultsColumn
    {
        /// <summary>
        /// The arrays stay null until assigned. Column_resultsJson later holds location and shear
        /// steel regrouped per column name.
        /// </summary>
        public int NumberItems;
        public string[] FrameName;
        public int[] MyOption;
        public double[] Location;
        public string[] PMMCombo;
        public double[] PMMArea;
        public double[] PMMRatio;
        public string[] VMajorCombo;
        public double[] AVMajor;
        public string[] VMinorCombo;
        public double[] AVMinor;
        public string[] ErrorSummary;
        public string[] WarningSummary;
    }

    public class Liststoryscolumn
    {
        /// <summary>
        /// unique[k] and label[k] name the same element. Planosdata also uses this type for
        /// beamelement, so it is not limited to columns.
        /// </summary>
        public List<string> unique = new List<string>();
        public List<string> label = new List<string>();
    }

    /// <summary>
    /// One span of beams: the per-member lists are parallel to unique and label; warning and
    /// errors gather the messages of the whole span.
    /// </summary>
    public class beamelevation
    {
        public List<double> C1 = new List<double>();
        public List<double> C2 = new List<double>();
        public List<double> V = new List<double>();
        public List<double> P = new List<double>();
        public List<double> wf = new List<double>();
        public List<double> hf = new List<double>();
        public List<string> namef = new List<string>();
        public List<string> unique = new List<string>();
        public List<string> label = new List<string>();
        public List<double> acerocorridotop = new List<double>();
        public List<double> acerocorridobot = new List<double>();
        public List<string> ejex = new List<string>();
        public List<string> ejey = new List<string>();
        public List<int> muro1 = new List<int>();
        public List<int> muro2 = new List<int>();
        public List<double> murof1 = new List<double>();
        public List<double> murof2 = new List<double>();
        public List<string> pier1 = new List<string>();
        public List<string> pier2 = new List<string>();
        public List<string> pierf1 = new List<string>();
        public List<string> pierf2 = new List<string>();
        /// <summary>
        /// Unlike BeamRebar, which keeps one Liststring per frame, these are flat lists, so a
        /// message here is not tied to a single member of the span.
        /// </summary>
        public List<string> warning = new List<string>();
        public List<string> errors = new List<string>();
    }

    public class Liststorysbeam
    {
        public List<beamelevation> beam = new List<beamelevation>();
        public List<string> names = new List<string>();
    }

    /// <summary>
    /// One pier on one story: p1[k] to p2[k] is a wall segment at the story's top, thickness
    /// holds one entry per area of the pier.
    /// </summary>
    public class Wall
    {
        /// <summary>
        /// Vector2 here is netDxf's plan vector. p1 and p2 are paired by index and must grow
        /// together, but thickness is counted per area, so its length need not match theirs.
        /// </summary>
        public List<Vector2> p1 = new List<Vector2>();
        public List<Vector2> p2 = new List<Vector2>();
        public List<double> thickness = new List<double>();
    }

    /// <summary>
    /// Parallel lists keyed by pier.
    /// </summary>
    public class Liststoryswall
    {
        public List<string> pier = new List<string>();
        public List<Wall> wall = new List<Wall>();
    }

    /// <summary>
    /// The per-story lists follow the order of storys.
    /// </summary>
    public class Planosdata
    {
        /// <summary>
        /// Index i of each per-story list below refers to story storys[i]. A story added here
        /// therefore needs an entry, even an empty one, in wallselements, columnsconcreteelements,
        /// beamsconcreteelements, colelement, beamelement and pier_Results, or later stories shift.
        /// </summary>
        public List<string> storys = new List<string>();
        public double Xo;
        public double Yo;
        public double RZ;

        public List<Liststoryswall> wallselements = new List<Liststoryswall>();
        public List<Liststoryscolumn> columnsconcreteelements = new List<Liststoryscolumn>();
        public List<Liststorysbeam> beamsconcreteelements = new List<Liststorysbeam>();
        public List<Liststoryscolumn> colelement = new List<Liststoryscolumn>();
        public List<Liststoryscolumn> beamelement = new List<Liststoryscolumn>();
        public List<Pier_results> pier_Results = new List<Pier_results>();

        /// <summary>
        /// As in Gridsystem, GridLineIDX[k] names the line at OrdinateX[k] and GridLineIDY[k] the
        /// line at OrdinateY[k]. OrdinateZ has no name list beside it.
        /// </summary>
        public List<string> GridLineIDX = new List<string>();
        public List<string> GridLineIDY = new List<string>();
        public List<double> OrdinateX = new List<double>();
        public List<double> OrdinateY = new List<double>();
        public List<double> OrdinateZ = new List<double>();

        public List<double> minX = new List<double>();
        public List<double> minY = new List<double>();
        public List<double> minZ = new List<double>();
        public List<double> maxX = new List<double>();
        public List<double> maxY = new List<double>();
        public List<double> maxZ = new List<double>();
    }

    /// <summary>
    /// One cartesian grid system as the host returns it.
    /// </summary>
    public class Gridsystem
    {
        public string[] gridnames;
        public int NumberNames;
        public bool StoryRangeIsDefault;
        public string TopStory;
        public string BottomStory;
        public double BubbleSize;
        public int GridColor;
        /// <summary>
        /// NumXLines is the expected length of the four X arrays, NumYLines of the four Y arrays,
        /// and NumGenLines of the general-line arrays.
        /// </summary>
        public int NumXLines;
        public string[] GridLineIDX;
        public double[] OrdinateX;
        public bool[] VisibleX;
        public string[] BubbleLocX;
        public int NumYLines;
        public string[] GridLineIDY;
        public double[] OrdinateY;
        public bool[] VisibleY;
        public string[] BubbleLocY;
        public int NumGenLines;
        public string[] GridLineIDGen;
        public double[] GenOrdX1;
        public double[] GenOrdY1;
        public double[] GenOrdX2;
        public double[] GenOrdY2;
        public bool[] VisibleGen;
        public string[] BubbleLocGen;
    }

    /// <summary>
    /// Parallel lists keyed by unique.
    /// </summary>
    public class Area_obj_Data
    {
        /// <summary>
        /// Index k of every list belongs to area unique[k]. points[k].texto lists that area's point
        /// names, and pointsX[k], pointsY[k] and pointsZ[k] give their coordinates in the same
        /// order, so a four-point area has four values in each.
        /// </summary>
        public List<int> DesignOrientation = new List<int>();
        public List<string> unique = new List<string>();
        public List<Liststring> points = new List<Liststring>();
        public List<ListData> pointsX = new List<ListData>();
        public List<ListData> pointsY = new List<ListData>();
        public List<ListData> pointsZ = new List<ListData>();
        public List<double> thickness = new List<double>();
        /// <summary>
        /// pier[k] ties area k to a pier, and Wall.thickness holds one entry per area of that pier.
        /// </summary>
        public List<string> pier = new List<string>();
    }

    /// <summary>
    /// Pier results of one story, parallel lists keyed by Pier_name.
    /// </summary>
    public class Pier_results
    {
        public List<string> Pier_name = new List<string>();
        public List<string> DesignType = new List<string>();
        public List<string> PierSec = new List<string>();
        public List<double> ShearAv = new List<double>();
        public List<double> DCRatio = new List<double>();
        public List<string> EdgeBar = new List<string>();
        public List<string> EndBar = new List<string>();
        public List<double> BarSpacing = new List<double>();
        /// <summary>
        /// PierLeg[k] holds the legs of Pier_name[k]. Each Pier_legs_results also carries its own
        /// Pier_name, so it can be matched by name as well as by index.
        /// </summary>
        public List<Pier_legs_results> PierLeg = new List<Pier_legs_results>();
    }

    /// <summary>
    /// The legs of one pier, parallel lists with one entry per leg.
    /// </summary>
    public class Pier_legs_results
    {
        /// <summary>
        /// This repeats the owning pier's name. Every list below has one entry per leg, and p1[j]
        /// to p2[j] are the two ends of leg PierLeg[j] as netDxf plan vectors.
        /// </summary>
        public string Pier_name;
        public List<string> PierLeg = new List<string>();
        public List<Vector2> p1 = new List<Vector2>();
        public List<Vector2> p2 = new List<Vector2>();
        public List<double> ShearAv = new List<double>();
        public List<double> DCRatio = new List<double>();
        public List<double> BZoneL = new List<double>();
        public List<double> BZoneR = new List<double>();
        public List<string> warning = new List<string>();
        public List<string> errors = new List<string>();
    }
}

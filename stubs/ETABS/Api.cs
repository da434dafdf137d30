// Plain stand-in for the structural-analysis host program's API, written from the calls of
// 002_TalmeVel's start forms only: the types and members they use, with the ref parameter types
// of their call sites. The host program is not rebuilt: starting it only makes a model object,
// and File.OpenFile loads the model from a JSON file (Model.cs). Each call answers from that
// model; every call returns 0 on success and 1 for a name the model does not hold, leaving the
// outputs as they were. This file is the v17 API; the build compiles it a second time as
// namespace ETABS2016 (see ETABS.csproj), so each version has its own types.
using System;
using System.Collections.Generic;
using System.Linq;
using ETABSStandIn;
using Newtonsoft.Json.Linq;

namespace ETABSv17
{
    public enum eForce { NotApplicable, tonf }
    public enum eLength { NotApplicable, m }
    public enum eTemperature { NotApplicable, C }
    public enum eFramePropType { Rectangular, Circle, SD }
    public enum eItemType { Objects }
    /// <summary>
    /// This enum and the two after it have no members here, while the API's own enums name the
    /// slab, wall and shell types. The stub never writes outputs of these types.
    /// </summary>
    public enum eSlabPropType { }
    public enum eWallPropType { }
    public enum eShellType { }

    public interface cHelper
    {
        cOAPI CreateObject(string fullPath);
    }

    public class Helper : cHelper
    {
        /// <summary>
        /// The fullPath argument is ignored here. The real helper starts the analysis program from
        /// the executable at that path and hands back its API object.
        /// </summary>
        public cOAPI CreateObject(string fullPath) { return new cOAPI(); }
    }

    public class cOAPI
    {
        public cSapModel SapModel = new cSapModel();
        /// <summary>
        /// This does nothing and returns 0. The real call launches the program's window and engine.
        /// </summary>
        public int ApplicationStart() { return 0; }
        /// <summary>
        /// FileSave is ignored here, and only the loaded model is dropped. The real call closes the
        /// program and saves the open model first when FileSave is true. After this, the model is
        /// null, so any part call that reads the model throws.
        /// </summary>
        public int ApplicationExit(bool FileSave) { SapModel.model = null; return 0; }
    }

    public class cSapModel
    {
        internal Model model;
        public cFile File;
        public cPropRebar PropRebar;
        public cStory Story;
        public cGridSys GridSys;
        public cPointObj PointObj;
        public cFrameObj FrameObj;
        public cAreaObj AreaObj;
        public cPropFrame PropFrame;
        public cPropArea PropArea;
        public cGroupDef GroupDef;
        public cAnalyze Analyze;
        public cDesignConcrete DesignConcrete;
        public cDesignShearWall DesignShearWall;

        public cSapModel()
        {
            File = new cFile { sap = this }; PropRebar = new cPropRebar { sap = this }; Story = new cStory { sap = this };
            GridSys = new cGridSys { sap = this }; PointObj = new cPointObj { sap = this }; FrameObj = new cFrameObj { sap = this };
            AreaObj = new cAreaObj { sap = this }; PropFrame = new cPropFrame { sap = this }; PropArea = new cPropArea { sap = this };
            GroupDef = new cGroupDef { sap = this }; Analyze = new cAnalyze { sap = this };
            DesignConcrete = new cDesignConcrete { sap = this }; DesignShearWall = new cDesignShearWall { sap = this };
        }

        // Values are served in the database units, so the present units change nothing.
        public int SetPresentUnits_2(eForce forceUnits, eLength lengthUnits, eTemperature temperatureUnits) { return 0; }

        public int GetDatabaseUnits_2(ref eForce forceUnits, ref eLength lengthUnits, ref eTemperature temperatureUnits)
        {
            // The enums here hold NotApplicable and one unit each, where the API's enumerations
            // list many force, length and temperature units. A unit name in the model other than
            // tonf, m or C makes Enum.Parse throw instead of returning an error code.
            forceUnits = (eForce)Enum.Parse(typeof(eForce), model.Force);
            lengthUnits = (eLength)Enum.Parse(typeof(eLength), model.Length);
            temperatureUnits = (eTemperature)Enum.Parse(typeof(eTemperature), model.Temperature);
            return 0;
        }

        public string GetModelFilename(bool IncludePath = true)
        {
            return model == null ? "" : IncludePath ? model.Path : System.IO.Path.GetFileName(model.Path);
        }
    }

    public class cSapModelPart
    {
        internal cSapModel sap;
        internal Model M { get { return sap.model; } }

        internal static int Names(string[] names, ref int NumberNames, ref string[] MyName)
        {
            NumberNames = names.Length;
            MyName = names;
            return 0;
        }
    }

    public class cFile : cSapModelPart
    {
        public int OpenFile(string FileName)
        {
            // Any exception while reading or parsing the file gives 1, so a missing file and a
            // malformed one cannot be told apart. The real call opens the program's own model file
            // format, not JSON.
            try { sap.model = Model.Load(FileName); return 0; }
            catch (Exception) { return 1; }
        }

        // The API changes nothing in the model, so there is nothing to write back.
        public int Save(string FileName = "") { return 0; }
    }

    public class cPropRebar : cSapModelPart
    {
        public int GetNameList(ref int NumberNames, ref string[] MyName)
        {
            return Names(Model.Names(M.Rebars, r => r.Name), ref NumberNames, ref MyName);
        }

        public int GetRebarProps(string Name, ref double Area, ref double Diameter)
        {
            Rebar rebar = M.Rebars.Find(r => r.Name == Name);
            if (rebar == null) return 1;
            Area = rebar.Area;
            Diameter = rebar.Diameter;
            return 0;
        }
    }

    public class cStory : cSapModelPart
    {
        public int GetNameList(ref int NumberNames, ref string[] MyName)
        {
            return Names(Model.Names(M.Stories, s => s.Name), ref NumberNames, ref MyName);
        }

        public int GetElevation(string Name, ref double Elevation)
        {
            if (Name != "Base" && !M.Stories.Exists(s => s.Name == Name)) return 1;
            Elevation = M.Elevation(Name);
            return 0;
        }
    }

    public class cGridSys : cSapModelPart
    {
        public int GetNameList(ref int NumberNames, ref string[] MyName)
        {
            return Names(Model.Names(M.GridSystems, g => g.Name), ref NumberNames, ref MyName);
        }

        public int GetGridSysCartesian(string Name, ref double Xo, ref double Yo, ref double RZ, ref bool StoryRangeIsDefault,
            ref string TopStory, ref string BottomStory, ref double BubbleSize, ref int GridColor,
            ref int NumXLines, ref string[] GridLineIDX, ref double[] OrdinateX, ref bool[] VisibleX, ref string[] BubbleLocX,
            ref int NumYLines, ref string[] GridLineIDY, ref double[] OrdinateY, ref bool[] VisibleY, ref string[] BubbleLocY,
            ref int NumGenLines, ref string[] GridLineIDGen, ref double[] GenOrdX1, ref double[] GenOrdY1, ref double[] GenOrdX2,
            ref double[] GenOrdY2, ref bool[] VisibleGen, ref string[] BubbleLocGen)
        {
            GridSystem grid = M.GridSystems.Find(g => g.Name == Name);
            if (grid == null) return 1;
            Xo = grid.Xo; Yo = grid.Yo; RZ = grid.RZ;
            // The system spans every story.
            StoryRangeIsDefault = true;
            // TopStory is simply the first story listed in the model, and StoryRangeIsDefault is
            // fixed at true. The real call reports the range stored with the grid system.
            TopStory = M.Stories.Count > 0 ? M.Stories[0].Name : "Base";
            BottomStory = "Base";
            BubbleSize = grid.BubbleSize; GridColor = grid.GridColor;
            NumXLines = grid.X.Count;
            GridLineIDX = grid.X.Select(l => l.Id).ToArray(); OrdinateX = grid.X.Select(l => l.Ordinate).ToArray();
            VisibleX = grid.X.Select(l => l.Visible).ToArray(); BubbleLocX = grid.X.Select(l => l.BubbleLoc).ToArray();
            NumYLines = grid.Y.Count;
            GridLineIDY = grid.Y.Select(l => l.Id).ToArray(); OrdinateY = grid.Y.Select(l => l.Ordinate).ToArray();
            VisibleY = grid.Y.Select(l => l.Visible).ToArray(); BubbleLocY = grid.Y.Select(l => l.BubbleLoc).ToArray();
            // Cartesian systems here have no general (skewed) lines.
            NumGenLines = 0;
            GridLineIDGen = new string[0]; GenOrdX1 = new double[0]; GenOrdY1 = new double[0]; GenOrdX2 = new double[0];
            GenOrdY2 = new double[0]; VisibleGen = new bool[0]; BubbleLocGen = new string[0];
            return 0;
        }
    }

    public class cPointObj : cSapModelPart
    {
        // Only global coordinates are kept in the model.
        public int GetCoordCartesian(string Name, ref double X, ref double Y, ref double Z, string CSys = "Global")
        {
            // A CSys other than Global is accepted but not applied. The same global values come
            // back for any system name.
            Joint point = M.Point(Name);
            if (point == null) return 1;
            X = point.X; Y = point.Y; Z = point.Z;
            return 0;
        }

        public int GetRestraint(string Name, ref bool[] Value)
        {
            Joint point = M.Point(Name);
            if (point == null) return 1;
            Value = (bool[])point.Restraints.Clone();
            return 0;
        }

        /// <summary>
        /// Objects that meet at the point: frames (type 2) with the end number 1 or 2, then areas
        /// (type 5) with the vertex number from 1.
        /// </summary>
        public int GetConnectivity(string Name, ref int NumberItems, ref int[] ObjectType, ref string[] ObjectName, ref int[] PointNumber)
        {
            if (M.Point(Name) == null) return 1;
            List<int> types = new List<int>(), numbers = new List<int>();
            List<string> names = new List<string>();
            foreach (Frame frame in M.Frames)
                for (int i = 0; i < 2; i++)
                    if (frame.Points[i] == Name) { types.Add(2); names.Add(frame.Name); numbers.Add(i + 1); }
            foreach (Area area in M.Areas)
                for (int i = 0; i < area.Points.Count; i++)
                    if (area.Points[i] == Name) { types.Add(5); names.Add(area.Name); numbers.Add(i + 1); }
            NumberItems = names.Count;
            ObjectType = types.ToArray(); ObjectName = names.ToArray(); PointNumber = numbers.ToArray();
            return 0;
        }

        public int GetNameListOnStory(string StoryName, ref int NumberNames, ref string[] MyName)
        {
            // Points, frames and areas are assigned to a story by the model's own StoryAt and
            // StoryOf lookups, not by the program's story assignment.
            return Names(M.Points.Where(p => M.StoryAt(p.Z) == StoryName).Select(p => p.Name).ToArray(), ref NumberNames, ref MyName);
        }
    }

    public class cFrameObj : cSapModelPart
    {
        public int GetNameList(ref int NumberNames, ref string[] MyName)
        {
            return Names(Model.Names(M.Frames, f => f.Name), ref NumberNames, ref MyName);
        }

        public int GetNameListOnStory(string StoryName, ref int NumberNames, ref string[] MyName)
        {
            return Names(M.Frames.Where(f => M.StoryOf(f.Points) == StoryName).Select(f => f.Name).ToArray(), ref NumberNames, ref MyName);
        }

        public int GetLabelFromName(string Name, ref string Label, ref string Story)
        {
            Frame frame = M.Frame(Name);
            if (frame == null) return 1;
            Label = frame.Label;
            Story = M.StoryOf(frame.Points);
            return 0;
        }

        public int GetSection(string Name, ref string PropName, ref string SAuto)
        {
            Frame frame = M.Frame(Name);
            if (frame == null) return 1;
            PropName = frame.Section; SAuto = frame.AutoSelect;
            return 0;
        }

        public int GetPoints(string Name, ref string Point1, ref string Point2)
        {
            Frame frame = M.Frame(Name);
            if (frame == null) return 1;
            Point1 = frame.Points[0]; Point2 = frame.Points[1];
            return 0;
        }

        public int GetLocalAxes(string Name, ref double Ang, ref bool Advanced)
        {
            Frame frame = M.Frame(Name);
            if (frame == null) return 1;
            Ang = frame.Angle; Advanced = frame.Advanced;
            return 0;
        }

        public int GetEndLengthOffset(string Name, ref bool AutoOffset, ref double Length1, ref double Length2, ref double RZ)
        {
            Frame frame = M.Frame(Name);
            if (frame == null) return 1;
            AutoOffset = frame.AutoOffset; Length1 = frame.Length1; Length2 = frame.Length2; RZ = frame.RZ;
            return 0;
        }

        public int GetInsertionPoint(string Name, ref int CardinalPoint, ref bool Mirror2, ref bool StiffTransform,
            ref double[] Offset1, ref double[] Offset2, ref string CSys)
        {
            Frame frame = M.Frame(Name);
            if (frame == null) return 1;
            CardinalPoint = frame.CardinalPoint; Mirror2 = frame.Mirror2; StiffTransform = frame.StiffTransform;
            Offset1 = (double[])frame.Offset1.Clone(); Offset2 = (double[])frame.Offset2.Clone(); CSys = frame.CSys;
            return 0;
        }
    }

    public class cAreaObj : cSapModelPart
    {
        public int GetNameList(ref int NumberNames, ref string[] MyName)
        {
            return Names(Model.Names(M.Areas, a => a.Name), ref NumberNames, ref MyName);
        }

        public int GetNameListOnStory(string StoryName, ref int NumberNames, ref string[] MyName)
        {
            return Names(M.Areas.Where(a => M.StoryOf(a.Points) == StoryName).Select(a => a.Name).ToArray(), ref NumberNames, ref MyName);
        }

        public int GetProperty(string Name, ref string PropName)
        {
            Area area = M.Area(Name);
            if (area == null) return 1;
            PropName = area.Section;
            return 0;
        }

        public int GetPoints(string Name, ref int NumberPoints, ref string[] Point)
        {
            Area area = M.Area(Name);
            if (area == null) return 1;
            return Names(area.Points.ToArray(), ref NumberPoints, ref Point);
        }

        public int GetPier(string Name, ref string PierName)
        {
            Area area = M.Area(Name);
            if (area == null) return 1;
            PierName = area.Pier;
            return 0;
        }
    }

    public class cPropArea : cSapModelPart
    {
        // The slab and wall types are not kept in the model; only the other outputs are set.
        public int GetSlab(string Name, ref eSlabPropType SlabType, ref eShellType ShellType, ref string MatProp, ref double Thickness,
            ref int color, ref string notes, ref string GUID)
        {
            return Get("Slab", Name, ref MatProp, ref Thickness, ref color, ref notes, ref GUID);
        }

        public int GetWall(string Name, ref eWallPropType WallPropType, ref eShellType ShellType, ref string MatProp, ref double Thickness,
            ref int color, ref string notes, ref string GUID)
        {
            return Get("Wall", Name, ref MatProp, ref Thickness, ref color, ref notes, ref GUID);
        }

        int Get(string kind, string Name, ref string MatProp, ref double Thickness, ref int color, ref string notes, ref string GUID)
        {
            AreaSection section = M.AreaSections.Find(s => s.Name == Name && s.Kind == kind);
            if (section == null) return 1;
            MatProp = section.Material; Thickness = section.Thickness; color = section.Color; notes = section.Notes; GUID = section.GUID;
            return 0;
        }
    }

    public class cPropFrame : cSapModelPart
    {
        public int GetTypeOAPI(string Name, ref eFramePropType PropType)
        {
            FrameSection section = M.FrameSection(Name);
            if (section == null) return 1;
            PropType = (eFramePropType)Enum.Parse(typeof(eFramePropType), section.Type);
            return 0;
        }

        /// <summary>
        /// 1 for a section with column rebar, 2 for one with beam rebar, 0 for neither.
        /// </summary>
        public int GetTypeRebar(string Name, ref int MyType)
        {
            FrameSection section = M.FrameSection(Name);
            if (section == null) return 1;
            MyType = section.Column != null ? 1 : section.Beam != null ? 2 : 0;
            return 0;
        }

        public int GetRectangle(string Name, ref string FileName, ref string MatProp, ref double T3, ref double T2, ref int Color,
            ref string Notes, ref string GUID)
        {
            FrameSection section = Section(Name, "Rectangular");
            if (section == null) return 1;
            FileName = section.FileName; MatProp = section.Material; T3 = section.T3; T2 = section.T2;
            Color = section.Color; Notes = section.Notes; GUID = section.GUID;
            return 0;
        }

        public int GetCircle(string Name, ref string FileName, ref string MatProp, ref double T3, ref int Color, ref string Notes,
            ref string GUID)
        {
            FrameSection section = Section(Name, "Circle");
            if (section == null) return 1;
            FileName = section.FileName; MatProp = section.Material; T3 = section.T3;
            Color = section.Color; Notes = section.Notes; GUID = section.GUID;
            return 0;
        }

        /// <summary>
        /// Column rebar with the areas of one longitudinal bar and of one corner bar, taken from
        /// the rebar sizes. The corner size is the longitudinal one unless the model names another.
        /// </summary>
        public int GetRebarColumn_1(string Name, ref string MatPropLong, ref string MatPropConfine, ref int Pattern, ref int ConfineType,
            ref double Cover, ref int NumberCBars, ref int NumberR3Bars, ref int NumberR2Bars, ref string RebarSize, ref string TieSize,
            ref double TieSpacingLongit, ref int Number2DirTieBars, ref int Number3DirTieBars, ref bool ToBeDesigned,
            ref string LongitCornerRebarSize, ref double LongitRebarArea, ref double LongitCornerRebarArea)
        {
            int ret = GetRebarColumn(Name, ref MatPropLong, ref MatPropConfine, ref Pattern, ref ConfineType, ref Cover, ref NumberCBars,
                ref NumberR3Bars, ref NumberR2Bars, ref RebarSize, ref TieSize, ref TieSpacingLongit, ref Number2DirTieBars,
                ref Number3DirTieBars, ref ToBeDesigned);
            if (ret != 0) return ret;
            // An unknown size in either GetRebarProps call leaves that area output as the caller
            // passed it, since both return codes are ignored. The diameter output is discarded.
            LongitCornerRebarSize = M.FrameSection(Name).Column.LongitCornerRebarSize ?? RebarSize;
            double diameter = 0;
            sap.PropRebar.GetRebarProps(RebarSize, ref LongitRebarArea, ref diameter);
            sap.PropRebar.GetRebarProps(LongitCornerRebarSize, ref LongitCornerRebarArea, ref diameter);
            return 0;
        }

        public int GetRebarColumn(string Name, ref string MatPropLong, ref string MatPropConfine, ref int Pattern, ref int ConfineType,
            ref double Cover, ref int NumberCBars, ref int NumberR3Bars, ref int NumberR2Bars, ref string RebarSize, ref string TieSize,
            ref double TieSpacingLongit, ref int Number2DirTieBars, ref int Number3DirTieBars, ref bool ToBeDesigned)
        {
            FrameSection section = M.FrameSection(Name);
            if (section == null || section.Column == null) return 1;
            ColumnRebar c = section.Column;
            MatPropLong = c.MatPropLong; MatPropConfine = c.MatPropConfine; Pattern = c.Pattern; ConfineType = c.ConfineType;
            Cover = c.Cover; NumberCBars = c.NumberCBars; NumberR3Bars = c.NumberR3Bars; NumberR2Bars = c.NumberR2Bars;
            RebarSize = c.RebarSize; TieSize = c.TieSize; TieSpacingLongit = c.TieSpacingLongit;
            Number2DirTieBars = c.Number2DirTieBars; Number3DirTieBars = c.Number3DirTieBars; ToBeDesigned = c.ToBeDesigned;
            return 0;
        }

        public int GetRebarBeam(string Name, ref string MatPropLong, ref string MatPropConfine, ref double CoverTop, ref double CoverBot,
            ref double TopLeftArea, ref double TopRightArea, ref double BotLeftArea, ref double BotRightArea)
        {
            FrameSection section = M.FrameSection(Name);
            if (section == null || section.Beam == null) return 1;
            BeamRebar b = section.Beam;
            MatPropLong = b.MatPropLong; MatPropConfine = b.MatPropConfine; CoverTop = b.CoverTop; CoverBot = b.CoverBot;
            TopLeftArea = b.TopLeftArea; TopRightArea = b.TopRightArea; BotLeftArea = b.BotLeftArea; BotRightArea = b.BotRightArea;
            return 0;
        }

        FrameSection Section(string name, string type)
        {
            FrameSection section = M.FrameSection(name);
            return section != null && section.Type == type ? section : null;
        }
    }

    public class cGroupDef : cSapModelPart
    {
        public int GetNameList(ref int NumberNames, ref string[] MyName)
        {
            return Names(Model.Names(M.Groups, g => g.Name), ref NumberNames, ref MyName);
        }

        /// <summary>
        /// The group's frames (object type 2), then its areas (object type 5).
        /// </summary>
        public int GetAssignments(string Name, ref int NumberItems, ref int[] ObjectType, ref string[] ObjectName)
        {
            Group group = M.Groups.Find(g => g.Name == Name);
            if (group == null) return 1;
            ObjectName = group.Frames.Concat(group.Areas).ToArray();
            ObjectType = group.Frames.Select(f => 2).Concat(group.Areas.Select(a => 5)).ToArray();
            NumberItems = ObjectName.Length;
            return 0;
        }
    }

    public class cAnalyze : cSapModelPart
    {
        // Analysis results are not computed: the design results come stored in the model file.
        public int RunAnalysis() { return 0; }
    }

    public class cDesignConcrete : cSapModelPart
    {
        /// <summary>
        /// This does nothing and returns 0. The real call runs the concrete design over the
        /// analysed model, but here the results are only read as stored in the model file.
        /// </summary>
        public int StartDesign() { return 0; }

        /// <summary>
        /// Here this is true whenever the file stores results for at least one beam or column. The
        /// real call reports whether a design has actually been run.
        /// </summary>
        public bool GetResultsAvailable() { return M.BeamResults.Count + M.ColumnResults.Count > 0; }

        public int GetSummaryResultsBeam(string Name, ref int NumberItems, ref string[] FrameName, ref double[] Location,
            ref string[] TopCombo, ref double[] TopArea, ref string[] BotCombo, ref double[] BotArea, ref string[] VMajorCombo,
            ref double[] VMajorArea, ref string[] TLCombo, ref double[] TLArea, ref string[] TTCombo, ref double[] TTArea,
            ref string[] ErrorSummary, ref string[] WarningSummary, eItemType ItemType = eItemType.Objects)
        {
            Dictionary<string, JArray> r;
            // ItemType is ignored, and Name is always read as one frame. The API also takes a
            // group or the current selection and then returns rows for several frames, which is
            // why FrameName is an array. Here it repeats Name once per row.
            if (!M.BeamResults.TryGetValue(Name, out r)) return 1;
            Location = Model.Column<double>(r, "Location");
            NumberItems = Location.Length;
            FrameName = Enumerable.Repeat(Name, NumberItems).ToArray();
            TopCombo = Model.Column<string>(r, "TopCombo"); TopArea = Model.Column<double>(r, "TopArea");
            BotCombo = Model.Column<string>(r, "BotCombo"); BotArea = Model.Column<double>(r, "BotArea");
            VMajorCombo = Model.Column<string>(r, "VMajorCombo"); VMajorArea = Model.Column<double>(r, "VMajorArea");
            TLCombo = Model.Column<string>(r, "TLCombo"); TLArea = Model.Column<double>(r, "TLArea");
            TTCombo = Model.Column<string>(r, "TTCombo"); TTArea = Model.Column<double>(r, "TTArea");
            ErrorSummary = Model.Column<string>(r, "ErrorSummary"); WarningSummary = Model.Column<string>(r, "WarningSummary");
            return 0;
        }

        public int GetSummaryResultsColumn(string Name, ref int NumberItems, ref string[] FrameName, ref int[] MyOption,
            ref double[] Location, ref string[] PMMCombo, ref double[] PMMArea, ref double[] PMMRatio, ref string[] VMajorCombo,
            ref double[] AVMajor, ref string[] VMinorCombo, ref double[] AVMinor, ref string[] ErrorSummary,
            ref string[] WarningSummary, eItemType ItemType = eItemType.Objects)
        {
            Dictionary<string, JArray> r;
            // As for beams, ItemType is ignored and only one frame's stored rows are returned.
            // FrameName repeats Name for each row that Location holds.
            if (!M.ColumnResults.TryGetValue(Name, out r)) return 1;
            Location = Model.Column<double>(r, "Location");
            NumberItems = Location.Length;
            FrameName = Enumerable.Repeat(Name, NumberItems).ToArray();
            MyOption = Model.Column<int>(r, "MyOption");
            PMMCombo = Model.Column<string>(r, "PMMCombo"); PMMArea = Model.Column<double>(r, "PMMArea");
            PMMRatio = Model.Column<double>(r, "PMMRatio");
            VMajorCombo = Model.Column<string>(r, "VMajorCombo"); AVMajor = Model.Column<double>(r, "AVMajor");
            VMinorCombo = Model.Column<string>(r, "VMinorCombo"); AVMinor = Model.Column<double>(r, "AVMinor");
            ErrorSummary = Model.Column<string>(r, "ErrorSummary"); WarningSummary = Model.Column<string>(r, "WarningSummary");
            return 0;
        }
    }

    public class cDesignShearWall : cSapModelPart
    {
        /// <summary>
        /// The pier summary as the model file stores it, one array per output; an output the
        /// file leaves out comes back empty, as do all of them when the file holds no wall design.
        /// </summary>
        public int GetPierSummaryResults(ref string[] Story, ref string[] PierLabel, ref string[] Station, ref string[] DesignType,
            ref string[] PierSecType, ref string[] EdgeBar, ref string[] EndBar, ref double[] BarSpacing, ref double[] ReinfPercent,
            ref double[] CurrPercent, ref double[] DCRatio, ref string[] PierLeg, ref double[] LegX1, ref double[] LegY1,
            ref double[] LegX2, ref double[] LegY2, ref double[] EdgeLeft, ref double[] EdgeRight, ref double[] AsLeft,
            ref double[] AsRight, ref double[] ShearAv, ref double[] StressCompLeft, ref double[] StressCompRight,
            ref double[] StressLimitLeft, ref double[] StressLimitRight, ref double[] CDepthLeft, ref double[] CLimitLeft,
            ref double[] CDepthRight, ref double[] CLimitRight, ref double[] InelasticRotDemand, ref double[] InelasticRotCapacity,
            ref double[] NormCompStress, ref double[] NormCompStressLimit, ref double[] CDepth, ref double[] BZoneL,
            ref double[] BZoneR, ref double[] BZoneLength, ref string[] WarnMsg, ref string[] ErrMsg)
        {
            Dictionary<string, JArray> r = M.PierResults;
            Story = Model.Column<string>(r, "Story"); PierLabel = Model.Column<string>(r, "PierLabel");
            Station = Model.Column<string>(r, "Station"); DesignType = Model.Column<string>(r, "DesignType");
            PierSecType = Model.Column<string>(r, "PierSecType"); EdgeBar = Model.Column<string>(r, "EdgeBar");
            EndBar = Model.Column<string>(r, "EndBar"); BarSpacing = Model.Column<double>(r, "BarSpacing");
            ReinfPercent = Model.Column<double>(r, "ReinfPercent"); CurrPercent = Model.Column<double>(r, "CurrPercent");
            DCRatio = Model.Column<double>(r, "DCRatio"); PierLeg = Model.Column<string>(r, "PierLeg");
            LegX1 = Model.Column<double>(r, "LegX1"); LegY1 = Model.Column<double>(r, "LegY1");
            LegX2 = Model.Column<double>(r, "LegX2"); LegY2 = Model.Column<double>(r, "LegY2");
            EdgeLeft = Model.Column<double>(r, "EdgeLeft"); EdgeRight = Model.Column<double>(r, "EdgeRight");
            AsLeft = Model.Column<double>(r, "AsLeft"); AsRight = Model.Column<double>(r, "AsRight");
            ShearAv = Model.Column<double>(r, "ShearAv");
            StressCompLeft = Model.Column<double>(r, "StressCompLeft"); StressCompRight = Model.Column<double>(r, "StressCompRight");
            StressLimitLeft = Model.Column<double>(r, "StressLimitLeft"); StressLimitRight = Model.Column<double>(r, "StressLimitRight");
            CDepthLeft = Model.Column<double>(r, "CDepthLeft"); CLimitLeft = Model.Column<double>(r, "CLimitLeft");
            CDepthRight = Model.Column<double>(r, "CDepthRight"); CLimitRight = Model.Column<double>(r, "CLimitRight");
            InelasticRotDemand = Model.Column<double>(r, "InelasticRotDemand");
            InelasticRotCapacity = Model.Column<double>(r, "InelasticRotCapacity");
            NormCompStress = Model.Column<double>(r, "NormCompStress"); NormCompStressLimit = Model.Column<double>(r, "NormCompStressLimit");
            CDepth = Model.Column<double>(r, "CDepth"); BZoneL = Model.Column<double>(r, "BZoneL"); BZoneR = Model.Column<double>(r, "BZoneR");
            BZoneLength = Model.Column<double>(r, "BZoneLength");
            WarnMsg = Model.Column<string>(r, "WarnMsg"); ErrMsg = Model.Column<string>(r, "ErrMsg");
            return 0;
        }
    }
}

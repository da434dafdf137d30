// Plain stand-in for the structural-analysis host program's API (see Api.cs): the model file it
// opens. The host's own model files can't be read here, so a model is a plain JSON file in this
// stand-in's own format; its keys follow the names of the API's outputs. Connectivity and the
// objects on each story are computed from the geometry; design results are served as stored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ETABSStandIn
{
    internal class Model
    {
        // Database units; values are served as stored, whatever units are asked for.
        public string Force = "tonf", Length = "m", Temperature = "C";
        public double BaseElevation;
        public List<Rebar> Rebars = new List<Rebar>();
        // Listed from the top story down; "Base" is not one of them.
        public List<Story> Stories = new List<Story>();
        public List<GridSystem> GridSystems = new List<GridSystem>();
        public List<Joint> Points = new List<Joint>();
        public List<FrameSection> FrameSections = new List<FrameSection>();
        public List<Frame> Frames = new List<Frame>();
        public List<AreaSection> AreaSections = new List<AreaSection>();
        public List<Area> Areas = new List<Area>();
        public List<Group> Groups = new List<Group>();
        // Design results: per frame name, the arrays the summary calls return, by output name.
        public Dictionary<string, Dictionary<string, JArray>> BeamResults = new Dictionary<string, Dictionary<string, JArray>>();
        public Dictionary<string, Dictionary<string, JArray>> ColumnResults = new Dictionary<string, Dictionary<string, JArray>>();
        public Dictionary<string, JArray> PierResults = new Dictionary<string, JArray>();
        [JsonIgnore] public string Path = "";

        public static Model Load(string path)
        {
            Model model = JsonConvert.DeserializeObject<Model>(File.ReadAllText(path));
            model.Path = path;
            return model;
        }

        public static T[] Column<T>(Dictionary<string, JArray> results, string name)
        {
            JArray values;
            return results.TryGetValue(name, out values) ? values.ToObject<T[]>() : new T[0];
        }

        public static string[] Names<T>(List<T> items, Func<T, string> name)
        {
            return items.Select(name).ToArray();
        }

        public Joint Point(string name) { return Points.Find(p => p.Name == name); }
        public Frame Frame(string name) { return Frames.Find(f => f.Name == name); }
        public Area Area(string name) { return Areas.Find(a => a.Name == name); }
        public FrameSection FrameSection(string name) { return FrameSections.Find(s => s.Name == name); }

        /// <summary>
        /// The story an elevation belongs to: the story at that height, or "Base" below the first
        /// story.
        /// </summary>
        public string StoryAt(double z)
        {
            Story story = Stories.Find(s => Math.Abs(s.Elevation - z) < 1e-6);
            return story != null ? story.Name : z <= BaseElevation + 1e-6 ? "Base" : "";
        }

        public double Elevation(string story)
        {
            return story == "Base" ? BaseElevation : Stories.Find(s => s.Name == story).Elevation;
        }

        /// <summary>
        /// An object lies on the story of its highest point: a column on the story at its top, a
        /// beam, slab or wall on the story at its level or top edge.
        /// </summary>
        public string StoryOf(IEnumerable<string> points)
        {
            return StoryAt(points.Max(p => Point(p).Z));
        }
    }

    internal class Rebar { public string Name; public double Area, Diameter; }

    internal class Story { public string Name; public double Elevation; }

    internal class GridLine { public string Id; public double Ordinate; public bool Visible = true; public string BubbleLoc = "End"; }

    internal class GridSystem
    {
        public string Name;
        public double Xo, Yo, RZ, BubbleSize = 1;
        public int GridColor;
        public List<GridLine> X = new List<GridLine>(), Y = new List<GridLine>();
    }

    internal class Joint
    {
        public string Name;
        public double X, Y, Z;
        // U1, U2, U3, R1, R2, R3
        public bool[] Restraints = new bool[6];
    }

    internal class ColumnRebar
    {
        public string MatPropLong = "", MatPropConfine = "", RebarSize = "", TieSize = "", LongitCornerRebarSize;
        public int Pattern, ConfineType, NumberCBars, NumberR3Bars, NumberR2Bars, Number2DirTieBars, Number3DirTieBars;
        public double Cover, TieSpacingLongit;
        public bool ToBeDesigned;
    }

    internal class BeamRebar
    {
        public string MatPropLong = "", MatPropConfine = "";
        public double CoverTop, CoverBot, TopLeftArea, TopRightArea, BotLeftArea, BotRightArea;
    }

    internal class FrameSection
    {
        public string Name, Type = "", Material = "", FileName = "", Notes = "", GUID = "";
        public double T3, T2;
        public int Color;
        // A section holds column or beam rebar, or neither.
        public ColumnRebar Column;
        public BeamRebar Beam;
    }

    internal class Frame
    {
        public string Name, Label = "", Section = "None", AutoSelect = "", CSys = "Local";
        public string[] Points = new string[2];
        public double Angle, Length1, Length2, RZ;
        public bool AutoOffset, Advanced, Mirror2, StiffTransform;
        public int CardinalPoint = 10;
        public double[] Offset1 = new double[3], Offset2 = new double[3];
    }

    internal class AreaSection
    {
        // "Slab" or "Wall".
        public string Name, Kind = "", Material = "", Notes = "", GUID = "";
        public double Thickness;
        public int Color;
    }

    internal class Area
    {
        public string Name, Section = "None", Pier = "None";
        public List<string> Points = new List<string>();
    }

    internal class Group
    {
        public string Name;
        public List<string> Frames = new List<string>(), Areas = new List<string>();
    }
}

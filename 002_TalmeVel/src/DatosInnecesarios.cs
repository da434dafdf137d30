namespace TalmeVel
{
    /// <summary>
    /// Scratch space for the host's ref outputs while reading; each query overwrites it.
    /// </summary>
    public class DatosInnecesarios
    {
        public int NumberNames;
        public string[] MyName;
        public string[] PointNames;
        public int[] type;
        public bool AutoOffset;
        public double Length1, Length2, RZ;
        public bool[] restrains;
        /// <summary>
        /// Length added to a frame's end offset where that end is restrained.
        /// </summary>
        public double df = 0;
        public double[] Offset1;
        public double[] Offset2;
        public int mytipe;
        public string MatPropLong, MatPropConfine;
        public int Pattern, ConfineType;
        public double Cover;
        public int NumberCBars, NumberR3Bars, NumberR2Bars;
        public string RebarSize, TieSize;
        public double TieSpacingLongit;
        public int Number2DirTieBars, Number3DirTieBars;
        public bool ToBeDesigned;
        public string LongitCornerRebarSize;
        public double LongitRebarArea, LongitCornerRebarArea;
        public double REarea, REdiam, RCarea, RCdiam, REstarea, REstdiam;
        public double CoverTop, CoverBot, TopLeftArea, TopRightArea, BotLeftArea, BotRightArea;
    }

    /// <summary>
    /// Scratch space for an area property read as a slab and as a wall, in either host version.
    /// </summary>
    public class Wallinfo
    {
        public ETABSv17.eSlabPropType EtabsSlabPropType;
        public ETABSv17.eWallPropType EtabsWallPropType;
        public ETABSv17.eShellType EtabsShellType;
        public ETABS2016.eSlabPropType EtabsSlabPropTypeETABS2016;
        public ETABS2016.eWallPropType EtabsWallPropTypeETABS2016;
        public ETABS2016.eShellType EtabsShellTypeETABS2016;
        public string MatProp;
        public double Thickness;
        public int color;
        public string notes;
        public string GUID;
    }

    /// <summary>
    /// The host's shear-wall pier summary, one array entry per result row.
    /// </summary>
    public class Results_pier
    {
        public string[] Story, PierLabel, Station, DesignType, PierSecType, EdgeBar, EndBar;
        public double[] BarSpacing, ReinfPercent, CurrPercent, DCRatio;
        public string[] PierLeg;
        public double[] LegX1, LegY1, LegX2, LegY2, EdgeLeft, EdgeRight, AsLeft, AsRight, ShearAv;
        public double[] StressCompLeft, StressCompRight, StressLimitLeft, StressLimitRight;
        public double[] CDepthLeft, CLimitLeft, CDepthRight, CLimitRight;
        public double[] InelasticRotDemand, InelasticRotCapacity, NormCompStress, NormCompStressLimit, CDepth;
        public double[] BZoneL, BZoneR, BZoneLength;
        public string[] WarnMsg, ErrMsg;
    }
}

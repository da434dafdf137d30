/*
 * Declares field-only data containers for frames, sections, column and beam reinforcement, rebar
 * sizes, design results, per-story drawing data, grids, area objects and groups. Data is the root:
 * it creates one instance of each container plus an empty group list, so a fresh Data has no null
 * members of its own. Most classes keep per-item values in separate arrays or lists. Nothing here
 * ties the lengths of those arrays and lists together, so code that fills them must keep them in
 * step. Classes marked [System.Serializable] pass through Unity's serializer, while fields whose
 * type is unmarked are skipped by it.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Data
{
    /// <summary>
    /// Every container is created here, so callers can add to its lists without null checks. A
    /// deserializer writing into Data may still replace these instances.
    /// </summary>
    public Frame_Data frame_Data = new Frame_Data();
    public Frame_Section frame_Section = new Frame_Section();
    public Column_Rebar column_Rebar = new Column_Rebar();
    public BeamRebar Beam_Rebar = new BeamRebar();
    public Rebardata rebardata = new Rebardata();
    public Column_resultsJson column_resultsJson = new Column_resultsJson();
    public Planosdata planosdata = new Planosdata();
    public Area_obj_Data area_data = new Area_obj_Data();
    public List<Grupos> grupos = new List<Grupos>();
}
[System.Serializable]
public class Frame_Data
{
    /// <summary>
    /// NumberNames is stored apart from the arrays. Nothing here keeps it equal to MyName.Length or
    /// to any other array length.
    /// </summary>
    public int NumberNames;
    /// <summary>
    /// These arrays have no initializer and stay null until assigned as a whole. The List fields at
    /// the end of the class start empty and are grown with Add.
    /// </summary>
    public string[] MyName;
    public string[] PropName;
    public string[] StoryName;
    public string[] PointName1;
    public string[] PointName2;
    public float[] Point1X;
    public float[] Point1Y;
    public float[] Point1Z;
    public float[] Point2X;
    public float[] Point2Y;
    public float[] Point2Z;
    public float[] Angle;
    public float[] Offset1X;
    public float[] Offset2X;
    public float[] Offset1Y;
    public float[] Offset2Y;
    public float[] Offset1Z;
    public float[] Offset2Z;
    public int[] CardinalPoint;
    public string[] csys;
    public bool[] Mirror2;
    public bool[] StiffTransform;
    public List<int> designorientation = new List<int>();
    public List<float> lenghtoffsetI = new List<float>();
    public List<float> lenghtoffsetJ = new List<float>();
    public List<int> typerebar = new List<int>();

}
[System.Serializable]
public class Frame_Section
{
    /// <summary>
    /// This count is separate from MyNames.Count and is not updated when the lists grow.
    /// </summary>
    public int NumberNames;
    public List<string> MyNames = new List<string>();
    public List<float> t3 = new List<float>();
    public List<float> t2 = new List<float>();
    public List<float> tf = new List<float>();
    public List<float> tw = new List<float>();
    public List<float> t2b = new List<float>();
    public List<float> tfb = new List<float>();
    public List<float> Cuantiaminima = new List<float>();
    public List<float> Mcovertop = new List<float>();
    public List<float> Mcoverbot = new List<float>();
    public List<float> Dcaracolumna = new List<float>();

}

[System.Serializable]
public class Column_Rebar
{

    public List<string> Name = new List<string>();
    public List<string> MatPropLong = new List<string>();
    public List<string> MatPropConfine = new List<string>();
    public List<int> Pattern = new List<int>();
    public List<int> ConfineType = new List<int>();
    public List<float> Cover = new List<float>();
    public List<int> NumberCBars = new List<int>();
    public List<int> NumberR3Bars = new List<int>();
    public List<int> NumberR2Bars = new List<int>();
    public List<string> RebarSize = new List<string>();
    public List<string> TieSize = new List<string>();
    public List<float> TieSpacingLongit = new List<float>();
    public List<int> Number2DirTieBars = new List<int>();
    public List<int> Number3DirTieBars = new List<int>();
    public List<bool> ToBeDesigned = new List<bool>();
    public List<float> REdiam = new List<float>();
    public List<float> RCdiam = new List<float>();
    public List<float> REstdiam = new List<float>();

}

[System.Serializable]
public class BeamResults
{
    /// <summary>
    /// NumberItems is a separate count. Every array in this class is null until a whole array is
    /// assigned.
    /// </summary>
    public int NumberItems;
    public string[] FrameName;

    public float[] Location;
    public string[] TopCombo;

    public float[] TopArea;
    public string[] BotCombo;
    public float[] BotArea;
    public string[] VMajorCombo;
    public float[] VMajorArea;
    public string[] TLCombo;
    public float[] TLArea;
    public string[] TTCombo;
    public float[] TTArea;
    public string[] ErrorSummary;
    public string[] WarningSummary;


}
[System.Serializable]
public class BeamRebar
{

    public List<string> FrameName = new List<string>();
    /// <summary>
    /// Each entry is a ListData holding its own float list, which lets a list of lists pass through
    /// Unity's serializer.
    /// </summary>
    public List<ListData> TopArea = new List<ListData>();
    public List<ListData> BotArea = new List<ListData>();
    public List<ListData> location = new List<ListData>();
    public List<ListData> Acerocortante = new List<ListData>();
    public List<int> Barrasinferior = new List<int>();
    public List<int> Adicionalinferior = new List<int>();
    public List<float> iniciocentroinf = new List<float>();
    public List<float> fincentroinf = new List<float>();
    public List<int> Barrassuperiores = new List<int>();
    public List<int> Adicionalizquierda = new List<int>();
    public List<int> Adicionalderecha = new List<int>();
    public List<float> Longitudizquierdasup = new List<float>();
    public List<float> Longitudderechasup = new List<float>();

}
/// <summary>
/// This class has no [System.Serializable], so Unity's serializer skips the Data.column_resultsJson
/// field of this type and its contents exist only in memory.
/// </summary>
public class Column_resultsJson
{
    public List<string> ColumnName = new List<string>();
    public List<ListData> location = new List<ListData>();
    public List<ListData> Acerocortante = new List<ListData>();
}
[System.Serializable]
public class ListData
{
    /// <summary>
    /// This is a one-field wrapper. Unity does not serialize a nested
    /// List&lt;List&lt;float&gt;&gt;, but it does serialize a list of a serializable class that
    /// holds a list.
    /// </summary>
    public List<float> listData = new List<float>();
}
[System.Serializable]
public class Rebardata
{

    /// <summary>
    /// NumberNames and the MyName array are null or zero until assigned. Areas and Diameters start
    /// as empty lists.
    /// </summary>
    public int NumberNames;
    public string[] MyName;
    public List<float> Areas = new List<float>();
    public List<float> Diameters = new List<float>();


}

[System.Serializable]

public class Interfaz_Usuario
{
    public float cuantiaminima = 0.01f;
    public float cuantiamaxima = 0.06f;
    /// <summary>
    /// 0.5f / 1000 is folded to 0.0005f at compile time.
    /// </summary>
    public float AreaBarraMayorvigas = 0.5f / 1000;
}

[System.Serializable]
public class ResultsColumn
{
    public string Name;
    public int NumberItems;
    public string[] FrameName;
    public int[] MyOption;
    public float[] Location;
    public string[] PMMCombo;
    public float[] PMMArea;
    public float[] PMMRatio;
    public string[] VMajorCombo;
    public float[] AVMajor;
    public string[] VMinorCombo;
    public float[] AVMinor;
    public string[] ErrorSummary;
    public string[] WarningSummary;
}

/// <summary>
/// This class is unmarked for serialization and holds two independent string lists.
/// </summary>
public class Liststoryscolumn
{
    public List<string> unique = new List<string>();
    public List<string> label = new List<string>();
}
/// <summary>
/// This class is unmarked, so Liststorysbeam.beam entries of this type are not serialized by Unity.
/// All of its fields are lists that start empty.
/// </summary>
public class beamelevation
{
    public List<float> C1 = new List<float>();
    public List<float> C2 = new List<float>();
    public List<float> V = new List<float>();
    public List<float> P = new List<float>();
    public List<float> wf = new List<float>();
    public List<float> hf = new List<float>();
    public List<string> namef = new List<string>();
    public List<string> unique = new List<string>();
    public List<string> label = new List<string>();
    public List<float> acerocorridotop = new List<float>();
    public List<float> acerocorridobot = new List<float>();
    public List<string> ejex = new List<string>();
    public List<string> ejey = new List<string>();
    public List<int> muro1 = new List<int>();
    public List<int> muro2 = new List<int>();
    public List<float> murof1 = new List<float>();
    public List<float> murof2 = new List<float>();
    public List<string> pier = new List<string>();


}

public class Liststorysbeam
{
    public List<beamelevation> beam = new List<beamelevation>();
    public List<string> names = new List<string>();
}

/// <summary>
/// The List&lt;List&lt;float&gt;&gt; point fields are a shape Unity's serializer does not store,
/// and the class itself is also unmarked.
/// </summary>
public class Wall
{
    public string pier;
    public float thickness;
    public List<List<float>> pointsX = new List<List<float>>();
    public List<List<float>> pointsY = new List<List<float>>();
}

public class Liststoryswall
{

    /// <summary>
    /// The four point fields are lists of lists, each inner list created by the code that fills
    /// them; only the outer lists exist at construction.
    /// </summary>
    public List<string> pier = new List<string>();
    public List<float> thickness = new List<float>();
    public List<List<float>> pointsX1 = new List<List<float>>();
    public List<List<float>> pointsY1 = new List<List<float>>();
    public List<List<float>> pointsX2 = new List<List<float>>();
    public List<List<float>> pointsY2 = new List<List<float>>();

}
[System.Serializable]
public class Planosdata
{
    /// <summary>
    /// This array is null until assigned. Xo, Yo and RZ default to 0.
    /// </summary>
    public string[] storys;
    public float Xo;
    public float Yo;
    public float RZ;

    /// <summary>
    /// Liststoryswall, Liststoryscolumn and Liststorysbeam lack [System.Serializable], so Unity's
    /// serializer skips these five lists even though Planosdata itself is marked.
    /// </summary>
    public List<Liststoryswall> wallselements = new List<Liststoryswall>();
    public List<Liststoryscolumn> columnsconcreteelements = new List<Liststoryscolumn>();
    public List<Liststorysbeam> beamsconcreteelements = new List<Liststorysbeam>();
    public List<Liststoryscolumn> colelement = new List<Liststoryscolumn>();
    public List<Liststoryscolumn> beamelement= new List<Liststoryscolumn>();

    /// <summary>
    /// The grid ids and ordinates are four independent lists. Their lengths are not linked here.
    /// </summary>
    public List<string> GridLineIDX = new List<string>();
    public List<string> GridLineIDY = new List<string>();
    public List<float> OrdinateX= new List<float>();
    public List<float> OrdinateY= new List<float>();

    /// <summary>
    /// There are six separate bound lists, one per axis and side. Nothing here keeps their counts
    /// equal.
    /// </summary>
    public List<float> minX = new List<float>();
    public List<float> minY = new List<float>();
    public List<float> minZ = new List<float>();
    public List<float> maxX = new List<float>();
    public List<float> maxY = new List<float>();
    public List<float> maxZ = new List<float>();

}
[System.Serializable]
public class Gridsystem
{
    /// <summary>
    /// NumXLines, NumYLines and NumGenLines are stored apart from their arrays. All arrays here are
    /// null until assigned.
    /// </summary>
    public string[] gridnames;
    public int NumberNames;
    public bool StoryRangeIsDefault;
    public string TopStory;
    public string BottomStory;
    public float BubbleSize;
    public int GridColor;
    public int NumXLines;
    public string[] GridLineIDX;
    public float[] OrdinateX;
    public bool[] VisibleX;
    public string[] BubbleLocX;
    public int NumYLines;
    public string[] GridLineIDY;
    public float[] OrdinateY;
    public bool[] VisibleY;
    public string[] BubbleLocY;
    public int NumGenLines;
    public string[] GridLineIDGen;
    public float[] GenOrdX1;
    public float[] GenOrdY1;
    public float[] GenOrdX2;
    public float[] GenOrdY2;
    public bool[] VisibleGen;
    public string[] BubbleLocGen;

}

[System.Serializable]
public class Area_obj_Data
{
    /// <summary>
    /// Point coordinates are kept as ListData wrappers so each entry can hold a variable-length
    /// float list. Thickness uses double, unlike the float fields elsewhere in this file.
    /// </summary>
    public List<int> DesignOrientation = new List<int>();
    public List<string> unique = new List<string>();
    public List<ListData> pointsX = new List<ListData>();
    public List<ListData> pointsY = new List<ListData>();
    public List<ListData> pointsZ = new List<ListData>();
    public List<double> thickness = new List<double>();
    public List<string> pier = new List<string>();
}

[System.Serializable]
public class Grupos
{
    public string name;
    public int color;
    /// <summary>
    /// Both member lists start empty. Color is kept as a plain int.
    /// </summary>
    public List<string> groupsframe = new List<string>();
    public List<string> groupsarea= new List<string>();
}

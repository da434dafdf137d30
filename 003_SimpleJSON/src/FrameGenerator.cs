/*
 * Reads frame and area data from the DataManager, sizes and aims the orbit camera from the plan
 * bounds, and starts a coroutine that builds one concrete member per frame row with a short wait
 * between rows, then all walls and slabs. Each member is tagged as a column or a beam, depending
 * on whether its section name appears in the column rebar table, and gets rebar container objects
 * wired to it. Update shows progress from the count of loaded rows. Once all rows are counted, it
 * hides the loading UI and runs a one-time coroutine that gives every object's points3D to the
 * camera's ViweCameraImg and opens a window. Public methods back UI buttons: deselecting,
 * centering on the selection, toggling concrete, and showing or hiding groups.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.EventSystems;


public class FrameGenerator : MonoBehaviour {

    /// <summary>
    /// Set in Awake so other scripts can reach this component; a second FrameGenerator in the scene
    /// would replace the first.
    /// </summary>
    public static FrameGenerator instacia;
    public Transform Center;
    /// <summary>
    /// Source of all frame, section, rebar, area and plan data; Start and Cargar read newData from
    /// it, so it must be assigned and filled before Start runs.
    /// </summary>
    public DataManager dataManaer;
    public Image imagenCarga;
    /// <summary>
    /// Hidden together with imagenCarga once every frame row has been counted.
    /// </summary>
    public GameObject ContenedorCarga;
    public GameObject Muros;
    public GameObject Losa;

    /// <summary>
    /// These hold the components of the member being built; CreateSection and the rebar methods
    /// overwrite them for each row, so after loading they refer only to the last column or beam.
    /// </summary>
    CreateConcrete create_Concrete;
    CreateHeightRebar create_Height_Rebar;
    CreateCornerRebar create_Corner_Rebar;
    CreateWidthRebar create_Width_Rebar;
    CreateTieRebar create_Tie_Rebar;
    CreateCornerTop create_Corner_Top;
    CreateCornerBot create_Corner_Bot;
    CreateHeight create_Height;
    CreateWidthTop create_Width_Top;
    CreateWidthBot create_Width_Bot;
    CreateCornerTopADC create_Corner_Top_ADC;
    CreateCornerBotADC create_Corner_Bot_ADC;
    CreateWidthTopADC create_Width_Top_ADC;
    CreateWidthBotADC create_Width_Bot_ADC;

    /// <summary>
    /// Cube is instantiated once per frame and must carry CreateConcrete; pointsArrow, rebar,
    /// rebarSolape and tie are handed to the rebar components.
    /// </summary>
    public Transform Cube;
    public Transform pointsArrow;
    public Transform rebar;
    public Transform rebarSolape;
    public Transform tie;

    public Material MyMaterial;
    public List<Transform> Grafica;
    public Transform centerObj;
    public Material material1;
    public Material material2;
    public Material material3;
    public Material material1_Select;
    public Material material2_Select;
    public Material material3_Select;
    public Material material_Concrete;
    public Material material_Concrete_;

    /// <summary>
    /// Read by ButtonCenter and cleared by ButtonDeselection.
    /// </summary>
    public List<GameObject> selectObjectos;
    public List<string> nameTmp = new List<string>();
    // lista de nombres
    public static List<string> freame_Section_Select = new List<string>();
    /// <summary>
    /// Endpoints per frame row, with data Y and Z swapped into Unity's y-up axes; the index matches
    /// the frame row, which CreateSection relies on.
    /// </summary>
    public List<Vector3> point_Data_A = new List<Vector3>();
    public List<Vector3> point_Data_B = new List<Vector3>();
    /// <summary>
    /// One entry per created frame; CreateSection appends before reading yes[a], so frames must be
    /// built in row order starting at 0.
    /// </summary>
    public List<bool> yes = new List<bool>();
    /// <summary>
    /// Every frame member; Vigas_Obj and Colum_Obj split the same objects by tag, while Losa_Obj
    /// and Muro_Obj hold slabs and walls.
    /// </summary>
    public List<GameObject> objs = new List<GameObject>();
    public List<GameObject> Vigas_Obj = new List<GameObject>();
    public List<GameObject> Colum_Obj = new List<GameObject>();
    public List<GameObject> Losa_Obj = new List<GameObject>();
    public List<GameObject> Muro_Obj = new List<GameObject>();

    /// <summary>
    /// num is the frame count and porsetaje the rows counted so far; Update divides them for the
    /// progress bar.
    /// </summary>
    public float num;
    public float porsetaje;
    private float total;
    /// <summary>
    /// Plan bounds from planosdata; data Z becomes Unity y and data Y becomes Unity z when the
    /// center is computed.
    /// </summary>
    public float minX, minY, maxX, maxY, maxZ, minZ;
    public bool existeTmp;
    public DateTime previousCreationTime;
    public orbit_camera camera;
    public bool activeConcrete;
    public Vector3 vect1, vect2;
    public Text textPorcentaje;
    public float timeCarga = 0.0000000001f;
    public int valor;
    public GameObject Ventana;
    public List<Vector3> listPositionMuro = new List<Vector3>();
    /// <summary>
    /// Guards Update so Terminarcion starts only once.
    /// </summary>
    public bool act_ = true;
    public bool act_2 = true;
    public List<string> json = new List<string>();

    void Awake()
    {
        instacia = this;
    }

    void Start () {
        total = num;
        // Frame count; Cargar compares against it, so it is set before the coroutine starts.
        num = dataManaer.newData.frame_Data.NumberNames;
        porsetaje = 0;

        // The coroutine runs up to its first wait right here, so the first row is added and
        // counted before the bounds below are computed; building continues over later frames.
        StartCoroutine(Cargar());

        // Each planosdata field is a sequence; Enumerable.Min and Max throw on an empty one, so at
        // least one entry is required.
        minX = Enumerable.Min(dataManaer.newData.planosdata.minX);
        minY = Enumerable.Min(dataManaer.newData.planosdata.minY);
        minZ = Enumerable.Min(dataManaer.newData.planosdata.minZ);
        maxX = Enumerable.Max(dataManaer.newData.planosdata.maxX);
        maxY = Enumerable.Max(dataManaer.newData.planosdata.maxY);
        maxZ = Enumerable.Max(dataManaer.newData.planosdata.maxZ);

        // Center is the box midpoint in Unity axes: X 0..10, Y 0..6 and Z 0..3 give (5, 1.5, 3).
        Center.position = new Vector3((minX + maxX) / 2, (minZ + maxZ) / 2, (minY + maxY) / 2);
        // Distance grows with the largest plan Y; with maxY 6 it is 6 * 4 + 50 = 74.
        camera.distance = maxY * 4+50 ;
        camera.centerObj.position = Center.position;
    }
	
	// Update is called once per frame
	void Update () {
        // With 40 frames and 10 counted, the bar fills to 0.25 and the text reads 25%; the int
        // cast truncates, so 0.999 shows 99%.
        imagenCarga.fillAmount = porsetaje / num;
        valor = (int)((porsetaje / num) * 100);
        textPorcentaje.text = valor + "%";
        
        // Once every row is counted, this check stays true on each later frame, so the loading UI
        // is hidden every frame and act_ makes the final collection start a single time.
        if (porsetaje >= dataManaer.newData.frame_Data.NumberNames)
        {
            imagenCarga.enabled = false;
            ContenedorCarga.SetActive(false);
            if (act_)
            {
                StartCoroutine(Terminarcion());
                act_ = false;
            }
        }

        // Escape clears the selection at any time, including during loading.
        if (Input.GetKeyDown(KeyCode.Escape)) {                        
            ButtonDeselection();
        }
    }

    IEnumerator Terminarcion()
    {
        // porsetaje reaches the total before the last row's CreateSection and the wall and slab
        // loop run, so this wait gives them time to finish before the lists below are read.
        yield return new WaitForSeconds(0.1f);
        
        // Point sets are collected in a fixed order: walls, then slabs, then frames; each object
        // must carry the matching component.
        for(int a = 0; a < Muro_Obj.Count; a++)
        {
            Camera.main.GetComponent<ViweCameraImg>().data.points3D.Add(Muro_Obj[a].GetComponent<CreateWall>().points3D );
        }
        for (int a = 0; a < Losa_Obj.Count; a++)
        {
            Camera.main.GetComponent<ViweCameraImg>().data.points3D.Add(Losa_Obj[a].GetComponent<CreateLosa>().points3D);
        }
        yield return new WaitForSeconds(0.1f);
        for (int a = 0; a < objs.Count; a++)
        {
            Camera.main.GetComponent<ViweCameraImg>().data.points3D.Add(objs[a].GetComponent<CreateConcrete>().points3D );
        }
        yield return new WaitForSeconds(0.1f);
        // Called only after every points3D list has been added.
        ViweCameraImg.intancia.ButtonAct();
        yield return new WaitForSeconds(0.1f);
        // The window is shown last; its Ok quits the application and Cancel only hides it.
        Ventana.SetActive(true);       
    }

    /// <summary>
    /// Clears the selection flag on every frame member, not only on those in selectObjectos, and
    /// sets act back to true on each.
    /// </summary>
    public void ButtonDeselection()
    {
        foreach (GameObject ob in objs)
        {
            ob.GetComponent<CreateConcrete>().Select = false;
            ob.GetComponent<CreateConcrete>().act = true;
        }
        selectObjectos.Clear();
    }
    public void Ok()
    {
        Application.Quit();
        Ventana.SetActive(false);
        
    }
    public void Cancel()
    {
        Ventana.SetActive(false);
    }
    public void SaveJson()
    {
        
    }

    /// <summary>
    /// Centers on the selection by taking the per-axis minimum and maximum of the selected pivots;
    /// for example, (0,0,0), (4,2,0) and (2,5,6) give min (0,0,0), max (4,5,6) and center
    /// (2,2.5,3).
    /// </summary>
    public void ButtonCenter()
    {
        if (selectObjectos.Count != 0)
        {
            vect1 = selectObjectos[0].transform.position;
            vect2 = selectObjectos[0].transform.position;
            for (int a = 0; a < selectObjectos.Count; a++)
            {
                if (vect1.x > selectObjectos[a].transform.position.x)
                {
                    vect1.x = selectObjectos[a].transform.position.x;
                }
                if (vect1.y > selectObjectos[a].transform.position.y)
                {
                    vect1.y = selectObjectos[a].transform.position.y;
                }
                if (vect1.z > selectObjectos[a].transform.position.z)
                {
                    vect1.z = selectObjectos[a].transform.position.z;
                }
                if (vect2.x < selectObjectos[a].transform.position.x)
                {
                    vect2.x = selectObjectos[a].transform.position.x;
                }
                if (vect2.y < selectObjectos[a].transform.position.y)
                {
                    vect2.y = selectObjectos[a].transform.position.y;
                }
                if (vect2.z < selectObjectos[a].transform.position.z)
                {
                    vect2.z = selectObjectos[a].transform.position.z;
                }
            }
            centerObj.position = (vect1 + vect2) / 2;
            camera.LookAt.position = centerObj.position;
            // Distance depends only on the model's maxY, not on the size of the selection.
            camera.distance = maxY * 4;
        }
        else
        {
            // With nothing selected, centerObj keeps its previous position and the camera distance
            // ends at maxY * 2.
            camera.LookAt.position = centerObj.position;
            camera.distance = camera.distaciaCemter;
            camera.distance = maxY * 2;
        }
    }
    /// <summary>
    /// Forwards to every frame member's CreateConcrete; walls and slabs are not affected.
    /// </summary>
    public void ActivateConcrete()
    {
        foreach (GameObject ob in objs)
        {
            ob.GetComponent<CreateConcrete>().ActivateConcrete();
        }
    }
    public void DesactivarConcrete()
    {
        foreach (GameObject ob in objs)
        {
            ob.GetComponent<CreateConcrete>().DesactivarConcrete();
        }
    }

    /// <summary>
    /// Builds frames one row at a time with a 0.01 s wait per row, then builds all walls and slabs
    /// in one pass with no waits.
    /// </summary>
    IEnumerator Cargar()
    {
        for (int a = 0; a < dataManaer.newData.frame_Data.NumberNames; a++)
        {
            // Data (X, Y, Z) becomes Unity (X, Z, Y): a point at data (1, 2, 3) is placed at (1,
            // 3, 2).
            point_Data_A.Add(new Vector3(dataManaer.newData.frame_Data.Point1X[a], dataManaer.newData.frame_Data.Point1Z[a], dataManaer.newData.frame_Data.Point1Y[a]));
            point_Data_B.Add(new Vector3(dataManaer.newData.frame_Data.Point2X[a], dataManaer.newData.frame_Data.Point2Z[a], dataManaer.newData.frame_Data.Point2Y[a]));
            // num equals NumberNames after Start, so every row is counted; the count comes before
            // the wait and CreateSection, so the bar runs one row ahead of the built members.
            if (num>= dataManaer.newData.frame_Data.NumberNames)
            {
                porsetaje ++;
            }
                yield return new WaitForSeconds(0.01f);        

            // Passes the row index so CreateSection can read every parallel frame_Data array at
            // the same position.
            CreateSection(point_Data_A[a], point_Data_B[a], dataManaer.newData.frame_Data.MyName[a], dataManaer.newData.frame_Data.Angle[a], dataManaer.newData, a);
        }

        // pointsX, pointsY, pointsZ, DesignOrientation and thickness are indexed by the same a, so
        // each needs at least as many entries as unique.
        for (int a = 0;  a <  dataManaer.newData.area_data.unique.Count ; a++)
        {
            var X  = dataManaer.newData.area_data.pointsX[a].listData;
            var Y = dataManaer.newData.area_data.pointsY[a].listData;
            var Z = dataManaer.newData.area_data.pointsZ[a].listData;
           
            // DesignOrientation 1 makes a wall and 2 makes a slab; any other value creates
            // nothing.
            if (dataManaer.newData.area_data.DesignOrientation[a] == 1)
            {
                List<Vector3> points = new List<Vector3>();
                for (int b = 0; b < X.Count; b++)
                {
                    points.Add(new Vector3(X[b], Z[b], Y[b]));
                }
                
                GameObject wall = Instantiate(Muros);
                wall.GetComponent<CreateWall>().post = points;                
                // grosor gets minus half the thickness: a thickness of 0.3 gives -0.15.
                wall.GetComponent<CreateWall>().grosor = -(float) dataManaer.newData.area_data.thickness[a] / 2;
                wall.transform.position = Vector3.zero;
                Muro_Obj.Add(wall);
            }
            else if (dataManaer.newData.area_data.DesignOrientation[a] == 2)
            {
                List<Vector3> points = new List<Vector3>();
                for (int b = 0; b < X.Count; b++)
                {
                    points.Add(new Vector3(X[b], Z[b], Y[b]));
                }
                GameObject los = Instantiate(Losa);
                los.GetComponent<CreateLosa>().post = points;
                los.GetComponent<CreateLosa>().grosor = -(float)dataManaer.newData.area_data.thickness[a] / 2;
                los.transform.position = Vector3.zero;
                Losa_Obj.Add(los);
            }
        }
    }
    
    void CreateSection(Vector3 position_A, Vector3 position_B, string UniqueName ,float angle, Data data, int a)
    {

        // Finds the section by the frame's PropName; MyNames must contain it, because a failed
        // search returns -1, which is used directly as the index into t3 and t2.
        int nameIndex = data.frame_Section.MyNames.FindIndex((string n) => n == data.frame_Data.PropName[a]);
        yes.Add(true);
        // The member is placed at the midpoint of its endpoints: A (0,0,0) and B (0,3,0) give
        // (0,1.5,0), and the length below is 3.
        Transform Bs = Instantiate(Cube, (position_A + position_B) / 2, Quaternion.identity);
        Bs.name = UniqueName;
        this.create_Concrete = Bs.GetComponent<CreateConcrete>();
        objs.Add(create_Concrete.gameObject);
        create_Concrete.pA = position_A;
        create_Concrete.pB = position_B;
        create_Concrete.name = data.frame_Data.PropName[a];
        create_Concrete.yes = yes[a];
        // Section t3 feeds the height and t2 the width.
        create_Concrete.height = data.frame_Section.t3[nameIndex];
        create_Concrete.width = data.frame_Section.t2[nameIndex];
        create_Concrete.UniqueName = UniqueName;
        create_Concrete.cardinal = data.frame_Data.CardinalPoint[a];        
        // csys is compared as text; only the exact string Local selects the local offset mapping
        // below.
        create_Concrete.LocalOrientacion = data.frame_Data.csys[a].ToString();

        float length = Vector3.Distance(point_Data_A[a], point_Data_B[a]);
            create_Concrete.length = length;
        create_Concrete.angles = angle;
        // Local offsets map data (X, Y, Z) to (Z, Y, X); otherwise they use the same (X, Z, Y)
        // swap as the endpoints.
        if (data.frame_Data.csys[a].ToString() == "Local")
        {
            create_Concrete.faceI = new Vector3(data.frame_Data.Offset1Z[a], data.frame_Data.Offset1Y[a], data.frame_Data.Offset1X[a]);
            create_Concrete.faceJ = new Vector3(data.frame_Data.Offset2Z[a], data.frame_Data.Offset2Y[a], data.frame_Data.Offset2X[a]);

        }
        else
        {
            create_Concrete.faceI = new Vector3(data.frame_Data.Offset1X[a], data.frame_Data.Offset1Z[a], data.frame_Data.Offset1Y[a]);
            create_Concrete.faceJ = new Vector3(data.frame_Data.Offset2X[a], data.frame_Data.Offset2Z[a], data.frame_Data.Offset2Y[a]);
        }
        // A member is a column exactly when its PropName is listed in column_Rebar.Name;
        // designorientation below only chooses material and angle.
        int idx = data.column_Rebar.Name.FindIndex((string n) => n == data.frame_Data.PropName[a]);
        // Orientation 1 adds 90 to the angle, while 2 and 3 keep it; any other value leaves the
        // angle already set and assigns no material.
        if (data.frame_Data.designorientation[a] == 1)
        {
            create_Concrete.materialSelect = material1_Select;
            create_Concrete.material = material1;
            create_Concrete.angles = data.frame_Data.Angle[a]+90;
        }
        else if (data.frame_Data.designorientation[a] == 2)
        {
            create_Concrete.materialSelect = material2_Select;
            create_Concrete.material = material2;
            create_Concrete.angles = data.frame_Data.Angle[a];
        }
        else if (data.frame_Data.designorientation[a] == 3)
        {
            create_Concrete.materialSelect = material3_Select;
            create_Concrete.material = material3;
            create_Concrete.angles = data.frame_Data.Angle[a];
        }
        // Both tag strings must be defined in the project's tag list, because Unity rejects
        // unknown tags.
        if (idx != -1)
        {
            // Rebar setup reads create_Concrete, including length, so it must come after the
            // assignments above.
            Rebar_Corner_Columna(data, idx, a);
            create_Concrete.gameObject.tag = "Colunm";
            Colum_Obj.Add(Bs.gameObject);
        }
        else
        {
            Rebar_Corner_Viga(data, idx);
            create_Concrete.gameObject.tag = "Beam";
            Vigas_Obj.Add(Bs.gameObject);
        }
        
    }
        
    /// <summary>
    /// Hides every column; Colum_Obj_Des shows them again.
    /// </summary>
    public void Colum_Obj_Act()
    {
        bool act_ = false;
        act_ = !act_;
        foreach (GameObject ob in Colum_Obj)
        {
            ob.SetActive(false);
        }
    }
    /// <summary>
    /// Hides every beam; Viga_Obj_Des shows them again.
    /// </summary>
    public void Viga_Obj_Act()
    {
        foreach (GameObject ob in Vigas_Obj)
        {
            ob.SetActive(false);
        }
    }
    /// <summary>
    /// Hides every slab; Losa_Obj_Des shows them again.
    /// </summary>
    public void Losa_Obj_Act()
    {
        foreach (GameObject ob in Losa_Obj)
        {
            ob.SetActive(false);
        }
    }
    public void Colum_Obj_Des()
    {
        bool act_ = false;
        act_ = !act_;
        foreach (GameObject ob in Colum_Obj)
        {
            ob.SetActive(true);
        }
    }
    public void Viga_Obj_Des()
    {
        foreach (GameObject ob in Vigas_Obj)
        {
            ob.SetActive(true);
        }
    }
    public void Losa_Obj_Des()
    {
        foreach (GameObject ob in Losa_Obj)
        {
            ob.SetActive(true);
        }
    }

    /// <summary>
    /// Builds four rebar containers for the column held in create_Concrete, taking sizes and bar
    /// counts from rebar table row i and tie offsets from frame row a; the height and width
    /// builders are given the corner builder.
    /// </summary>
    void Rebar_Corner_Columna(Data data, int i, int a)
    {
        // Create
        create_Concrete.Contenedores_Colimna = new Transform[4];
        // Containers are new scene objects with no parent, stored in Contenedores_Colimna in a
        // fixed order: corner, height, width, tie.
        create_Concrete.Contenedores_Colimna[0] = new GameObject("Container Corner").transform;
        create_Concrete.Contenedores_Colimna[0].gameObject.AddComponent<CreateCornerRebar>();
        create_Corner_Rebar = create_Concrete.Contenedores_Colimna[0].GetComponent<CreateCornerRebar>();

        create_Concrete.Contenedores_Colimna[1] = new GameObject("Container H").transform;
        create_Concrete.Contenedores_Colimna[1].gameObject.AddComponent<CreateHeightRebar>();
        create_Height_Rebar = create_Concrete.Contenedores_Colimna[1].GetComponent<CreateHeightRebar>();

        create_Concrete.Contenedores_Colimna[2] = new GameObject("Container W").transform;
        create_Concrete.Contenedores_Colimna[2].gameObject.AddComponent<CreateWidthRebar>();
        create_Width_Rebar = create_Concrete.Contenedores_Colimna[2].GetComponent<CreateWidthRebar>();

        create_Concrete.Contenedores_Colimna[3] = new GameObject("Container Tie").transform;
        create_Concrete.Contenedores_Colimna[3].gameObject.AddComponent<CreateTieRebar>();
        create_Tie_Rebar = create_Concrete.Contenedores_Colimna[3].GetComponent<CreateTieRebar>();

        create_Corner_Rebar.Arrow = pointsArrow.gameObject;
        create_Corner_Rebar.rebar = rebar;
        create_Corner_Rebar.createConcrete = create_Concrete;

        create_Corner_Rebar.Cover = data.column_Rebar.Cover[i];
        create_Corner_Rebar.REdiam = data.column_Rebar.REdiam[i];
        create_Corner_Rebar.REstdiam = data.column_Rebar.REstdiam[i];
        create_Corner_Rebar.RCdiam = data.column_Rebar.RCdiam[i];

        // The second pair set repeats the first shifted by four, (0,3),(1,2) to (4,7),(5,6), and
        // the last four orientations are the first four negated.
        create_Corner_Rebar.pointUnion = new Vector2[]{
            new Vector2(0,3),
            new Vector2(1,2),
            new Vector2(4,7),
            new Vector2(5,6)
        };
        create_Corner_Rebar.pointOrientation = new int[] { 45, 135, 135, 45, -45, -135, -135, -45 };

        create_Height_Rebar.createCornerRebar = create_Corner_Rebar;

        create_Height_Rebar.Arrow = pointsArrow.gameObject;
        create_Height_Rebar.rebar = rebar;
        create_Height_Rebar.REdiam = data.column_Rebar.REdiam[i];
        create_Height_Rebar.NumberR2Bars = data.column_Rebar.NumberR2Bars[i];

        // Height bars pair each of corners 0 to 3 with the corner four higher: 0-4, 1-5, 3-7, 2-6.
        create_Height_Rebar.pointRebarH = new Vector2[] {

           new Vector2(0, 4),
           new Vector2(1, 5),
           new Vector2(3, 7),
           new Vector2(2, 6),

        };

        // Offset Debug
        create_Tie_Rebar.L1 = data.frame_Data.lenghtoffsetJ[a];
        // L1 takes offset J and L2 offset I, both of this frame, index a.
        create_Tie_Rebar.L2 = data.frame_Data.lenghtoffsetI[a];
        create_Width_Rebar.createCornerRebar = create_Corner_Rebar;

        create_Width_Rebar.Arrow = pointsArrow.gameObject;
        create_Width_Rebar.rebar = rebar;
        create_Width_Rebar.NumberR3Bars = data.column_Rebar.NumberR3Bars[i];
        create_Width_Rebar.REdiam = data.column_Rebar.REdiam[i];


        // Width bars pair 0-1 and 3-2, plus the same pairs shifted by four.
        create_Width_Rebar.pointRebarW = new Vector2[] {

           new Vector2(0, 1),
           new Vector2(4, 5),
           new Vector2(3, 2),
           new Vector2(7, 6),
        };

        // The tie builder gets the tie prefab, this member's CreateConcrete, and diameters from
        // rebar row i.
        create_Tie_Rebar.TieRebar = tie;
        create_Tie_Rebar.createConcrete = create_Concrete;
        create_Tie_Rebar.RCdiam = data.column_Rebar.RCdiam[i];
        create_Tie_Rebar.REstdiam = data.column_Rebar.REstdiam[i];
    }
    /// <summary>
    /// Builds nine beam rebar containers in fixed slots 0 to 8; unlike columns, sizes and bar
    /// counts come from the local values below rather than from data.
    /// </summary>
    void Rebar_Corner_Viga(Data data, int i)
    {
        create_Concrete.Contenedores_Viga = new Transform[9];
        //-1
        create_Concrete.Contenedores_Viga[0] = new GameObject("Container Corner Top").transform;
        create_Concrete.Contenedores_Viga[0].gameObject.AddComponent<CreateCornerTop>();
        create_Corner_Top = create_Concrete.Contenedores_Viga[0].GetComponent<CreateCornerTop>();
        //-2
        create_Concrete.Contenedores_Viga[1] = new GameObject("Container Corner Bot").transform;
        create_Concrete.Contenedores_Viga[1].gameObject.AddComponent<CreateCornerBot>();
        create_Corner_Bot = create_Concrete.Contenedores_Viga[1].GetComponent<CreateCornerBot>();
        //-3
        create_Concrete.Contenedores_Viga[2] = new GameObject("Container Width Top").transform;
        create_Concrete.Contenedores_Viga[2].gameObject.AddComponent<CreateWidthTop>();
        create_Width_Top = create_Concrete.Contenedores_Viga[2].GetComponent<CreateWidthTop>();
        //-4
        create_Concrete.Contenedores_Viga[3] = new GameObject("Container Width Bot").transform;
        create_Concrete.Contenedores_Viga[3].gameObject.AddComponent<CreateWidthBot>();
        create_Width_Bot = create_Concrete.Contenedores_Viga[3].GetComponent<CreateWidthBot>();
        //-5
        create_Concrete.Contenedores_Viga[4] = new GameObject("Container Top ADC").transform;
        create_Concrete.Contenedores_Viga[4].gameObject.AddComponent<CreateCornerTopADC>();
        create_Corner_Top_ADC = create_Concrete.Contenedores_Viga[4].GetComponent<CreateCornerTopADC>();
        //-6
        create_Concrete.Contenedores_Viga[5] = new GameObject("Container Bot ADC").transform;
        create_Concrete.Contenedores_Viga[5].gameObject.AddComponent<CreateCornerBotADC>();
        create_Corner_Bot_ADC = create_Concrete.Contenedores_Viga[5].GetComponent<CreateCornerBotADC>();
        //-7
        create_Concrete.Contenedores_Viga[6] = new GameObject("Container Heignt").transform;
        create_Concrete.Contenedores_Viga[6].gameObject.AddComponent<CreateHeight>();
        create_Height = create_Concrete.Contenedores_Viga[6].GetComponent<CreateHeight>();
        //-8
        create_Concrete.Contenedores_Viga[7] = new GameObject("Container Width Top ADC").transform;
        create_Concrete.Contenedores_Viga[7].gameObject.AddComponent<CreateWidthTopADC>();
        create_Width_Top_ADC = create_Concrete.Contenedores_Viga[7].GetComponent<CreateWidthTopADC>();
        //-9
        create_Concrete.Contenedores_Viga[8] = new GameObject("Container Width Bot ADC").transform;
        create_Concrete.Contenedores_Viga[8].gameObject.AddComponent<CreateWidthBotADC>();
        create_Width_Bot_ADC = create_Concrete.Contenedores_Viga[8].GetComponent<CreateWidthBotADC>();

        // prueba de variables
        float REdiam = 0.01905f;
        // The same values apply to every beam, so changing them here changes all beams.
        float RCdiam = 0.0254f;
        float REstdiam = 0.0095f;
        float Cover = 0.04f;
        int NumberR3Bars = 5;
        int NumberR3BarsBot = 5;
        int NumberR2Bars = 4;
        int NumberR3BarsTope_ADC = 5;
        int NumberR3BarsBot_ADC = 4;


        // The top corners use the bottom corners' orientations negated (-45, -135 against 45,
        // 135); both join corners 0-3 and 1-2.
        create_Corner_Top.Arrow = pointsArrow.gameObject;
        create_Corner_Top.rebar = rebar;
        create_Corner_Top.createConcrete = create_Concrete;
        create_Corner_Top.Cover = Cover;
        create_Corner_Top.REstdiam = REstdiam;
        create_Corner_Top.RCdiam = RCdiam;
        create_Corner_Top.pointUnion = new Vector2[]
        {
            new Vector2(0,3),
            new Vector2(1,2)
        };
        create_Corner_Top.pointOrientation = new int[] { -45, -135, -135, -45 };
        // Corner
        create_Corner_Bot.Arrow = pointsArrow.gameObject;
        create_Corner_Bot.rebar = rebar;
        create_Corner_Bot.createConcrete = create_Concrete;
        create_Corner_Bot.Cover = Cover;
        create_Corner_Bot.REstdiam = REstdiam;
        create_Corner_Bot.RCdiam = RCdiam;
        create_Corner_Bot.pointUnion = new Vector2[]
        {
            new Vector2(0,3),
            new Vector2(1,2)

        };
        create_Corner_Bot.pointOrientation = new int[] { 45, 135, 135, 45 };

        // Height
        create_Height.createCornerRebarTop = create_Corner_Top;
        create_Height.createCornerRebarBot = create_Corner_Bot;

        create_Height.Arrow = pointsArrow.gameObject;
        create_Height.rebar = rebar;
        create_Height.REdiam = REdiam;
        create_Height.NumberR2Bars = NumberR2Bars;

        create_Height.pointRebarH = new Vector2[] {
            new Vector2(0,4),
            new Vector2(1,5),
            new Vector2(3,7),
            new Vector2(2,6),
        };
        // Top Bar

        create_Width_Top.create_Width_Top = create_Corner_Top;
        create_Width_Top.Arrow = pointsArrow.gameObject;
        create_Width_Top.rebar = rebarSolape;
        // length was set on create_Concrete in CreateSection before this call, so each length copy
        // here gets the member's real length.
        create_Width_Top.length = create_Concrete.length;
        create_Width_Top.NumberR3Bars = NumberR3Bars;
        create_Width_Top.REdiam = REdiam;
        create_Width_Top.pointRebarW = new Vector2[] {
            new Vector2(0,1),
            new Vector2(3,2)
        };

        // Bot Bar
        create_Width_Bot.create_Width_Bot = create_Corner_Bot;
        create_Width_Bot.Arrow = pointsArrow.gameObject;
        create_Width_Bot.rebar = rebar;
        create_Width_Bot.length = create_Concrete.length;
        create_Width_Bot.NumberR3Bars = NumberR3BarsBot;
        create_Width_Bot.REdiam = REdiam;
        create_Width_Bot.pointRebarW = new Vector2[] {
            new Vector2(0,1),
            new Vector2(3,2)
        };
        // Each ADC corner builder is given its base corner builder in place of the concrete, and
        // the ADC width builders below get the base width builders.
        create_Corner_Top_ADC.Arrow = pointsArrow.gameObject;
        create_Corner_Top_ADC.rebar = rebar;
        create_Corner_Top_ADC.length = create_Concrete.length;
        create_Corner_Top_ADC.createConcrete = create_Corner_Top;
        create_Corner_Top_ADC.REstdiam = REstdiam;
        create_Corner_Top_ADC.RCdiam = RCdiam;
        create_Corner_Top_ADC.pointUnion = new Vector2[]
       {
            new Vector2(0,3),
            new Vector2(1,2)

       };
        create_Corner_Top_ADC.pointOrientation = new int[] { -45, -135, -135, -45 };
        create_Corner_Bot_ADC.Arrow = pointsArrow.gameObject;
        create_Corner_Bot_ADC.rebar = rebar;
        create_Corner_Bot_ADC.length = create_Concrete.length;
        create_Corner_Bot_ADC.createConcrete = create_Corner_Bot;
        create_Corner_Bot_ADC.Cover = Cover;
        create_Corner_Bot_ADC.REstdiam = REstdiam;
        create_Corner_Bot_ADC.RCdiam = RCdiam;
        create_Corner_Bot_ADC.pointUnion = new Vector2[]
        {
            new Vector2(0,3),
            new Vector2(1,2)

        };
        // top_ADC
        create_Width_Top_ADC.create_Width_Top = create_Width_Top;
        create_Width_Top_ADC.Arrow = pointsArrow.gameObject;
        create_Width_Top_ADC.rebar = rebar;
        create_Width_Top_ADC.length = create_Concrete.length;
        create_Width_Top_ADC.NumberR3Bars = NumberR3Bars;
        create_Width_Top_ADC.REdiam = REdiam;
        create_Width_Top_ADC.pointRebarW = new Vector2[] {
            new Vector2(0,1),
            new Vector2(3,2)
        };
        // Bot_ADC
        create_Width_Bot_ADC.create_Width_Bot = create_Width_Bot;
        create_Width_Bot_ADC.Arrow = pointsArrow.gameObject;
        create_Width_Bot_ADC.rebar = rebar;
        create_Width_Bot_ADC.length = create_Concrete.length;
        create_Width_Bot_ADC.NumberR3Bars = NumberR3BarsBot;
        create_Width_Bot_ADC.REdiam = REdiam;
        create_Width_Bot_ADC.pointRebarW = new Vector2[] {
            new Vector2(0,1),
            new Vector2(3,2)
        };
    }

    public void OpenFormSection()
    {

    }
}

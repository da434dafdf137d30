/*
 * Builds a box mesh for one member and the helper objects that describe it: eight corner markers
 * with trigger colliders, edge midpoints and a Points3D record. Start places the corners from
 * width, height, length and the Cp offset chosen by cardinal, then calls Create. Create rotates
 * the corners by angles about local z, adds the faceI and faceJ end offsets and writes the mesh.
 * Start then passes corner data on and sizes the BoxCollider. Clicks toggle Select and membership
 * in FrameGenerator.instacia.selectObjectos, ActivateConcrete and DesactivarConcrete show or hide
 * the child containers, and Update picks one of four materials.
 */
using System.Collections.Generic;
using UnityEngine;

public class CreateConcrete : MonoBehaviour
{
    public GameObject scaner;
    public Points3D points3D;
    public int quantityTie;
    public float angles;
    public int cardinal;
    public string LocalOrientacion;

    /// <summary>
    /// Passed to every corner's PointsTrigger and to Expor_Data_dxf in Start, so it must be set
    /// before Start runs. Otherwise they receive the literal string "null".
    /// </summary>
    public string UniqueName = "null";


    public Material material;
    public Material materialSelect;
    public Material materialTransparen;
    public Material materialTransparen_;


    /// <summary>
    /// Offset added to the four corners at the z = -length/2 end (points 2, 3, 6, 7). faceJ goes to
    /// the z = +length/2 end. Whether the offset is in Obj-local or world space depends on
    /// LocalOrientacion.
    /// </summary>
    [HideInInspector]
    public Vector3 faceI;
    [HideInInspector]
    public Vector3 faceJ;
    /// <summary>
    /// Rotation terms and per-point scratch values, used only inside Create.
    /// </summary>
    float sinTetha;
    float cosTetha;
    float x;
    float y;
    float z;
    public Transform Obj;
    public Transform ObjUp;
    public Transform ObjDown;
    public Transform[] Contenedores_Colimna;
    public Transform[] Contenedores_Viga;
    MeshRenderer meshRenderer_;

    /// <summary>
    /// Read once in Start to place the corners and size the collider. Changing them later does not
    /// rebuild the mesh.
    /// </summary>
    public float width=1;
    public float height=1;
    public float length=1;

    public Vector3 pA;
    public Vector3 pB;

    public Vector3 p0;
    public Vector3 p1;
    public Vector3 p2;
    public Vector3 p3;
    public Vector3 p4;
    public Vector3 p5;
    public Vector3 p6;
    public Vector3 p7;
    public List<Transform> pointsFront = new List<Transform>();

    public List<Transform> pointsRight = new List<Transform>();

    public GameObject scanerBoxTop;
    public GameObject scanerBoxBot;

    /// <summary>
    /// When true at the moment Create runs, the object is turned once to face pB and the flag is
    /// cleared.
    /// </summary>
    [HideInInspector]
    public bool yes;

    /// <summary>
    /// True while the containers are hidden. Update then shows the solid materials; otherwise it
    /// shows the transparent pair.
    /// </summary>
    public bool desactiveConcrete = true;
    [HideInInspector]
    public List<Vector3> p = new List<Vector3>();
    public bool Select;
    public List<Transform> points = new List<Transform>();
    public List<Transform> point_Rebar = new List<Transform>();
    /// <summary>
    /// Offsets indexed by cardinal, 0 to 10; indices 0, 5 and 10 all give the centre. A cardinal
    /// outside 0–10 throws in Start.
    /// </summary>
    [HideInInspector]
    public Vector3[] Cp = new Vector3[11];

    /// <summary>
    /// Tracks whether the next click adds (true) or removes (false) this object from the selection
    /// collection.
    /// </summary>
    public bool act = true;
    void Start()
    {

        // Obj holds the eight corner markers. ObjUp is later placed at the centre of one end face.
        // ObjDown is only created and parented here.
        Obj = new GameObject("Cube").transform;
        ObjUp = new GameObject("Point_Cube_Up").transform;
        ObjDown = new GameObject("Point_Cube_Down").transform;
        meshRenderer_ = GetComponent<MeshRenderer>();
        meshRenderer_.material = material;
        // Containers are moved onto this object's origin and hidden until ActivateConcrete shows
        // them. SetParent keeps their world rotation and scale; only the position is reset.
        foreach (Transform item in Contenedores_Colimna)
        {
            item.transform.SetParent(transform);
            item.transform.localPosition = Vector3.zero;

            item.gameObject.SetActive(false);

        }

        foreach (Transform item in Contenedores_Viga)
        {
            item.transform.SetParent(transform);
            item.transform.localPosition = Vector3.zero;

            item.gameObject.SetActive(false);

        }

        Obj.SetParent(transform);
        ObjUp.SetParent(transform);
        ObjDown.SetParent(transform);

        // Creates eight markers for i = 0..7, each tagged "Points" with a 0.03-radius trigger
        // sphere. The local p inside the loop shadows the List<Vector3> field p.
        for (int i = 0; i <= 7; i++)
        {
            GameObject p = new GameObject("p_" + gameObject.tag + "_" + i);
            p.tag = "Points";

            p.AddComponent<PointsTrigger>().uniquename=UniqueName;
            p.AddComponent<SphereCollider>().radius = 3 / 100f;
            p.GetComponent<SphereCollider>().isTrigger = true;
            p.transform.SetParent(Obj);


            points.Add(p.transform);

        }

        // Bottom corners p0–p3 have y = -height/2 and top corners p4–p7 have y = +height/2; p0,
        // p1, p4 and p5 lie at z = +length/2. Example: width 0.3, height 0.5 and length 4 give p0
        // = (-0.15, -0.25, 2).
        p0 = new Vector3(-width * 0.5f, -height * 0.5f, length * 0.5f);
        p1 = new Vector3(width * 0.5f, -height * 0.5f, length * 0.5f);
        p2 = new Vector3(width * 0.5f, -height * 0.5f, -length * 0.5f);
        p3 = new Vector3(-width * 0.5f, -height * 0.5f, -length * 0.5f);
        p4 = new Vector3(-width * 0.5f, height * 0.5f, length * 0.5f);
        p5 = new Vector3(width * 0.5f, height * 0.5f, length * 0.5f);
        p6 = new Vector3(width * 0.5f, height * 0.5f, -length * 0.5f);
        p7 = new Vector3(-width * 0.5f, height * 0.5f, -length * 0.5f);

        // Cp[cardinal] is added to every corner, shifting the box off centre. Example: cardinal 1
        // with width 0.3 and height 0.5 adds (0.15, 0.25, 0). The two-argument constructors leave
        // z at 0.
        Cp[0] = new Vector3(0, 0, 0); //Centro
        Cp[1] = new Vector3(0.5f * width, 0.5f * height); //Derecha Arriba
        Cp[2] = new Vector3(0, 0.5f * height, 0); //Arriba
        Cp[3] = new Vector3(-0.5f * width, 0.5f * height); //Izquierda Arriba
        Cp[4] = new Vector3(0.5f * width, 0); //Derecha
        Cp[5] = new Vector3(0, 0, 0); //Centro
        Cp[6] = new Vector3(-0.5f * width, 0); //Izquierda
        Cp[7] = new Vector3(0.5f * width, -0.5f * height); //Derecha Abajo
        Cp[8] = new Vector3(0, -0.5f * height, 0); //Abajo
        Cp[9] = new Vector3(-0.5f * width, -0.5f * height); //Izquierda Abajo
        Cp[10] = new Vector3(0, 0, 0); //Centro

        // These are world positions set while Obj still sits at the world origin, because
        // SetParent kept its world position, so they act as Obj-local offsets. Resetting
        // Obj.localPosition afterwards carries the markers onto this object.
        points[1].position = p1 + Cp[cardinal];
        points[2].position = p2 + Cp[cardinal];
        points[5].position = p5 + Cp[cardinal];
        points[6].position = p6 + Cp[cardinal];

        points[0].position = p0 + Cp[cardinal];
        points[4].position = p4 + Cp[cardinal];
        points[7].position = p7 + Cp[cardinal];
        points[3].position = p3 + Cp[cardinal];

        Obj.localPosition = Vector3.zero;
        // Create must run after the corners are placed, because it reads their local positions.
        Create();

        // Corners 1 and 4 are diagonally opposite on the +z face and are read after Create has
        // rotated and offset them.
        if(GetComponent<Expor_Data_dxf>()!=null)
        {
            GetComponent<Expor_Data_dxf>().uniqueName = UniqueName;
            GetComponent<Expor_Data_dxf>().concrete_Point.Add(points[1].localPosition);
            GetComponent<Expor_Data_dxf>().concrete_Point.Add(points[4].localPosition);

        }

        // Centre of the face formed by corners 0, 1, 4 and 5, the end that received faceJ.
        ObjUp.position = (points[0].position + points[1].position + points[4].position + points[5].position) / 4;
        points3D = new Points3D();
        // Layer is chosen by an exact comparison of the material's name; any other name gives 0.
        if(material.name== "Material columnas")
        {
            points3D.layer = 1;
        }
        else
        {
            points3D.layer = 0;

        }
        // Each corner is stored with y and z swapped, so world height becomes the third component.
        points3D.p0 = new Vector3(points[0].position.x, points[0].position.z, points[0].position.y);
        points3D.p1 = new Vector3(points[1].position.x, points[1].position.z, points[1].position.y);
        points3D.p2 = new Vector3(points[2].position.x, points[2].position.z, points[2].position.y);
        points3D.p3 = new Vector3(points[3].position.x, points[3].position.z, points[3].position.y);
        points3D.p4 = new Vector3(points[4].position.x, points[4].position.z, points[4].position.y);
        points3D.p5 = new Vector3(points[5].position.x, points[5].position.z, points[5].position.y);
        points3D.p6 = new Vector3(points[6].position.x, points[6].position.z, points[6].position.y);
        points3D.p7 = new Vector3(points[7].position.x, points[7].position.z, points[7].position.y);

        // pointsRight collects midpoints of the edges that ran along x before rotation (0–1, 3–2,
        // 7–6, 4–5). pointsFront collects midpoints of the edges joining bottom and top corners.
        // Each midpoint is computed in world space, and SetParent keeps it there.
        GameObject mid1 = new GameObject("p1");
        mid1.transform.position = (points[0].position + points[1].position)/2;
        GameObject mid2 = new GameObject("p2");
        mid2.transform.position = (points[3].position + points[2].position) / 2;
        pointsRight.Add(mid1.transform);
        pointsRight.Add(mid2.transform);
        mid1.transform.SetParent(this.transform);
        mid2.transform.SetParent(this.transform);
        GameObject mid3 = new GameObject("p3");
        mid3.transform.position = (points[7].position + points[6].position) / 2;
        GameObject mid4 = new GameObject("p4");
        mid4.transform.position = (points[4].position + points[5].position) / 2;
        pointsRight.Add(mid3.transform);
        pointsRight.Add(mid4.transform);
        mid3.transform.SetParent(this.transform);
        mid4.transform.SetParent(this.transform);
        GameObject mid5 = new GameObject("p1");
        mid5.transform.position = (points[0].position + points[4].position) / 2;
        GameObject mid6 = new GameObject("p2");
        mid6.transform.position = (points[3].position + points[7].position) / 2;
        pointsFront.Add(mid5.transform);
        pointsFront.Add(mid6.transform);
        mid5.transform.SetParent(this.transform);
        mid6.transform.SetParent(this.transform);
        GameObject mid7 = new GameObject("p3");
        mid7.transform.position = (points[2].position + points[6].position) / 2;
        GameObject mid8 = new GameObject("p4");
        mid8.transform.position = (points[1].position + points[5].position) / 2;
        pointsFront.Add(mid7.transform);
        pointsFront.Add(mid8.transform);
        mid7.transform.SetParent(this.transform);
        mid8.transform.SetParent(this.transform);
        // Sized from width, height and length only, and requires a BoxCollider on this object.
        GetComponent<BoxCollider>().size = new Vector3(width, height, length);



    }

    // Update is called once per frame
    void Update()
    {

        // desactiveConcrete picks the solid or the transparent pair of materials, and Select picks
        // the plain or the highlighted member of that pair.
        if (desactiveConcrete == true)
        {
            if (Select == false)
            {
                meshRenderer_.material = material;
            }
            else
            {
                meshRenderer_.material = materialSelect;

            }

        }
        else
        {
            if (Select == false)
            {
                meshRenderer_.material = materialTransparen;
            }
            else
            {
                meshRenderer_.material = materialTransparen_;

            }
        }



    }
    void Create()
    {


        if (yes == true)
        {
            // The rotation is applied before the corners are recomputed, so later world-space
            // offsets in the non-Local branch see the new orientation.
            transform.rotation = Quaternion.LookRotation(pB - transform.position);
            yes = false;
        }
        //calcular rotación
        sinTetha = Mathf.Sin(-angles * Mathf.PI / 180);
        cosTetha = Mathf.Cos(-angles * Mathf.PI / 180);
        //Generar Objeto
        MeshFilter meshFilter = GetComponent<MeshFilter>();
        // MeshFilter.mesh returns this renderer's own mesh instance, so clearing it leaves any
        // shared mesh asset untouched.
        Mesh mesh = meshFilter.mesh;
        mesh.Clear();
        //Calcular rotación de los puntos
        foreach (var o in points)
        {

            // Rotation about local z by -angles degrees. Example: angles = 90 gives sin = -1 and
            // cos = 0, so (0.15, 0.25, z) becomes (0.25, -0.15, z).
            x = o.localPosition.x * cosTetha - o.localPosition.y * sinTetha;
            y = o.localPosition.y * cosTetha + o.localPosition.x * sinTetha;
            z = o.localPosition.z;
            p.Add(new Vector3(x, y, z));
        }
        p0 = p[0];
        p1 = p[1];
        p2 = p[2];
        p3 = p[3];
        p4 = p[4];
        p5 = p[5];
        p6 = p[6];
        p7 = p[7];

        // In "Local" mode, faceI and faceJ are added in Obj-local space, after rotation, before
        // the markers are written back.
        if (LocalOrientacion == "Local")
        {
            p2 = p2 + faceI;
            p3 = p3 + faceI;
            p6 = p6 + faceI;
            p7 = p7 + faceI;

            p0 = p0 + faceJ;
            p1 = p1 + faceJ;
            p4 = p4 + faceJ;
            p5 = p5 + faceJ;
            points[0].localPosition = p0;
            points[1].localPosition = p1;
            points[2].localPosition = p2;
            points[3].localPosition = p3;
            points[4].localPosition = p4;
            points[5].localPosition = p5;
            points[6].localPosition = p6;
            points[7].localPosition = p7;
        }
        else
        {
            // Any other value, including null, takes this branch. The markers get the rotated
            // local positions, faceI and faceJ are added in world space, and the p fields are read
            // back as local positions for the mesh.
            points[0].localPosition = p0;
            points[1].localPosition = p1;
            points[2].localPosition = p2;
            points[3].localPosition = p3;
            points[4].localPosition = p4;
            points[5].localPosition = p5;
            points[6].localPosition = p6;
            points[7].localPosition = p7;
            points[2].position = points[2].position + faceI;
            points[3].position = points[3].position + faceI;
            points[6].position = points[6].position + faceI;
            points[7].position = points[7].position + faceI;

            points[0].position = points[0].position + faceJ;
            points[1].position = points[1].position + faceJ;
            points[4].position = points[4].position + faceJ;
            points[5].position = points[5].position + faceJ;
            p0 = points[0].localPosition;
            p1 = points[1].localPosition;
            p2 = points[2].localPosition;
            p3 = points[3].localPosition;
            p4 = points[4].localPosition;
            p5 = points[5].localPosition;
            p6 = points[6].localPosition;
            p7 = points[7].localPosition;
        }

        // Twenty-four vertices, four per face, in the order bottom, left, +z end, -z end, right,
        // top. Each face therefore has its own normal and UV corners instead of sharing vertices.
        Vector3[] vertices = {
            p0,p1,p2,p3,
            p7,p4,p0,p3,
            p4,p5,p1,p0,
            p6,p7,p3,p2,
            p5,p6,p2,p1,
            p7,p6,p5,p4
        };
        Vector3 up = Vector3.up;
        Vector3 down = Vector3.down;
        Vector3 front = Vector3.forward;
        Vector3 back = Vector3.back;
        Vector3 left = Vector3.left;
        Vector3 right = Vector3.right;

        Vector3[] Normales = {
            down,down,down,down,
            left,left,left,left,
            front,front,front,front,
            back,back,back,back,
            right,right,right,right,
            up,up,up,up
        };

        Vector2 _00 = new Vector2(0f, 0f);
        Vector2 _10 = new Vector2(1f, 0f);
        Vector2 _01 = new Vector2(0f, 1f);
        Vector2 _11 = new Vector2(1f, 1f);

        Vector2[] UVs = {
            _11,_01,_00,_10,
            _11,_01,_00,_10,
            _11,_01,_00,_10,
            _11,_01,_00,_10,
            _11,_01,_00,_10,
            _11,_01,_00,_10
        };

        // Two triangles per face, using local indices 3,1,0 and 3,2,1 offset by the face's base
        // (0, 4, 8, … 20).
        int[] triangulos = {
            3,1,0,
            3,2,1,
            7,5,4,
            7,6,5,
            11,9,8,
            11,10,9,
            15,13,12,
            15,14,13,
            19,17,16,
            19,18,17,
            23,21,20,
            23,22,21
        };
        mesh.vertices = vertices;
        mesh.normals = Normales;
        mesh.uv = UVs;
        mesh.triangles = triangulos;
        mesh.RecalculateNormals();


    }

    public void ActivateConcrete()
    {
        // Only a selected object reacts. If either container array is non-empty, it shows those
        // containers and clears desactiveConcrete, which makes Update switch to the transparent
        // materials.
        if (Select == true)
        {

            if (Contenedores_Colimna.Length != 0)
            {
                foreach (Transform item in Contenedores_Colimna)
                {
                    item.gameObject.SetActive(true);
                }
                desactiveConcrete = false;
            }

            if (Contenedores_Viga.Length != 0)
            {
                foreach (Transform item in Contenedores_Viga)
                {
                    item.gameObject.SetActive(true);
                }
                desactiveConcrete = false;
            }
        }
    }

    public void DesactivarConcrete()
    {
        // Requires the object to be selected and currently shown. Hiding the containers sets
        // desactiveConcrete again, so Update returns to the solid materials.
        if (Select == true && desactiveConcrete == false)
        {

            if (Contenedores_Colimna.Length != 0)
            {
                foreach (Transform item in Contenedores_Colimna)
                {
                    item.gameObject.SetActive(false);
                }
                desactiveConcrete = true;
            }

            if (Contenedores_Viga.Length != 0)
            {
                foreach (Transform item in Contenedores_Viga)
                {
                    item.gameObject.SetActive(false);
                }
                desactiveConcrete = true;


            }



        }
    }

    void OnMouseOver()
    {
        // Unity calls OnMouseOver every frame while the pointer is over the collider. GetKeyDown
        // limits the toggle to the frame the left button is pressed.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            if (Select == false)
            {
                Select = true;
            }
            else
            {
                Select = false;
            }
            // act starts true and flips on every click, as Select does. A first click therefore
            // adds this object to FrameGenerator.instacia.selectObjectos and the next click
            // removes it.
            if (act == true)
            {
                FrameGenerator.instacia.selectObjectos.Add(this.gameObject);
                act = false;
            }
            else if (act == false)
            {
                FrameGenerator.instacia.selectObjectos.Remove(this.gameObject);

                act = true;

            }

        }
    }
}

// Example host for 003_SimpleJSON: it plays the Unity engine's part for the viewer scripts. It
// builds in code what the viewer's scene holds (the scene itself is not part of the project), then
// runs frames in the working folder until Data_element.dt is written, and prints what it built.
// Then it hands on the user's actions read from standard input: Escape, click NAME (a frame's
// unique name) or a button's method of FrameGenerator, printing after each what the user would see.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The viewer's scene: the main camera with ViweCameraImg and the orbit camera, cameraX and cameraY
/// looking along the grid axes, FrameGenerator with DataManager, the loading bar, the window, and
/// the prefabs with blank materials.
/// </summary>
public class Scene
{
    public FrameGenerator frame;
    public ViweCameraImg viwe;
    public orbit_camera orbit;

    public Scene()
    {
        Engine.Clear();
        GameObject center = new GameObject("Center");

        GameObject main = new GameObject("Main Camera");
        main.tag = "MainCamera";
        main.transform.position = new Vector3(0, 0, -10);
        main.AddComponent<Camera>();
        orbit = main.AddComponent<orbit_camera>();
        orbit.LookAt = center.transform;
        orbit.centerObj = center.transform;
        viwe = main.AddComponent<ViweCameraImg>();
        // Elevations: cameraX sees the planes x = constant with the model's y to the right,
        // cameraY the planes z = constant with x to the right; 100 pixels a metre.
        viwe.cameraX = View("Camera X", new Vector3(1000, 0, 0), Vector3.left);
        viwe.cameraY = View("Camera Y", new Vector3(0, 0, -1000), Vector3.forward);
        viwe.scane = Engine.Prefab("Scaner");
        viwe.scane.tag = "Scaner";
        viwe.scane.AddComponent<SphereCollider>().isTrigger = true;
        viwe.scane.AddComponent<ScanerTrigger>();

        GameObject generator = new GameObject("FrameGenerator");
        frame = generator.AddComponent<FrameGenerator>();
        frame.dataManaer = generator.AddComponent<DataManager>();
        viwe.frame = frame;
        frame.Center = center.transform;
        frame.centerObj = center.transform;
        frame.camera = orbit;
        frame.ContenedorCarga = new GameObject("Carga");
        frame.imagenCarga = Child(frame.ContenedorCarga, "Barra").AddComponent<Image>();
        frame.textPorcentaje = Child(frame.ContenedorCarga, "Porcentaje").AddComponent<Text>();
        frame.Ventana = new GameObject("Ventana");
        frame.Ventana.SetActive(false);

        frame.material1 = Blank("Material columnas");
        frame.material2 = Blank("Material vigas");
        frame.material3 = Blank("Material diagonales");
        frame.material1_Select = Blank("Material columnas seleccion");
        frame.material2_Select = Blank("Material vigas seleccion");
        frame.material3_Select = Blank("Material diagonales seleccion");

        GameObject cube = Engine.Prefab("Cube");
        CreateConcrete concrete = cube.AddComponent<CreateConcrete>();
        concrete.materialTransparen = Blank("Material transparente");
        concrete.materialTransparen_ = Blank("Material transparente seleccion");
        concrete.quantityTie = 10;
        cube.AddComponent<MeshFilter>();
        cube.AddComponent<MeshRenderer>();
        cube.AddComponent<BoxCollider>();
        frame.Cube = cube.transform;
        frame.Muros = Solid("Muros", Blank("Material muros"));
        frame.Muros.AddComponent<CreateWall>();
        frame.Losa = Solid("Losa", Blank("Material losa"));
        frame.Losa.AddComponent<CreateLosa>();
        Material steel = Blank("Material acero");
        frame.pointsArrow = Solid("Arrow", steel).transform;
        frame.rebar = Solid("Rebar", steel).transform;
        frame.rebarSolape = Solid("Rebar Solape", steel).transform;
        frame.tie = Solid("Tie", steel).transform;
    }

    static Camera View(string name, Vector3 position, Vector3 direction)
    {
        GameObject view = new GameObject(name);
        view.transform.position = position;
        view.transform.rotation = Quaternion.LookRotation(direction);
        Camera camera = view.AddComponent<Camera>();
        camera.orthographic = true;
        camera.orthographicSize = camera.pixelHeight / 200f;
        return camera;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    static Material Blank(string name)
    {
        Material material = new Material();
        material.name = name;
        return material;
    }

    static GameObject Solid(string name, Material material)
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.AddComponent<MeshFilter>();
        prefab.AddComponent<MeshRenderer>().material = material;
        return prefab;
    }
}

static class Program
{
    static void Main()
    {
        File.Delete("Data_element.dt");
        Scene scene = new Scene();
        while (!File.Exists("Data_element.dt"))
        {
            Engine.Frame(0.02f);
        }
        FrameGenerator frame = scene.frame;
        DatosPorticos2D data = scene.viwe.data;
        Console.WriteLine("Built " + frame.objs.Count + " frames (" + frame.Colum_Obj.Count + " columns, " + frame.Vigas_Obj.Count + " beams), "
            + frame.Muro_Obj.Count + " walls and " + frame.Losa_Obj.Count + " slabs; loading " + frame.textPorcentaje.text + ".");
        Console.WriteLine("Wrote Data_element.dt: " + data.points3D.Count + " points3D, grip groups on " + data.gripsX.Count(g => g.gripGrupo.Count > 0)
            + " X axes and " + data.gripsY.Count(g => g.gripGrupo.Count > 0) + " Y axes.");
        Console.WriteLine(File.Exists("3DEDXF.exe") ? "Started 3DEDXF.exe." : "No 3DEDXF.exe in this folder.");

        // Then the window opens and the user's actions come, one a line, until Ok quits or the
        // input ends.
        while (!frame.Ventana.activeSelf)
        {
            Engine.Frame(0.02f);
        }
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            GameObject target = frame.objs.FirstOrDefault(o => words.Length == 2 && o.GetComponent<CreateConcrete>().UniqueName == words[1]);
            if (line == "Escape")
            {
                Engine.Press(KeyCode.Escape);
            }
            else if (words[0] == "click" && target != null)
            {
                Engine.pointerOver = target;
                Engine.Press(KeyCode.Mouse0);
            }
            else if (Buttons.Contains(line))
            {
                typeof(FrameGenerator).GetMethod(line).Invoke(frame, null);
            }
            else
            {
                Console.WriteLine("Unknown action: " + line);
                continue;
            }
            Engine.Frame(0.02f);
            Engine.Frame(0.02f);
            Engine.pointerOver = null;
            Console.WriteLine(Seen(frame, scene.orbit));
        }
    }

    static readonly string[] Buttons = { "ButtonCenter", "ButtonDeselection", "ActivateConcrete", "DesactivarConcrete", "Colum_Obj_Act", "Colum_Obj_Des",
        "Viga_Obj_Act", "Viga_Obj_Des", "Losa_Obj_Act", "Losa_Obj_Des", "Ok", "Cancel" };

    /// <summary>
    /// What the user would see: the selected frames, the frames whose rebar shows, the hidden
    /// groups, the window and the orbit camera.
    /// </summary>
    static string Seen(FrameGenerator frame, orbit_camera orbit)
    {
        var groups = new[] { new { name = "columns", objs = frame.Colum_Obj }, new { name = "beams", objs = frame.Vigas_Obj }, new { name = "slabs", objs = frame.Losa_Obj } };
        return "Selected: " + string.Join(" ", frame.selectObjectos.Select(o => o.GetComponent<CreateConcrete>().UniqueName))
            + "; rebar shown: " + string.Join(" ", frame.objs.Select(o => o.GetComponent<CreateConcrete>())
                .Where(c => c.Contenedores_Colimna.Concat(c.Contenedores_Viga).Any(t => t.gameObject.activeSelf)).Select(c => c.UniqueName))
            + "; hidden: " + string.Join(" ", groups.Where(g => g.objs.Count > 0 && g.objs.All(o => !o.activeSelf)).Select(g => g.name))
            + "; window " + (frame.Ventana.activeSelf ? "open" : "closed")
            + "; camera target " + orbit.LookAt.position + ", distance " + orbit.distance + (Engine.quit ? "; quit." : ".");
    }
}

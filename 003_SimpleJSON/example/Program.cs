// Example host for 003_SimpleJSON: it plays the Unity engine's part for the viewer scripts. It
// builds in code what the viewer's scene holds (the scene itself is not part of the project), then
// runs frames in the working folder until Data_element.dt is written, and prints what it built.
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
    }
}

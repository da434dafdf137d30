using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Export data of one frame; CreateConcrete fills it when the frame carries this component.
/// </summary>
public class Expor_Data_dxf : MonoBehaviour {

    public string uniqueName;
    public List<Vector3> concrete_Point = new List<Vector3>();
}

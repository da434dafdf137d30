using System.IO;
using UnityEngine;

/// <summary>
/// Loads Model.EDXF from the working folder (002_TalmeVel writes it into Unity/) on Awake, so
/// newData holds the model before FrameGenerator's Start reads it.
/// </summary>
public class DataManager : MonoBehaviour {

    public Data newData;

    void Awake()
    {
        newData = JsonUtility.FromJson<Data>(File.ReadAllText("Model.EDXF"));
    }
}

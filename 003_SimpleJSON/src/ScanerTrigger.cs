using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gathers, on a scanner marker, the frame corners whose triggers meet it (PointsTrigger adds them
/// to points). InsectPoints sorts them by the frame that owns them (a corner's holder sits on its
/// frame): frames tagged Colunm go to colunm, the others to beam, one GrupElements a frame with
/// the corners met in points and the frame's other corners in outPoints.
/// </summary>
public class ScanerTrigger : MonoBehaviour {

    public List<GameObject> points = new List<GameObject>();
    public List<GrupElements> colunm = new List<GrupElements>();
    public List<GrupElements> beam = new List<GrupElements>();

    public void InsectPoints()
    {
        foreach (GameObject point in points)
        {
            GameObject frame = point.transform.parent.parent.gameObject;
            List<GrupElements> list = frame.tag == "Colunm" ? colunm : beam;
            GrupElements grup = list.Find(g => g.elemet == frame);
            if (grup == null)
            {
                grup = new GrupElements();
                grup.elemet = frame;
                list.Add(grup);
            }
            grup.points.Add(point);
        }
        foreach (List<GrupElements> list in new[] { colunm, beam })
        {
            foreach (GrupElements grup in list)
            {
                foreach (Transform corner in grup.elemet.GetComponent<CreateConcrete>().points)
                {
                    if (!grup.points.Contains(corner.gameObject))
                    {
                        grup.outPoints.Add(corner.gameObject);
                    }
                }
            }
        }
    }
}

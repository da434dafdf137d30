/*
 * Serializable grouping of one element object with two lists of point objects.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class GrupElements
{
    public GameObject elemet;
    public List<GameObject> points = new List<GameObject>();
    public List<GameObject> outPoints = new List<GameObject>();
}

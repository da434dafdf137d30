/*
 * Adds this object to a ScanerTrigger's points list each time a collider tagged Scaner enters its
 * trigger.
 */
using UnityEngine;

public class PointsTrigger : MonoBehaviour {

    public string uniquename;

    void OnTriggerEnter(Collider other)
    {
       
        if (other.gameObject.tag=="Scaner")
        {
            other.GetComponent<ScanerTrigger>().points.Add(this.gameObject);
        }
    }
}

using UnityEngine;

/// <summary>
/// Column ties: createConcrete.quantityTie ties, each in the middle of an equal share of the
/// length between the end offsets (L2 from the I end, L1 from the J end), wrapped round the
/// corner bars of the frame's corner container (Contenedores_Colimna[0]).
/// </summary>
public class CreateTieRebar : MonoBehaviour {

    public float L1;
    public float L2;
    public Transform TieRebar;
    public CreateConcrete createConcrete;
    public float RCdiam;
    public float REstdiam;

    void Start()
    {
        CreateCornerRebar corner = createConcrete.Contenedores_Colimna[0].GetComponent<CreateCornerRebar>();
        // Corner points 0 and 5 are opposite corners at the J end, 3 and 6 at the I end.
        Vector3 endJ = (corner.BarPoint(0, 0) + corner.BarPoint(5, 0)) / 2;
        Vector3 endI = (corner.BarPoint(3, 0) + corner.BarPoint(6, 0)) / 2;
        Vector3 along = (endJ - endI).normalized;
        Vector3 across = corner.BarPoint(1, 0) - corner.BarPoint(0, 0);
        Vector3 up = corner.BarPoint(4, 0) - corner.BarPoint(0, 0);
        for (int k = 0; k < createConcrete.quantityTie; k++)
        {
            Transform tie = Object.Instantiate(TieRebar);
            tie.SetParent(transform);
            tie.localPosition = Vector3.Lerp(endI + along * L2, endJ - along * L1, (k + 0.5f) / createConcrete.quantityTie);
            tie.localRotation = Quaternion.LookRotation(along, up);
            tie.localScale = new Vector3(across.magnitude + RCdiam + REstdiam, up.magnitude + RCdiam + REstdiam, REstdiam);
        }
    }
}

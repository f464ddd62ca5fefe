using UnityEngine;

/// <summary>
/// Sets the particle renderer's sorting layer and order so particles draw in the intended place
/// among sprites.
/// </summary>
public class ParticleSort : MonoBehaviour
{
    public int Order;
    public string LayerName = System.String.Empty;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = LayerName;
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = Order;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

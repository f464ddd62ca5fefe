using UnityEngine;

public class Roi_catim : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Stops a falling eggplant by zeroing its gravity and laying it at 90 degrees. Only objects
    /// tagged "catim" are affected.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "catim")
        {
            other.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0f;
            other.transform.localRotation = Quaternion.Euler(0f,0f,90f);
        }
    }
}

using UnityEngine;

public class Star_Forest : MonoBehaviour
{
    public Forest_controller dc;
    // Start is called before the first frame update
    void Awake()
    {
        
    }
    void Start()
    {
        dc = GameObject.Find("controll").GetComponent<Forest_controller>();
        // Waits one second before showing the first note and enabling the gloves. The string must
        // match the method name readly.
        Invoke("readly",1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void readly()
    {
        dc.note_controller("note_gloves");
        dc.collider_controller("gloves");
    }
}

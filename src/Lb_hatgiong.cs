/*
 * Lets the player drag this sprite with the mouse and puts it back at its starting local position
 * on release, either at once or after times seconds. The static flags are shared by every
 * instance: check blocks dragging and playEni delays the return.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lb_hatgiong : MonoBehaviour
{
    public Vector3 target_old;
    private Vector3 screenPoint;
    private Vector3 offset;
    public static bool check;
    public float times;
    public static bool playEni;
    // Start is called before the first frame update
    void Start()
    {
        target_old = transform.localPosition;
    }

    void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // The offset keeps the grab point under the cursor so the sprite does not jump to centre
        // on the mouse.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "a4";
    }

    void OnMouseDrag()
    {
        if (!check)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.position = curPosition;
        }
    }
    public void OnMouseUp()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "a2";
        // playEni delays only one return, because returnPos clears it after the wait.
        if (playEni)
        {
            StartCoroutine(returnPos());
        }
        else
            transform.localPosition = target_old;
    }
    IEnumerator returnPos()
    {
        yield return new WaitForSeconds(times);
        transform.localPosition = target_old;
        playEni = false;
    }
}

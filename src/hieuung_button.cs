/*
 * Clicking this object's collider makes it grow from 0.4 scale back to its own size over 0.2
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class hieuung_button : MonoBehaviour {
    void Start() {
    }

    public void OnMouseDown() {
        StartCoroutine(WaitAndShoot());
    }
    IEnumerator WaitAndShoot() {

        iTween.ScaleFrom(gameObject, new Vector3(0.4f,0.4f,0),0.2f);
        yield return new WaitForSeconds(0.5f);
    }

    void Update() {
    }
}

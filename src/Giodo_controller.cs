/*
 * Turns 2D trigger contacts with a fixed set of objects into pickups. For each recognised collider
 * name it raises one of six static tallies, disables that object's collider, shrinks it to zero
 * scale, passes a matching string key to the Forest_controller found in Start, and plays the
 * AudioSource on "Music_haiqua". The tallies are static, so every instance and other classes share
 * them without a reference. Start has to have run before any trigger fires, because dc is only
 * looked up there.
 */
using UnityEngine;
using UnityEngine.UI;

public class Giodo_controller : MonoBehaviour
{
    /// <summary>
    /// Set in Start from the object named "controll", so any value assigned in the inspector is
    /// overwritten; if that object is absent, Find returns null and the GetComponent call throws.
    /// </summary>
    public Forest_controller dc;
    /// <summary>
    /// Shared counts, one per group of collider names; each rises by exactly one for each matching
    /// object collected, since that object's collider is switched off afterwards.
    /// </summary>
    public static int num_dua, num_cachua, num_catim, num_hoahong, num_mattroi, num_huongduong;
    public static int Tong;
    // Start is called before the first frame update
    void Start()
    {
        // Because these fields are static, any instance whose Start runs later wipes counts
        // already gathered by the others.
        num_dua = 0;
        num_cachua = 0;
        num_catim = 0;
        num_hoahong = 0;
        num_mattroi = 0;
        num_huongduong = 0;
        // Looked up only once, here, rather than on every trigger.
        dc = GameObject.Find("controll").GetComponent<Forest_controller>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The checks are separate ifs, not else-ifs, but each compares against a different exact name,
    /// so at most one branch runs per contact and any other name does nothing. For example,
    /// "watermelon_ht2" entering takes num_dua from 0 to 1, hides that object and sends
    /// "duahau_x2".
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "watermelon_ht1")
        {
            num_dua++;
            // Switching the collider off stops the same object from firing this trigger again and
            // being counted twice.
            other.GetComponent<Collider2D>().enabled = false;
            // A zero scale hides the object while leaving its GameObject active and in the scene,
            // instead of destroying it.
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            
            // The key's suffix follows the object's number, so each collected object sends a
            // distinct key to NV_controller.
            dc.NV_controller("duahau_x1");

            // The sound source is found by name on every pickup; if "Music_haiqua" is missing,
            // this line throws after the count and the NV_controller call have already happened.
            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "watermelon_ht2")
        {
            num_dua++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("duahau_x2");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "watermelon_ht3")
        {
            num_dua++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("duahau_x3");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        // Tomato names carry an extra underscore ("tomato_ht_1") unlike the watermelon and
        // eggplant ones, and the match is exact.
        if (other.name == "tomato_ht_1")
        {
            num_cachua++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("cachua_x1");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "tomato_ht_2")
        {
            num_cachua++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("cachua_x2");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "tomato_ht_3")
        {
            num_cachua++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("cachua_x3");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "tomato_ht_4")
        {
            num_cachua++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("cachua_x4");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        // Eggplant names run 1 to 4 and map to catim_x1 through catim_x4, all counted in
        // num_catim.
        if (other.name == "eggplant_ht1")
        {
            num_catim++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("catim_x1");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "eggplant_ht2")
        {
            num_catim++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("catim_x2");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "eggplant_ht3")
        {
            num_catim++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("catim_x3");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "eggplant_ht4")
        {
            num_catim++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("catim_x4");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        // These names start at 0, so the key is one higher than the name: "cuong_hh_0" sends
        // "hoahong_x1", and "cuong_hh_3" sends "hoahong_x4".
        if (other.name == "cuong_hh_0")
        {
            num_hoahong++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("hoahong_x1");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "cuong_hh_1")
        {
            num_hoahong++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("hoahong_x2");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "cuong_hh_2")
        {
            num_hoahong++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("hoahong_x3");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "cuong_hh_3")
        {
            num_hoahong++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("hoahong_x4");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        // Numbered from 1, so "cuong_hd_1" through "cuong_hd_3" send "huongduong_x1" through
        // "huongduong_x3".
        if (other.name == "cuong_hd_1")
        {
            num_huongduong++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("huongduong_x1");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "cuong_hd_2")
        {
            num_huongduong++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("huongduong_x2");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "cuong_hd_3")
        {
            num_huongduong++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("huongduong_x3");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        // The bare names "cuong1" to "cuong3" are counted in num_mattroi and send the "hoamt_x"
        // keys with the same number.
        if (other.name == "cuong1")
        {
            num_mattroi++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("hoamt_x1");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "cuong2")
        {
            num_mattroi++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("hoamt_x2");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }
        if (other.name == "cuong3")
        {
            num_mattroi++;
            other.GetComponent<Collider2D>().enabled = false;
            other.transform.localScale = new Vector3(0f, 0f, 0f);
            dc.NV_controller("hoamt_x3");

            GameObject.Find("Music_haiqua").GetComponent<AudioSource>().Play();
        }

    }



}

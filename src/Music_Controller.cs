using UnityEngine;

/// <summary>
/// Sound toggle button. Its state is static, so every instance shares it.
/// </summary>
public class Music_Controller : MonoBehaviour
{
    public Color colorStart;
    public Color colorEnd;
    float t;
    public static bool b_btnMusic_Click;
    private float time = 5f;
    
    public static bool b_music = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The click flag is consumed once here. AudioListener.volume is global, so this mutes or
        // unmutes the whole game.
        if (b_btnMusic_Click == true)
        {
            b_btnMusic_Click = false;
            if(b_music == true)
            {
                AudioListener.volume = 1;
            }else
            {
                AudioListener.volume = 0;
            }
        }
        // Dimmed to alpha 0.5 while muted, full opacity when sound is on.
        if (b_music == false)
        {
            FadeOut(0.5f);
        }
        else
        {
            FadeOut(1f);
        }
    }
    /// <summary>
    /// Only flips the state. The volume change is applied in the next Update.
    /// </summary>
    public void OnMouseDown()
    {
        b_btnMusic_Click = true;
        if (b_music == true)
        {
            b_music = false;
            FadeOut(0.5f);
        }
        else
        {

            b_music = true;
            FadeOut(1f);
        }
    }
    /// <summary>
    /// Keeps the RGB and targets the given alpha, one step a call, so the fade called each frame
    /// takes `time` seconds; a new alpha starts it over. Renderer.material gives this object its
    /// own material copy.
    /// </summary>
    public void FadeOut(float alpha)
    {
        colorStart = GetComponent<Renderer>().material.color;
        if (alpha != colorEnd.a) t = 0;
        colorEnd = new Color(colorStart.r, colorStart.g, colorStart.b, alpha);
        if (t < time)
        {
            GetComponent<Renderer>().material.color = Color.Lerp(colorStart, colorEnd, Time.deltaTime / (time - t));
            t += Time.deltaTime;
        }
    }

}

using UnityEngine;
using System.Collections;

public class dayToNight : MonoBehaviour
{
    private Animator anim;
    private Score score;
    private float points;
    private bool scrNight;
    public GameObject lampLight;
    public GameObject midBack;
    
    /// <summary>
    /// True while the lamps are off or fading out; each branch flips it, so each runs once per
    /// change of night.
    /// </summary>
    private bool fading = true;

    void Start () 
    {
        //Toutes les lampes éteintes au départ
        midBack.renderer.enabled = false;
        // Everything starts hidden so nothing shows until the score first reports night.
        lampLight.renderer.enabled = false;
        renderer.enabled = false;

        //Le script score : sera utilisé pour savoir si la nuit est tombée et pour connaître le score. 
        score = GameObject.Find("Score").GetComponent<Score>();
        //Pour éteindre les lampes.
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        //Récupérerle booléen du score : est-ce la nuit ?

        scrNight = score.night;
        //Si oui, on allume les lampes avec l'animation qui va bien.
        if (scrNight && fading)
        {
            fading = false;
            anim.Play("NightFadeIn");
            lampLight.renderer.enabled = true;
            midBack.renderer.enabled = true;
            renderer.enabled = true;

        }
        //Sinon on les éteint avec un délai pour le fondu
        if (!scrNight && !fading)
        {
            fading = true;
            // The fade-out is delayed, so the lamps stay visible while NightFadeOut plays.
            StartCoroutine("FadeOut");
        }


    }
    IEnumerator FadeOut()
    {
        anim.Play("NightFadeOut");
        // The renderers are hidden one second after the fade-out animation starts.
        yield return new WaitForSeconds(1);
        lampLight.renderer.enabled = false;
        midBack.renderer.enabled = false;
        renderer.enabled = false;
    }
 

}

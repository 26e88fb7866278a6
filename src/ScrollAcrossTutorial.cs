/*
 * Moves this object left at a fixed 3 units per second, but only while the tutorial player is
 * running.
 */
using UnityEngine;

public class ScrollAcrossTutorial : MonoBehaviour {
    float scrollSpeed = 3f;
    TutorialArcherController player;

    void Start()
    {
        player = GameObject.Find("Player").GetComponent<TutorialArcherController>();
    }

    void Update()
    {
        if(player.running)
            transform.Translate(Vector3.right * Time.deltaTime * -scrollSpeed);
    }
}

/*
 * Plays a fixed tutorial sequence of obstacles and one target once the tutorial player starts
 * running.
 */
using UnityEngine;
using System.Collections;

public class TutorialCreateEnemy : MonoBehaviour {
    public GameObject obstacleJump;
    public GameObject slideObstacle;
    public GameObject slideJumpObstacle;
    public GameObject target;

    /// <summary>
    /// Set when the sequence starts and never cleared here, so the sequence plays only once.
    /// </summary>
    bool coroutineRunning = false;
    TutorialArcherController player;

    void Start()
    {
        player = GameObject.Find("Player").GetComponent<TutorialArcherController>();
    }

    void Update()
    {
        if(player.running && !coroutineRunning)
        {
            coroutineRunning = true;
            StartCoroutine(CreateObstacle());
        }
    }

    /// <summary>
    /// Timings from start: jump at 0 s, slide at 1 s, target at 4 s (started at 3 s plus its own 1
    /// s delay), jump at 5.1 s and slide at 5.6 s.
    /// </summary>
    IEnumerator CreateObstacle()
    {

        Instantiate(obstacleJump, transform.position, Quaternion.identity);

        yield return new WaitForSeconds(1);

        Instantiate(slideObstacle, transform.position, Quaternion.identity);

        yield return new WaitForSeconds(2);

        // Started as its own coroutine, so its delay runs alongside the following waits.
        StartCoroutine(CreateTarget());

        yield return new WaitForSeconds(2.1f);

        Instantiate(obstacleJump, transform.position, Quaternion.identity);

        yield return new WaitForSeconds(0.5f);

        Instantiate(slideObstacle, transform.position, Quaternion.identity);

    }

    IEnumerator CreateTarget()
    {
        yield return new WaitForSeconds(1f);
        Instantiate(target, new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z), Quaternion.AngleAxis(-20, Vector3.back));
    }
}

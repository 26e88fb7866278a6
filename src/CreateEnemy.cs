/*
 * Spawns the runner's obstacles, archery targets, flying props and power jars at this object's
 * position, each kind driven by its own coroutine. Update polls the player and the Score object
 * every frame. While the player is running, it starts any coroutine whose flag is clear. It also
 * retunes the obstacle pacing from the current points. Obstacle spawns can start the jar
 * coroutine, and the target coroutine sets the height that props reuse.
 */
using UnityEngine;
using System.Collections;

public class CreateEnemy : MonoBehaviour {
    public GameObject obstacleJump;
    public GameObject slideObstacle;
    public GameObject slideJumpObstacle;
    public GameObject target;
    public GameObject snowObscure;
    public GameObject bullsOnlyT;
    public GameObject powerJar;
    public GameObject butterfly;
    public GameObject firefly;

    /// <summary>
    /// Delays in seconds before and after a slide-jump obstacle, so the gap around it is longer
    /// than for the other types.
    /// </summary>
    float prejsob = 0.25f;
    float postjsob = 0.4f;

    float obstacle;

    int snowMound;
    int jarHeight;

    /// <summary>
    /// Bounds of the random pause after each obstacle; Update lowers them as the score rises.
    /// </summary>
    float obmin = 1f;
    float obmax = 1.75f;

    float targetHeight = 2.75f;

    /// <summary>
    /// Each flag is set by Update when it starts the matching coroutine and cleared by that
    /// coroutine at its end, so only one of each kind runs at a time.
    /// </summary>
    bool targetExists = false;
    bool propExists = false;
    bool enemyExists = true;
    public bool bullsOnly;
    bool jarExists = false;
    public bool snowOut=false;

    ArcherController player;
    Score scoreScript;

    float points;

    /// <summary>
    /// Exclusive upper bound for the obstacle roll: 3 allows types 1 and 2 only, while 4 adds type
    /// 3, the slide-jump.
    /// </summary>
    int addObs = 3;

    void Start(){
        player = GameObject.Find("Player").GetComponent<ArcherController>();
        enemyExists = false;

        scoreScript = GameObject.Find("Score").GetComponent<Score>();
    }

    void Update() {
        // Copied every frame, so the bands below always use the current points and snow state.
        points = scoreScript.points;
        snowOut = scoreScript.snow;

        // Spawning stops once the player is dead, but the difficulty bands below still update.
        if (!player.dead) {
            if (!enemyExists && player.running)
            {
                enemyExists = true;
                StartCoroutine("CreateObstacle");
            }

            if (!targetExists && player.running)
            {
                targetExists = true;
                StartCoroutine("CreateTarget");
            }

            if (!propExists && player.running)
            {
                propExists = true;
                StartCoroutine("CreateProp");
            }
        }

        // Bands are checked independently, and points exactly on a boundary or between 300000 and
        // 400000 fit none, so the previous range stays. For example, 150000 gives addObs 4 and
        // pauses of 0.75 to 1.25 s, and nothing here sets addObs back to 3.
        if(points > 10000 && points < 100000)
        {
            obmin = 1f;
            obmax = 1.5f;
        }

        if (points > 100000 && points < 200000)
        {
            addObs = 4;
            obmin = 0.75f;
            obmax = 1.25f;
        }

        if (points > 200000 && points < 300000)
        {
            obmin = 0.75f;
            obmax = 1f;
        }

        if (points > 400000 && points < 500000)
        {
            obmin = 0.5f;
            obmax = 0.75f;
        }

        if (points > 500000)
        {
            obmin = 0.5f;
            obmax = 0.55f;
        }
    }

    IEnumerator CreateObstacle(){
        // Integer Random.Range excludes the maximum, so with addObs 3 this yields only 1 or 2.
        obstacle = Random.Range(1, addObs);

        // Rolls 0 to 6: a jump obstacle gets snow on 4, 5 or 6, a slide obstacle only on 5 or 6,
        // and only while Score reports snow.
        snowMound = Random.Range(0, 7);

        if (obstacle == 1) {
            Instantiate(obstacleJump, transform.position, Quaternion.identity);

            if(snowOut && snowMound >= 4)
            {
                Instantiate(snowObscure, transform.position, Quaternion.identity);
            }

        }

        if (obstacle == 2)
        {
            Instantiate(slideObstacle, transform.position, Quaternion.identity);

            if (snowOut && snowMound > 4)
            {
                Instantiate(snowObscure, transform.position, Quaternion.identity);
            }

            yield return new WaitForSeconds(0.1f);
        }

        if (obstacle == 3) {
            yield return new WaitForSeconds(prejsob);
            Instantiate(slideJumpObstacle, transform.position, Quaternion.identity);
            yield return new WaitForSeconds(postjsob);
        }


        // Jars are chained from jump and slide obstacles, and the jar flag keeps it to one pending
        // jar at a time.
        if (obstacle < 3 && !jarExists)
        {
            jarExists = true;
            StartCoroutine("CreateJar");
        }


        // Clearing the flag after this pause lets Update start the next obstacle on a following
        // frame.
        yield return 	new WaitForSeconds(Random.Range(obmin,obmax));
        enemyExists = false;

    }

    IEnumerator CreateTarget()
    {
        yield return new WaitForSeconds(Random.Range(1.5f, 3f));
        // Stored in the field so CreateProp also uses the latest target height, which is 2.75
        // before any target spawns.
        targetHeight = Random.Range(2.25f, 2.75f);
        if (bullsOnly)
        {
            Instantiate(bullsOnlyT, new Vector3(transform.position.x, transform.position.y + targetHeight, transform.position.z), Quaternion.AngleAxis(-30, Vector3.back));
            
        }
        else
        {
            Instantiate(target, new Vector3(transform.position.x, transform.position.y + targetHeight, transform.position.z), Quaternion.AngleAxis(-30, Vector3.back));
        }

        targetExists = false;

    }

    IEnumerator CreateJar()
    {
        // Waits half the minimum obstacle gap, for example 0.5 s when obmin is 1.
        yield return new WaitForSeconds(obmin/2);

        // 0 or 1, choosing a low jar 0.3 below the spawner or a high jar 1 above it.
        jarHeight = Random.Range(0,2);

        if (jarHeight == 0)
        {
            Instantiate(powerJar, new Vector3(transform.position.x, transform.position.y - 0.3f, transform.position.z), Quaternion.identity);
        }
        else
        {
            Instantiate(powerJar, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);
        }

        // Holding the flag for 15 to 20 s spaces out jars, however many obstacles spawn meanwhile.
        yield return new WaitForSeconds(Random.Range(15,20f));
        jarExists = false;

    }

    IEnumerator CreateProp()
    {
        // 1 or 2, since the integer maximum is excluded.
        int prop = Random.Range(1, 3);

        if (prop == 1)
        {
            Instantiate(butterfly, new Vector3(transform.position.x, transform.position.y + targetHeight, transform.position.z), Quaternion.identity);
        }

        if (prop == 2)
        {
            Instantiate(firefly, new Vector3(transform.position.x, transform.position.y + targetHeight, transform.position.z), Quaternion.identity);
        }
        yield return new WaitForSeconds(Random.Range(7, 20f));
        propExists = false;
    }

}

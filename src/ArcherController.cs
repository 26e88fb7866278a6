/*
 * Drives the runner during play. Each frame it treats the archer as grounded whenever vertical
 * velocity is exactly zero, and turns swipes, taps and buttons into jump, slide, slam and fire
 * actions. Coroutines time sliding, the fire cooldown, the footstep loop and death. Update, the
 * coroutines and the trigger handler all share the flags grounded, sliding, cooldown and
 * noRunSound, and FixedUpdate copies them to the animator. Input waits until BeginGame sets
 * running after the one-second black screen, and stops once Death clears it.
 */
using UnityEngine;
using System.Collections;

public class ArcherController : MonoBehaviour
{
	private Animator anim;

	private AudioSource bowFire;
	private AudioSource footSteps1;
	private AudioSource footSteps2;
	private AudioSource jumpSound;
	private AudioSource slideSound;
	private AudioSource jumpSound2;
	private AudioSource deathSound;
	private AudioSource pJarSound;
	public LayerMask fireMask;

	private bool grounded;
	private bool cooldown;
	public bool running;
	private bool sliding;
	private float fallSpeed;
	public bool dead;
	public bool noHit;
	public bool addCount = true;
	private bool noRunSound = true;
	private GameObject arrow;

	public float jumpHeight = 10f;
	public float projectileSpeed = 10f;
	public float projectileHeight = 10f;
	public float cooldownTime = 0.5f;
	public float projectileOffsetX = 0.5f;
	public float projectileOffsetY = 0.5f;
	public float arrowRotation = -20f;

	public GameObject projectile;

	public LayerMask whatIsGround;
	public GameObject blackscreen;
	
	/// <summary>
	/// sp is the swipe anchor: it moves to the current touch point after each recognised gesture,
	/// so one long drag can trigger several actions. sp1 keeps where the touch began for the tap
	/// test, and ep and ep1 follow the latest position.
	/// </summary>
	private Vector2 sp, sp1, ep, ep1;

	private PauseGame pauseGame;

	private HighScore1 HS1;

	public SpriteRenderer archerSprite;

	// Use this for initialization
	void Awake()
	{
		blackscreen.renderer.enabled = true;
	}
	
	void Start () 
	{
		dead = false;

		anim = GetComponent <Animator>();
		HS1 = GameObject.Find ("HighestScore1").GetComponent <HighScore1> ();
		pauseGame = GameObject.Find ("UIManager").GetComponent <PauseGame> ();
		fireMask = LayerMask.GetMask("Fire Mask");
		StartCoroutine(   BeginGame()   );
		HS1.addCount = false;
		AudioSource[] mySounds = GetComponents <AudioSource> ();
		archerSprite = GetComponent <SpriteRenderer> ();
		// Sounds are picked by component position, so the object needs at least ten AudioSources
		// in the expected order.
		bowFire = mySounds[1];
		footSteps1 = mySounds[2];
		footSteps2 = mySounds[3];
		slideSound = mySounds[4];
		jumpSound = mySounds[5];
		jumpSound2 = mySounds[7];
		deathSound = mySounds[8];
		pJarSound = mySounds[9];
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(rigidbody2D.velocity.y == 0)
		{
			grounded = true;
		}
		else
		{
			grounded = false;
		}
		fallSpeed = rigidbody2D.velocity.y;
		
		if (running == true && pauseGame.paused == false) 
		{	
			foreach(Touch t in Input.touches)
			{	
				Ray rayX = Camera.main.ScreenPointToRay (sp1);
				
				
				if(t.phase == TouchPhase.Began) 
				{
					sp = t.position;
					sp1 = t.position;
					ep = t.position;
					ep1 = t.position;	
				}
				
				if( t.phase == TouchPhase.Moved ) 
				{
					ep = t.position;
					ep1 = t.position;
					// Screen y grows upward, so an upward drag gives a negative difference. For
					// example, dragging from y 300 to 450 gives -150, which is below -120, so the
					// archer jumps.
					if (sp.y - ep.y < -120 && grounded == true) 
					{
						Jump ();
						sp = t.position;
					}
					if (sp.y - ep.y > 120 && grounded == true) 
					{
						// Stopping first restarts the 0.6-second slide timer instead of running
						// two slides at once. The string form lets StopCoroutine find it.
						StopCoroutine ("Sliding");
						StartCoroutine ("Sliding");
						sp = t.position;
					}
					// A downward swipe in the air pushes the archer down, and Slam starts a slide
					// once it lands.
					if (sp.y - ep.y > 120 && grounded == false) 
					{
						StartCoroutine ("Slam");
						rigidbody2D.AddForce (new Vector2 (0, -1000));
						sp = t.position;
					}
					
					// A leftward drag of more than 120 pixels fires: x 500 to 350 gives 150.
					// Setting cooldown blocks more shots until Cooldown clears it after
					// cooldownTime seconds.
					if (cooldown == false && sp.x - ep.x > 120) 
					{
						bowFire.Play ();
						arrow = Instantiate (projectile, new Vector3 (transform.position.x + projectileOffsetX, transform.position.y + projectileOffsetY, 0), Quaternion.AngleAxis (arrowRotation, Vector3.back)) as GameObject;
						arrow.rigidbody2D.velocity = new Vector3 (projectileSpeed, projectileHeight, 0);
						cooldown = true;
						StartCoroutine (Cooldown (cooldownTime));
					}
					
				} 
				if(t.phase == TouchPhase.Ended){
					RaycastHit2D hit = Physics2D.Raycast(rayX.origin , rayX.direction);
					// A tap fires when the touch ends within 30 pixels of its start on both axes
					// and the ray from the start point hits a collider tagged FireMask. For
					// example, a start of (100,200) and an end of (110,190) give differences of
					// -10 and 10.
					if(cooldown == false && hit.collider != null && hit.collider.tag == "FireMask" && sp1.x - ep1.x < 30 && sp1.x - ep1.x > -30 && sp1.y - ep1.y < 30 && sp1.y - ep1.y > -30){
						bowFire.Play ();
						arrow = Instantiate (projectile, new Vector3 (transform.position.x + projectileOffsetX, transform.position.y + projectileOffsetY, 0), Quaternion.AngleAxis (arrowRotation, Vector3.back)) as GameObject;
						arrow.rigidbody2D.velocity = new Vector3 (projectileSpeed, projectileHeight, 0);
						cooldown = true;
						StartCoroutine (Cooldown (cooldownTime));
					}
				}
				
			}
			
			//Input checks
			if(Input.GetButtonDown("Jump") && grounded == true)
			{
				Jump();
			}
			
			if(Input.GetButtonDown("Slide") && grounded == true)
			{
				StopCoroutine ("Sliding");
				StartCoroutine("Sliding");
			}
			if(Input.GetButtonDown("Slide") && grounded == false)
			{
				StartCoroutine("Slam");
				rigidbody2D.AddForce(new Vector2(0, -1000));
			}
			
			if(cooldown == false && Input.GetButtonDown("Fire1") == true)
			{
				bowFire.Play();
				arrow = Instantiate(projectile, new Vector3(transform.position.x + projectileOffsetX, transform.position.y + projectileOffsetY, 0), Quaternion.AngleAxis(arrowRotation, Vector3.back)) as GameObject;
				arrow.rigidbody2D.velocity = new Vector3(projectileSpeed, projectileHeight, 0);
				cooldown = true;
				StartCoroutine(Cooldown(cooldownTime));
			}
			
		}
		if(grounded == true && noRunSound == true)
		{
			StartCoroutine("RunningSound");
			noRunSound = false;
		}
	}
	
	public void Jump()
	{	
		sliding = false;
		grounded = false;
		slideSound.Stop();
		footSteps1.Stop();
		footSteps2.Stop();
		jumpSound.Play();
		jumpSound2.Play();
		rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, jumpHeight);
		
		noRunSound = true;
	}

	void FixedUpdate()
	{
		anim.SetBool("Grounded", grounded);
		anim.SetBool("Running", running);
		anim.SetFloat("FallSpeed", fallSpeed);
		anim.SetBool("Sliding", sliding);
		anim.SetBool("Dead", dead);
	}

	/// <summary>
	/// Alternates the two footstep clips every 0.3 seconds while grounded and not sliding, and
	/// stops as soon as either changes. Jump and Sliding set noRunSound so that Update restarts the
	/// loop after landing.
	/// </summary>
	IEnumerator RunningSound ()
	{
		noRunSound = false;

		if (running) 
		{
			while (!sliding && grounded == true) 
			{
				footSteps1.Play ();
				yield return new WaitForSeconds (0.3f);
				footSteps2.Play ();
				yield return new WaitForSeconds (0.3f);
			}
			yield return 0;
		}
	}
	IEnumerator BeginGame()
	{
		yield return new WaitForSeconds (1);
		blackscreen.renderer.enabled = false;
		running = true;
		StartCoroutine("RunningSound");
	}
	IEnumerator Cooldown(float cooldownTime)
	{
		yield return new WaitForSeconds(cooldownTime);
		cooldown = false;
	}
	
	/// <summary>
	/// Marks the archer as sliding for 0.6 seconds, which lets OnTriggerEnter2D ignore Enemy hits
	/// and collect PowerJars, then resumes footsteps.
	/// </summary>
	IEnumerator Sliding()
	{
		noRunSound = true;
		footSteps1.Stop();
		footSteps2.Stop();
		slideSound.Play();
		sliding = true;
		yield return new WaitForSeconds(0.6f);
		sliding = false;

		StartCoroutine ("RunningSound");
	}
	
	IEnumerator Slam()
	{
		while(grounded == false)
		{
			yield return null;
		}
		StopCoroutine("Sliding");
		StartCoroutine("Sliding");
	}
	
	/// <summary>
	/// Enemy kills unless sliding, and GroundedEnemy kills in any stance; noHit skips both.
	/// JumpSlide kills even under noHit.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if(dead == false && noHit == false)
		{
			if (other.tag == "Enemy" && !sliding) 
			{
				StartCoroutine("Death");
			}
			if(other.tag == "GroundedEnemy")
			{
				StartCoroutine("Death");
			}
		}
		if(dead == false)
		{
			if (other.tag == "JumpSlide")
			{
				StartCoroutine("Death");
			}
			// PowerJars are collected only while sliding or airborne, and each one adds to the
			// count kept on PauseGame.
			if(other.tag == "PowerJar" && sliding == true)
			{
				Destroy(other.transform.gameObject);
				pauseGame.pJarCount += 1;
				pJarSound.Play();
			}
			
			if(other.tag == "PowerJar" && grounded == false)
			{
				Destroy(other.transform.gameObject);
				pauseGame.pJarCount += 1;
				pJarSound.Play();
			}
		}
	}

	/// <summary>
	/// Stops the run, pops the archer up and makes its collider a trigger so it falls through the
	/// ground. After one second, gravity is removed and it drifts slowly down and left.
	/// </summary>
	IEnumerator Death()
	{
		deathSound.Play (); 
		running = false;
		dead = true;
		rigidbody2D.velocity = new Vector2 (0, 10);
		collider2D.isTrigger = true;
		yield return new WaitForSeconds (1);
		rigidbody2D.gravityScale = 0;
		rigidbody2D.velocity = new Vector2 (-0.1f, -0.1f);
	}
}

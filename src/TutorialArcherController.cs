/*
 * Runs the tutorial version of the runner. It uses the same velocity-based grounded test, swipe
 * and tap gestures with a 90-pixel threshold, and coroutines for sliding, slamming, cooldown and
 * footsteps. Each action runs only while its can flag is set; using it clears that flag and sets
 * Time.timeScale to 1, so a tutorial step can allow one move at a time. There is no pause, death
 * or button input.
 */
using UnityEngine;
using System.Collections;

public class TutorialArcherController : MonoBehaviour
{
	#region Initialization
	public Animator anim;

	private AudioSource bowFire;
	private AudioSource footSteps1;
	private AudioSource footSteps2;
	private AudioSource jumpSound;
	public AudioSource slideSound;
	private AudioSource slamSound;
	private AudioSource jumpSound2;
	
	public bool canjump;
	private bool grounded;
	private bool cooldown;
	public bool running;
	private bool sliding;
	public bool canslide;
	public bool canfire;
	public bool canSlam;
	private bool noRunSound = true;
	private float fallSpeed;
	private GameObject arrow;
	
	public float jumpHeight  = 10f;
	public float projectileSpeed = 10f;
	public float projectileHeight = 10f;
	public float cooldownTime = 0.5f;
	public float projectileOffsetX = 0.5f;
	public float projectileOffsetY = 0.5f;
	public float arrowRotation = -20f;
	
	public GameObject projectile;
	
	public LayerMask whatIsGround;

	private Vector2 sp, ep, sp1, ep1;
	#endregion
	
	// Use this for initialization
	void Start () 
	{
		anim = GetComponent <Animator>();
		// Clips are picked by component position, so at least eight AudioSources are needed in
		// this order.
		AudioSource[] mySounds = GetComponents <AudioSource> ();
		bowFire = mySounds [1];
		footSteps1 = mySounds[2];
		footSteps2 = mySounds[3];
		slideSound = mySounds [4];
		jumpSound = mySounds [5];
		slamSound = mySounds[6];
		jumpSound2 = mySounds[7];
	}
	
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
		
		#region Archer Control
		if (running == true) 
		{	
			foreach(Touch t in Input.touches){
				
				if(t.phase == TouchPhase.Began) 
				{
					sp = t.position;
					ep = t.position;
					sp1 = t.position;
					ep1 = t.position;	
				}
				
				if( t.phase == TouchPhase.Moved ) 
				{
					ep = t.position;
					ep1 = t.position;
					// An upward drag of more than 90 pixels jumps: y 200 to 300 gives -100. The
					// anchor then moves, so the same drag can trigger a later gesture.
					if (sp.y - ep.y < -90 && grounded == true && canjump == true) 
					{
						canjump = false;
						Time.timeScale = 1;
						Jump ();
						sp = t.position;
					}
					if (sp.y - ep.y > 90 && grounded == true && canslide == true) 
					{
						canslide = false;
						Time.timeScale = 1;
						StopCoroutine ("Sliding");
						StartCoroutine ("Sliding");
						sp = t.position;
					}
					if (sp.y - ep.y > 90 && grounded == false && canSlam == true) 
					{
						canSlam = false;
						Time.timeScale = 1;
						StartCoroutine ("Slam");
						rigidbody2D.AddForce (new Vector2 (0, -1000));
						sp = t.position;
					}
					// A leftward drag of more than 90 pixels fires when canfire is set, and
					// cooldown still limits shots to one per cooldownTime.
					if (cooldown == false && sp.x - ep.x > 90 && canfire == true) 
					{
						canfire = false;
						Time.timeScale = 1;
						bowFire.Play ();
						arrow = Instantiate (projectile, new Vector3 (transform.position.x + projectileOffsetX, transform.position.y + projectileOffsetY, 0), Quaternion.AngleAxis (arrowRotation, Vector3.back)) as GameObject;
						arrow.rigidbody2D.velocity = new Vector3 (projectileSpeed, projectileHeight, 0);
						cooldown = true;
						StartCoroutine (Cooldown (cooldownTime));
					}
					
				} 
				
				if(t.phase == TouchPhase.Ended){
					// Taps here need no target: a touch ending within 30 pixels of its start on
					// both axes fires if canfire is set.
					if(cooldown == false && sp1.x - ep1.x < 30 && sp1.x - ep1.x > -30 && sp1.y - ep1.y < 30 && sp1.y - ep1.y > -30 && canfire == true){
						canfire = false;
						Time.timeScale = 1;
						bowFire.Play ();
						arrow = Instantiate (projectile, new Vector3 (transform.position.x + projectileOffsetX, transform.position.y + projectileOffsetY, 0), Quaternion.AngleAxis (arrowRotation, Vector3.back)) as GameObject;
						arrow.rigidbody2D.velocity = new Vector3 (projectileSpeed, projectileHeight, 0);
						cooldown = true;
						StartCoroutine (Cooldown (cooldownTime));
					}
				}
				
			}
		}
		if(grounded == true && noRunSound == true)
		{
			StartCoroutine("RunningSound");
			noRunSound = false;
		}
		#endregion
	}

	#region SFX/Animation/Movement
	IEnumerator RunningSound ()
	{
		noRunSound = false;
		
		if (running) 
		{
			// Footsteps alternate every 0.3 seconds until the archer leaves the ground or slides.
			// noRunSound, set by Jump or Sliding, lets Update restart the loop after landing.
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
	}
	
	IEnumerator Cooldown(float cooldownTime)
	{
		yield return new WaitForSeconds(cooldownTime);
		cooldown = false;
	}
	IEnumerator Sliding()
	{
		noRunSound = true;
		footSteps1.Stop();
		footSteps2.Stop();
		slideSound.Play();
		sliding = true;
		yield return new WaitForSeconds(0.6f);
		sliding = false;
		StartCoroutine("RunningSound");
	}
	/// <summary>
	/// Waits for landing, plays the slam sound and starts a slide without stopping one already
	/// running.
	/// </summary>
	IEnumerator Slam()
	{
		while(grounded == false)
		{
			yield return null;
		}
		slamSound.Play();
		StartCoroutine ("Sliding");
	}
	/// <summary>
	/// Each pass raises i by step times the frame time, so volume falls from 1 to 0 over about 1.5
	/// seconds when each wait lasts one frame.
	/// </summary>
	IEnumerator FadeAudio()
	{
		float i = 0.0f;
		float step = 1 * (1/1.5f);
		while (i <= 1.0f)
		{
			i += step * Time.deltaTime;
			audio.volume = Mathf.Lerp(1, 0.0f, i);
			yield return new WaitForSeconds(step * Time.deltaTime);
		}
	}
	#endregion 
}

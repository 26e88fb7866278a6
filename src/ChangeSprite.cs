/*
 * Shows the snow sprite while Score.snow is true and returns to the day sprite afterwards.
 */
using UnityEngine;
using System.Collections;

public class ChangeSprite : MonoBehaviour {

	public Sprite day;
	public Sprite snDay;
	SpriteRenderer spriteRenderer; 
	private Score score;
	public bool changed;

	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();
		spriteRenderer.sprite = day;
		score = GameObject.Find ("Score").GetComponent <Score> ();
		changed = false;
	}
	// Update is called once per frame
	void Update () {
		// changed stops Update from starting a second ChangeSeason while one is waiting. The
		// coroutine clears it after restoring the day sprite, so the next snowfall swaps again.
		if (score.snow == true && changed == false) 
		{
			StartCoroutine ("ChangeSeason");
			changed = true;
		}
	}
	IEnumerator ChangeSeason()
	{
		
		spriteRenderer.sprite = snDay;
		while (score.snow == true) 
		{
			yield return 0;
		}
		spriteRenderer.sprite = day;
		changed = false;
	}
}

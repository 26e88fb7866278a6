/*
 * Keeps the best normal and no-power-up scores on one object that survives scene loads, loading
 * both from PersistentData. After a death, UpdateScore saves a beaten record and sends the
 * matching record to the leaderboard when logged in.
 */
using UnityEngine;

public class HighScore1 : MonoBehaviour {
	private Score getScore;
	public static HighScore1 control;
	public float currentHS1;
	public float currentPRHS1;
	private long highScore;
	private float scoreLastRound;
	public bool pureRun;
	private ArcherController player;
	public float deathCount;
	public bool addCount = true;

	void Awake()
	{

		// The first instance becomes control and survives scene loads, and later copies destroy
		// their object.
		if (control == null)
		{
			DontDestroyOnLoad (gameObject);
			control = this;
		}
		else if (control != this)
		{
			Destroy (gameObject);
		}
		player = GameObject.Find ("Player").GetComponent <ArcherController> ();
		getScore = GameObject.Find ("Score").GetComponent <Score> ();
		currentHS1 = SA_Singleton<PersistentData>.instance.pjHighScore;
		currentPRHS1 = SA_Singleton<PersistentData>.instance.prHighScore;
	}

	public void UpdateScore()
	{
		player = GameObject.Find ("Player").GetComponent <ArcherController> ();
		if (player.dead && addCount) 
		{
			// deathCount rises once per death while addCount is set, then runs from 2 to 5: at 5
			// it resets to 1, and the increment makes it 2.
			if(deathCount == 5)
			{
				deathCount = 1;
			}
			deathCount++;
			addCount = false;
		}
		if (player.dead == true) 
		{
			getScore = GameObject.Find ("Score").GetComponent <Score> ();
			scoreLastRound = getScore.points;
			if (pureRun == true) {
				if (scoreLastRound > currentPRHS1) {
					currentPRHS1 = getScore.points;
					SA_Singleton<PersistentData>.instance.prHighScore = currentPRHS1;
					SA_Singleton<PersistentData>.instance.SaveGameData ();
				}
			} 
			else 
			{
				if(scoreLastRound > currentHS1)
				{
					currentHS1 = getScore.points;
					SA_Singleton<PersistentData>.instance.pjHighScore = currentHS1;
					SA_Singleton<PersistentData>.instance.SaveGameData();
				}
			}
			SubmitHighScore();
		}
	}

	void SubmitHighScore()
	{
		// Submits the stored best score, not necessarily this round's score.
		if (SA_Singleton<PersistentData>.instance.loginSuccesful == true) {
			if (pureRun == true) {
				highScore = (long)currentPRHS1;
				SA_Singleton<UM_GameServiceManager>.instance.SubmitScore ("Pure_Leaderboard", highScore);
				
			} else {
				highScore = (long)currentHS1;
				SA_Singleton<UM_GameServiceManager>.instance.SubmitScore ("Global_Leaderboard", highScore);
			}
		}
	}
}

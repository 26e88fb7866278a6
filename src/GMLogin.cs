using UnityEngine;

public class GMLogin : MonoBehaviour {

    private void Awake()
    {
        //ensure that the login script carries over throughout the entire game, so the user doesn't need to
        DontDestroyOnLoad(this.gameObject.transform);
    }

	/// <summary>
	/// The handlers mirror the connection state into PersistentData.loginSuccesful, which other
	/// scenes can read since this object persists.
	/// </summary>
	void Start () {
        SA_Singleton<UM_GameServiceManager>.instance.Connect();

        UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
        UM_GameServiceManager.OnPlayerDisconnected += OnPlayerDisconnected;
	}

    void OnPlayerConnected()
    {
        SA_Singleton<PersistentData>.instance.loginSuccesful = true;
    }

    void OnPlayerDisconnected()
    {
        SA_Singleton<PersistentData>.instance.loginSuccesful = false;
    }
}

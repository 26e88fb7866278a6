using UnityEngine;
using LormeVel.FLE;

public class SA_Singleton<T> : EventDispatcher where T : MonoBehaviour {

	static T _instance;

	// The live T, else a new object named after T holding one.
	public static T instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType(typeof(T)) as T;
				if (_instance == null) {
					_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return _instance;
		}
	}
}

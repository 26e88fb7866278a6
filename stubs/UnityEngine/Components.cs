// Stand-in for the engine's built-in components: kept as data, not drawn, heard or simulated beyond Host's plain physics.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1f;
		internal Vector2 force;

		public void AddForce(Vector2 added) { force = force + added; }
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;
	}

	public class BoxCollider2D : Collider2D { }

	public class Collider : Component {
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;
	}

	public class BoxCollider : Collider { }

	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		public static Camera main {
			get { return Host.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); }
		}

		public Ray ScreenPointToRay(Vector3 position) {
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (position.x / Screen.width * 2 - 1) * halfWidth, c.y + (position.y / Screen.height * 2 - 1) * orthographicSize, c.z), Vector3.forward);
		}
	}

	public class AudioSource : Behaviour {
		public float volume = 1f;
		public bool isPlaying;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour {
		public string state;
		Dictionary<string, object> values = new Dictionary<string, object>();

		public void Play(string stateName) { state = stateName; }
		public void SetBool(string name, bool value) { values[name] = value; }
		public void SetFloat(string name, float value) { values[name] = value; }
	}

	public class Sprite : Object { }

	public class Texture2D : Object {
		public int width, height;
		internal byte[] data;

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text = "";
	}

	public class Image : MonoBehaviour {
		public Sprite sprite;
	}
}

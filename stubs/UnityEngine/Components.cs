// Stand-in for the Unity 4 engine (UnityEngine): the built-in components, the camera and the raycast,
// as the scripts call them. A collider is a box of its object's position and scale.
using System;
using System.Linq;

namespace UnityEngine {

	public enum RigidbodyInterpolation { None, Interpolate }

	public class Rigidbody : Component {
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1;
		public RigidbodyInterpolation interpolation;
		public Vector3 velocity;

		/// <summary>
		/// Radius, upwardsModifier and distance are ignored here: every body gets explosionForce /
		/// mass along the line from the centre, where Unity fades the force with distance and
		/// leaves bodies beyond the radius alone.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) {
			velocity += (transform.position - explosionPosition).normalized * (explosionForce / mass);
		}
	}

	public class Collider : Behaviour {
		internal float Distance(Ray ray) {
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				float half = transform.localScale[i] / 2;
				float t1 = (transform.position[i] - half - ray.origin[i]) / ray.direction[i];
				float t2 = (transform.position[i] + half - ray.origin[i]) / ray.direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : float.MaxValue;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		float start, end;

		public bool isPlaying { get { return Time.time >= start && Time.time < end; } }

		public void Play() {
			PlayDelayed(0);
		}

		public void PlayDelayed(float delay) {
			start = Time.time + delay;
			end = start + clip.length;
		}

		public void Stop() {
			end = 0;
		}
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Behaviour {
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public int sortingOrder;
	}

	public class Sprite : Object {
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUITexture : Component {
		public Rect pixelInset;

		public Rect GetScreenRect() {
			Vector3 at = transform.position;
			return new Rect(at.x * Screen.width + pixelInset.x, at.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Transform transform;
	}

	// A perspective camera looking along +z.
	public class Camera : Behaviour {
		public float fieldOfView = 60;

		/// <summary>
		/// The camera's enabled flag is not checked here, while Unity's main is the first enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return GameObject.All<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); } }

		float Height() {
			return (float)Math.Tan(fieldOfView * Math.PI / 360);
		}

		float Width() {
			return Height() * Screen.width / Screen.height;
		}

		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 direction = new Vector3((position.x / Screen.width * 2 - 1) * Width(), (position.y / Screen.height * 2 - 1) * Height(), 1);
			return new Ray(transform.position, direction.normalized);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 d = position - transform.position;
			return new Vector3((d.x / d.z / Width() + 1) / 2 * Screen.width, (d.y / d.z / Height() + 1) / 2 * Screen.height, d.z);
		}
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			foreach (Collider collider in GameObject.All<Collider>()) {
				float d = collider.Distance(ray);
				if (collider.enabled && collider.gameObject.activeInHierarchy && d < distance) {
					distance = d;
					hitInfo.transform = collider.transform;
				}
			}
			return hitInfo.transform;
		}
	}
}

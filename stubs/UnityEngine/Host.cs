// Plain stand-in of the Unity engine's player loop, not the engine: stand-in-only calls by which
// the host runs frames and empties the scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Host {
		internal sealed class Pending {
			internal readonly Object target;
			internal readonly string method;
			internal readonly float due;
			internal Pending(Object target, string method, float due) { this.target = target; this.method = method; this.due = due; }
		}

		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Pending> destroys = new List<Pending>();

		/// <summary>
		/// Runs one frame of the given seconds: Awake for behaviours first active, Start before the
		/// first Update, then FixedUpdate, Update, the due Invokes, LateUpdate and the due Destroys.
		/// </summary>
		public static void RunFrame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			for (bool woke = true; woke;) {
				woke = false;
				foreach (MonoBehaviour b in Behaviours())
					if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) {
						b.awoken = woke = true;
						b.Call("Awake");
					}
			}
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.live) {
					b.started = true;
					b.Call("Start");
				}
			Each("FixedUpdate");
			Each("Update");
			foreach (Pending p in invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToList()) {
				invokes.Remove(p);
				if (p.target)
					((MonoBehaviour)p.target).Call(p.method);
			}
			Each("LateUpdate");
			foreach (Pending p in destroys.Where(p => p.due <= Time.time).ToList()) {
				destroys.Remove(p);
				p.target.DestroyNow();
			}
			Input.EndFrame();
		}

		/// <summary>Destroys every object, as loading another scene does, and drops what was pending.</summary>
		public static void ClearScene() {
			foreach (GameObject g in GameObject.scene.ToArray())
				g.DestroyNow();
			invokes.Clear();
			destroys.Clear();
			Time.timeScale = 1;
			Input.EndFrame();
		}

		static void Each(string message) {
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.live)
					b.Call(message);
		}

		static List<MonoBehaviour> Behaviours() {
			return GameObject.scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}
	}
}

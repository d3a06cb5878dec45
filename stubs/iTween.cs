// Stand-in for the iTween tween plug-in: a tween is a component on its target that moves a value from where
// it is to the target over "time" after "delay" (linear easing), then sends "oncomplete" and goes.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeInBack, easeOutQuad, easeInExpo }

	string kind;
	Hashtable args;
	float begin;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "color"); }
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, "color"); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value"); }

	static void Launch(GameObject target, Hashtable args, string kind) {
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.begin = Time.time;
	}

	float Number(string key, float otherwise) {
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update() {
		float elapsed = Time.time - begin - Number("delay", 0);
		if (elapsed < 0)
			return;
		if (!running) {
			running = true;
			from = Read();
			// Both colour tweens move only alpha, from the "alpha" argument; ColorTo's "color"
			// argument is not read, unlike iTween.
			to = kind == "color" ? new Vector3(Number("alpha", from.x), 0, 0) : kind == "value" ? new Vector3(Number("to", 0), 0, 0)
				: new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		float time = Number("time", 1);
		float t = time > 0 ? elapsed / time : 1;
		Write(new Vector3(Mathf.Lerp(from.x, to.x, t), Mathf.Lerp(from.y, to.y, t), Mathf.Lerp(from.z, to.z, t)));
		if (t < 1)
			return;
		Destroy(this);
		// The message always goes to the tweened object; "oncompletetarget" is not read, while
		// iTween sends the message there when it is given.
		if (args.Contains("oncomplete"))
			gameObject.SendMessage((string)args["oncomplete"]);
	}

	bool Local() {
		return args.Contains("islocal") && (bool)args["islocal"];
	}

	Vector3 Read() {
		switch (kind) {
		case "move": return Local() ? transform.localPosition : transform.position;
		case "rotate": return transform.eulerAngles;
		case "scale": return transform.localScale;
		case "color": return new Vector3(renderer.material.color.a, 0, 0);
		}
		return new Vector3(Number("from", 0), 0, 0);
	}

	void Write(Vector3 value) {
		switch (kind) {
		case "move":
			if (Local())
				transform.localPosition = value;
			else
				transform.position = value;
			break;
		case "rotate": transform.eulerAngles = value; break;
		case "scale": transform.localScale = value; break;
		case "color": renderer.material.color.a = value.x; break;
		default: ((GameObject)args["onupdatetarget"]).SendMessage((string)args["onupdate"], value.x); break;
		}
	}
}

// Stand-in for iTween, the tweening library: only the members the game's scripts call. Each tween
// runs as a component on its object in the engine stand-in's frames: it waits its delay, eases
// from the value it finds when it starts to the target over its time, and ends on the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeInOutExpo, easeOutQuint }

	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from;
	float fromAlpha;
	GUITexture texture;
	GUIText text;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Moves the world position along the axes given among x, y and z.</summary>
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	/// <summary>Scales along the axes given among x, y and z.</summary>
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	/// <summary>Fades the alpha of the object's GUITexture or GUIText.</summary>
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
	/// <summary>Shakes the scale by the x, y and z amounts and leaves it where it was.</summary>
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, "punch", args); }

	static void Launch(GameObject target, string kind, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0), time = Get("time", 1);
		if (elapsed < delay)
			return;
		if (!running) {
			running = true;
			from = kind == "move" ? transform.position : transform.localScale;
			texture = GetComponent<GUITexture>();
			text = GetComponent<GUIText>();
			fromAlpha = texture ? texture.color.a : text ? text.color.a : 0;
			Send("onstart");
		}
		float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		Apply(t);
		if (t >= 1) {
			Send("oncomplete");
			Destroy(this, 0);
		}
	}

	void Apply(float t) {
		float e = t >= 1 ? 1 : Ease(t);
		if (kind == "punch") {
			float wave = (float)(Math.Sin(t * 6 * Math.PI) * (1 - t));
			transform.localScale = t >= 1 ? from : from + new Vector3(Get("x", 0), Get("y", 0), Get("z", 0)) * wave;
		} else if (kind == "fade") {
			float alpha = t >= 1 ? Get("alpha", 0) : Mathf.Lerp(fromAlpha, Get("alpha", 0), e);
			if (texture)
				texture.color.a = alpha;
			if (text)
				text.color.a = alpha;
		} else {
			Vector3 to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
			Vector3 v = t >= 1 ? to : from + (to - from) * e;
			if (kind == "move")
				transform.position = v;
			else
				transform.localScale = v;
		}
	}

	float Ease(float t) {
		switch (Convert.ToString(args["easetype"])) {
		case "easeInOutExpo":
			return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
		case "easeOutQuint":
			return 1 - (float)Math.Pow(1 - t, 5);
		default:
			return t;
		}
	}

	float Get(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }

	void Send(string key) {
		if (args[key] != null)
			((GameObject)(args[key + "target"] ?? gameObject)).SendMessage((string)args[key]);
	}
}

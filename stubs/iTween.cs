// Working replacement of the iTween tween library (outside code), written from its callers here.
// Each running tween is one iTween component on its object, advanced by Time.deltaTime in Update,
// so tweens stand still while timeScale is 0.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInQuad, easeOutQuad, easeOutQuint, easeInBack, easeOutBack, easeOutExpo }

	public enum LoopType { none, loop, pingPong }

	public string method;
	public string tweenName;
	public float time = 1f;
	public float delay;
	public EaseType easeType = EaseType.easeOutExpo;
	public LoopType loopType = LoopType.none;

	Hashtable args;
	bool begun, backward;
	float elapsed;
	Vector3 from, to;
	Vector3[] points;
	static GameObject cameraFade;

	// Keys ignore case: the scripts write both easetype and easeType.
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "MoveTo", args);

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "RotateTo", args);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "ScaleTo", args);

	public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, "ScaleFrom", args);

	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, "ShakePosition", args);

	public static void ShakePosition(GameObject target, Vector3 amount, float time) => Launch(target, "ShakePosition", Hash("x", amount.x, "y", amount.y, "z", amount.z, "time", time));

	public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, "ShakeRotation", args);

	public static void StopByName(string name)
	{
		foreach (var tween in FindObjectsOfType<iTween>().Where(t => t.tweenName == name))
			tween.Stop();
	}

	/// <summary>
	/// Ignores texture and depth: the fade is one Image, fully transparent at first, made once and
	/// then reused. iTween's own fade draws the given texture at that depth.
	/// </summary>
	public static GameObject CameraFadeAdd(Texture2D texture, int depth)
	{
		if (cameraFade == null)
		{
			cameraFade = new GameObject("iTween Camera Fade");
			cameraFade.AddComponent<Image>().color = Color.clear;
		}
		return cameraFade;
	}

	public static void CameraFadeTo(float amount, float time)
	{
		if (cameraFade != null)
			Launch(cameraFade, "CameraFadeTo", Hash("alpha", amount, "time", time));
	}

	static void Launch(GameObject target, string method, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.method = method;
		tween.args = args;
		tween.time = args.Contains("time") ? Number("time", args, 0) : 1f;
		tween.delay = Number("delay", args, 0);
		tween.easeType = Parse(args["easetype"], EaseType.easeOutExpo);
		tween.loopType = Parse(args["looptype"], LoopType.none);
		tween.tweenName = args["name"] as string;
	}

	static float Number(string key, Hashtable args, float fallback) => args[key] == null ? fallback : Convert.ToSingle(args[key]);

	static T Parse<T>(object value, T fallback) where T : struct, Enum =>
		value is T e ? e : Enum.TryParse(value as string, true, out T parsed) ? parsed : fallback;

	// A new tween of the same method replaces the one running on the object, unless it asks for the
	// very same: then it is dropped and the running one goes on.
	void Start()
	{
		var running = gameObject.components.OfType<iTween>().Where(t => t != this && t.method == method && t.enabled).ToArray();
		if (running.Any(t => Same(t.args, args)))
		{
			Stop();
			return;
		}
		foreach (var other in running)
			other.Stop();
	}

	static bool Same(Hashtable a, Hashtable b) => a.Count == b.Count && a.Keys.Cast<object>().All(key => b.ContainsKey(key) && Equals(a[key], b[key]));

	void Stop()
	{
		enabled = false;
		Destroy(this);
	}

	void Update()
	{
		if (!begun)
		{
			delay -= Time.deltaTime;
			if (delay > 0)
				return;
			Begin();
		}
		elapsed += Time.deltaTime;
		float p = time > 0 ? Math.Min(elapsed / time, 1f) : 1f;
		float e = Ease(p);
		Apply(backward ? 1 - e : e, p);
		if (p < 1)
			return;
		if (loopType == LoopType.none)
			Stop();
		elapsed = 0;
		backward = loopType == LoopType.pingPong && !backward;
	}

	void Begin()
	{
		begun = true;
		switch (method)
		{
			case "MoveTo":
				from = IsLocal ? transform.localPosition : transform.position;
				if (args["path"] is Vector3[] path)
					points = new[] { from }.Concat(path).ToArray();
				to = args["position"] is Vector3 position ? position : new Vector3(Number("x", args, from.x), Number("y", args, from.y), Number("z", args, from.z));
				break;
			case "RotateTo":
				from = transform.eulerAngles;
				var target = (Vector3)args["rotation"];
				to = from + new Vector3(ShortWay(from.x, target.x), ShortWay(from.y, target.y), ShortWay(from.z, target.z));
				break;
			case "ScaleTo":
				from = transform.localScale;
				to = (Vector3)args["scale"];
				break;
			case "ScaleFrom":
				to = transform.localScale;
				from = (Vector3)args["scale"];
				break;
			case "ShakePosition":
			case "ShakeRotation":
				from = method == "ShakePosition" ? transform.position : transform.eulerAngles;
				to = new Vector3(Number("x", args, 0), Number("y", args, 0), Number("z", args, 0));
				break;
			case "CameraFadeTo":
				from.x = GetComponent<Image>().color.a;
				to.x = Number("alpha", args, 0);
				break;
		}
	}

	bool IsLocal => args["islocal"] is bool local && local;

	static float ShortWay(float from, float to) => ((to - from) % 360 + 540) % 360 - 180;

	// e is the eased share of the way, p the share of the time.
	void Apply(float e, float p)
	{
		switch (method)
		{
			case "MoveTo":
				var position = points != null ? OnPath(e) : Vector3.Lerp(from, to, e);
				if (IsLocal)
					transform.localPosition = position;
				else
					transform.position = position;
				break;
			case "RotateTo":
				transform.eulerAngles = Vector3.Lerp(from, to, e);
				break;
			case "ScaleTo":
			case "ScaleFrom":
				transform.localScale = Vector3.Lerp(from, to, e);
				break;
			case "ShakePosition":
				transform.position = from + Shake(1 - p);
				break;
			case "ShakeRotation":
				transform.eulerAngles = from + Shake(1 - p);
				break;
			case "CameraFadeTo":
				var image = GetComponent<Image>();
				var color = image.color;
				color.a = from.x + (to.x - from.x) * e;
				image.color = color;
				break;
		}
	}

	// Random offsets that shrink to nothing as left runs down to 0.
	Vector3 Shake(float left) =>
		new Vector3(to.x * left * UnityEngine.Random.Range(-1f, 1f), to.y * left * UnityEngine.Random.Range(-1f, 1f), to.z * left * UnityEngine.Random.Range(-1f, 1f));

	// Straight segments through the nodes at even speed; orienttopath faces the way it moves.
	Vector3 OnPath(float e)
	{
		// iTween's own path runs along a smooth curve through the nodes, but here the way is cut
		// into straight lines. For example, nodes (0,0,0), (3,0,0) and (3,4,0) give a total of 7,
		// so e of 0.5 leaves 3.5, which is 0.5 into the second segment: (3,0.5,0).
		float total = 0;
		for (int i = 1; i < points.Length; i++)
			total += (points[i] - points[i - 1]).magnitude;
		float left = total * e;
		for (int i = 1; i < points.Length; i++)
		{
			var segment = points[i] - points[i - 1];
			if (left <= segment.magnitude || i == points.Length - 1)
			{
				if (args["orienttopath"] is bool orient && orient && segment.magnitude > 0)
					transform.rotation = Quaternion.LookRotation(segment);
				return segment.magnitude > 0 ? points[i - 1] + segment * Math.Min(left / segment.magnitude, 1f) : points[i];
			}
			left -= segment.magnitude;
		}
		return points[0];
	}

	float Ease(float t)
	{
		const float s = 1.70158f;
		switch (easeType)
		{
			case EaseType.linear: return t;
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return 1 - (1 - t) * (1 - t);
			case EaseType.easeOutQuint: return 1 - (float)Math.Pow(1 - t, 5);
			case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
			case EaseType.easeOutBack: return (t - 1) * (t - 1) * ((s + 1) * (t - 1) + s) + 1;
			default: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
		}
	}
}

// Small working replacement for the NGUI classes that the game's scripts call (NGUI is not on a
// package registry): label text, sprite names and colours, button sprites, and the position tween.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
	public Color color = Color.white;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
}

/// <summary>Plays once over duration seconds, eased by method as it stands each frame, then disables itself.</summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseInOut }

	public Method method = Method.Linear;
	public float duration = 1f;
	protected float factor;

	protected abstract void OnUpdate (float value, bool finished);

	void Update ()
	{
		factor = Math.Min(1f, factor + Time.deltaTime / duration);
		OnUpdate(method == Method.EaseInOut ? factor * factor * (3f - 2f * factor) : factor, factor >= 1f);
		if (factor >= 1f) enabled = false;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate (float value, bool finished)
	{
		transform.localPosition = finished ? to : from + (to - from) * value;
	}

	/// <summary>Adds or reuses the tween on go and moves it from where it is now to pos.</summary>
	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tp = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tp.from = go.transform.localPosition;
		tp.to = pos;
		tp.duration = duration;
		tp.factor = 0f;
		tp.enabled = true;
		return tp;
	}
}

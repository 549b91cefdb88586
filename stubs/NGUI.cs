// Stand-in for NGUI (UILabel, UISlider, Localization, TweenRotation): only the members the game's
// scripts call. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public static class Localization
{
	public static string language;
}

/// <summary>While enabled, turns its transform from the Euler angles from to to over duration seconds.</summary>
public class TweenRotation : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	float elapsed;

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = elapsed / duration;
		transform.rotation = Quaternion.Euler (Mathf.Lerp (from.x, to.x, t), Mathf.Lerp (from.y, to.y, t), Mathf.Lerp (from.z, to.z, t));
	}
}

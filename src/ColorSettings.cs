using UnityEngine;

/// <summary>
/// Tints its object's renderer material, and can flash it: blend to a flash colour, hold, blend back, rest,
/// over the frame tick, once or looping.
/// </summary>
public class ColorSettings : MonoBehaviour
{
	Color baseColor;
	Color flashColor;
	float onInterval, offInterval, transitionOn, transitionOff;
	bool looping;
	bool flashing;
	float flashTime;

	Material TargetMaterial
	{
		get
		{
			Renderer r = GetComponent<Renderer>();
			return r != null ? r.material : null;
		}
	}

	/// <summary>Starts a flash; a running one is restarted only when resetIfActive is set.</summary>
	public void StartColorFlash(Color flashColor, float onInterval, float offInterval, float transitionOn, float transitionOff, bool resetIfActive, bool looping)
	{
		Material material = TargetMaterial;
		if (material == null || (flashing && !resetIfActive)) { return; }
		if (!flashing) { baseColor = material.color; }
		this.flashColor = flashColor;
		this.onInterval = onInterval;
		this.offInterval = offInterval;
		this.transitionOn = transitionOn;
		this.transitionOff = transitionOff;
		this.looping = looping;
		flashTime = 0f;
		flashing = true;
	}

	/// <summary>Ends the flash: at once, or by blending back from the current colour.</summary>
	public void StopColorFlash(bool immediate)
	{
		if (!flashing) { return; }
		looping = false;
		if (immediate)
		{
			flashing = false;
			Apply(0f);
			return;
		}
		float offStart = transitionOn + onInterval;
		if (flashTime < offStart) { flashTime = offStart + (1f - Blend()) * transitionOff; }
	}

	void Update()
	{
		if (!flashing) { return; }
		flashTime += Time.deltaTime;
		float cycle = transitionOn + onInterval + transitionOff + offInterval;
		if (flashTime >= cycle)
		{
			if (looping && cycle > 0f) { flashTime %= cycle; }
			else { flashing = false; }
		}
		Apply(flashing ? Blend() : 0f);
	}

	/// <summary>How far the colour is toward the flash colour at the current time of the cycle.</summary>
	float Blend()
	{
		float t = flashTime;
		if (t < transitionOn) { return t / transitionOn; }
		t -= transitionOn + onInterval;
		if (t < 0f) { return 1f; }
		return t < transitionOff ? 1f - t / transitionOff : 0f;
	}

	void Apply(float blend)
	{
		Material material = TargetMaterial;
		if (material != null) { material.color = Color.Lerp(baseColor, flashColor, blend); }
	}
}

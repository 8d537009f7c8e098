using System;
using UnityEngine;

/// <summary>
/// A goal the player works toward: requirements with target values, progress toward them, rewards collected once
/// they are met, and the localized texts that present it.
/// </summary>
public class Objective : MonoBehaviour
{
	public enum State { Inactive = 0, Active = 1, RequirementsMet = 2, RewardsCollected = 3 }

	/// <summary>Localization keys of the objective's texts, and its icon's sprite name.</summary>
	[Serializable]
	public class PresentationData
	{
		public string nameText;
		public string descriptionText;
		public string completionText;
		public string rewardDescriptionText;
		public string iconSpriteName;
	}

	/// <summary>A counted requirement, met when its current value reaches the target.</summary>
	[Serializable]
	public class Requirement
	{
		public float target;
		public float current;
	}

	public PresentationData presentationData = new PresentationData();
	public Requirement[] requirements = new Requirement[0];

	/// <summary>Raised when the requirements are reported met, and when the rewards are granted.</summary>
	public event Action<Objective> RequirementsMet;
	public event Action<Objective> RewardsCollected;

	public State CurrentState { get; set; }

	/// <summary>The share of the requirements reached, 0 to 1.</summary>
	public float Progress
	{
		get
		{
			if (requirements.Length == 0) { return CurrentState >= State.RequirementsMet ? 1f : 0f; }
			float sum = 0f;
			foreach (Requirement r in requirements) { sum += r.target > 0f ? Mathf.Clamp01(r.current / r.target) : 1f; }
			return sum / requirements.Length;
		}
	}

	/// <summary>
	/// Grants the rewards once, when the requirements are met or the state is disregarded; the state becomes
	/// RewardsCollected and the Requirements Met event is raised unless suppressed.
	/// </summary>
	public bool CollectRewards(bool disregardState, bool suppressRequirementsMetEvent)
	{
		if (CurrentState == State.RewardsCollected) { return false; }
		if (!disregardState && CurrentState != State.RequirementsMet) { return false; }
		CurrentState = State.RewardsCollected;
		if (!suppressRequirementsMetEvent && RequirementsMet != null) { RequirementsMet(this); }
		if (RewardsCollected != null) { RewardsCollected(this); }
		return true;
	}

	public string GetFormattedDescription() { return Format(presentationData.descriptionText, true); }

	public string GetFormattedCompletionDesc() { return Format(presentationData.completionText, false); }

	public string GetFormattedRewardDesc() { return Format(presentationData.rewardDescriptionText, true); }

	/// <summary>The localized text with its tokens filled by the requirement targets, then the amounts still missing.</summary>
	string Format(string key, bool withDeltas)
	{
		if (string.IsNullOrEmpty(key)) { return string.Empty; }
		int count = requirements.Length;
		object[] values = new object[withDeltas ? count * 2 : count];
		for (int i = 0; i < count; i++)
		{
			values[i] = requirements[i].target;
			if (withDeltas) { values[count + i] = Mathf.Max(0f, requirements[i].target - requirements[i].current); }
		}
		return string.Format(Localization.instance.Get(key), values);
	}
}

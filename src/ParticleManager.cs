using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools of particle-effect instances, one pool per prefab ParticleSystem, built on Start from the configured list
/// of prefabs and instance counts. Free instances wait inactive under the manager.
/// </summary>
public class ParticleManager : SingletonMonoBehavior<ParticleManager>
{
	/// <summary>A prefab to pool and how many instances its pool holds.</summary>
	[Serializable]
	public class PoolSetup
	{
		public ParticleSystem prefab;
		public int count = 1;
	}

	class Slot
	{
		public ParticleSystem instance;
		public bool inUse;
		public bool managed;
	}

	public List<PoolSetup> poolSetups = new List<PoolSetup>();

	readonly Dictionary<ParticleSystem, List<Slot>> pools = new Dictionary<ParticleSystem, List<Slot>>();

	void Start()
	{
		foreach (PoolSetup setup in poolSetups)
		{
			if (setup.prefab == null || pools.ContainsKey(setup.prefab))
			{
				continue;
			}
			List<Slot> pool = new List<Slot>();
			for (int i = 0; i < setup.count; i++)
			{
				GameObject go = Instantiate(setup.prefab.gameObject);
				go.SetActive(false);
				go.transform.SetParent(transform, false);
				pool.Add(new Slot { instance = go.GetComponent<ParticleSystem>() });
			}
			pools[setup.prefab] = pool;
		}
	}

	/// <summary>A free instance of the prefab's pool, active and playing; null if there is no pool or it is exhausted.
	/// A managed instance goes back to the pool by itself once it stops playing or goes inactive.</summary>
	public ParticleSystem GetParticleInstance(ParticleSystem prefab, bool manageAvailability)
	{
		List<Slot> pool;
		if (prefab == null || !pools.TryGetValue(prefab, out pool))
		{
			return null;
		}
		foreach (Slot slot in pool)
		{
			if (slot.inUse || slot.instance == null)
			{
				continue;
			}
			slot.inUse = true;
			slot.managed = manageAvailability;
			slot.instance.gameObject.SetActive(true);
			slot.instance.Play(true);
			return slot.instance;
		}
		return null;
	}

	/// <summary>Stops, clears and frees the instance if the prefab's pool owns it; other instances are ignored.</summary>
	public void FreeParticleInstance(ParticleSystem prefab, ParticleSystem instance)
	{
		List<Slot> pool;
		if (prefab == null || !pools.TryGetValue(prefab, out pool))
		{
			return;
		}
		foreach (Slot slot in pool)
		{
			if (slot.instance == instance && instance != null)
			{
				Release(slot);
				return;
			}
		}
	}

	/// <summary>Destroys every pooled instance and forgets all pools.</summary>
	public void DestroyPools()
	{
		foreach (List<Slot> pool in pools.Values)
		{
			foreach (Slot slot in pool)
			{
				if (slot.instance != null)
				{
					Destroy(slot.instance.gameObject);
				}
			}
		}
		pools.Clear();
	}

	void Release(Slot slot)
	{
		slot.instance.Stop(true);
		slot.instance.Clear(true);
		slot.instance.gameObject.SetActive(false);
		slot.inUse = false;
		slot.managed = false;
	}

	void LateUpdate()
	{
		foreach (List<Slot> pool in pools.Values)
		{
			foreach (Slot slot in pool)
			{
				if (slot.inUse && slot.managed && slot.instance != null && (!slot.instance.IsAlive(true) || !slot.instance.gameObject.activeInHierarchy))
				{
					Release(slot);
				}
			}
		}
	}
}

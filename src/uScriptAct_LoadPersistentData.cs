/// <summary>
/// Starts loading the PersistentData singleton's stored data and reports when the load is done. In
/// fires Out at once and calls Load only if nothing is loaded yet or forceLoad is set. DrivenUpdate
/// then polls the singleton on each update and sets Loaded once the singleton reports it is loaded.
/// OnDisable clears the flags so that a re-enabled node starts fresh.
/// </summary>
[NodeToolTip ("Loads all persistent data into memory.")]
[NodeCopyright ("Copyright 2013 by Example Games Inc")]
[NodePath ("Actions/Persistent Data")]
[FriendlyNameAttribute("Load Persistent Data", "Loads all persistent data into memory.")]
public class uScriptAct_LoadPersistentData : uScriptLogic
{
	// Fields.
	bool immediateOut = false;
	bool loading = false;
	bool loadingFinished = false;

	// Properties.
	public bool Out { get { return immediateOut; } }
	
	public bool Loaded {
		get { 
			return loadingFinished; 
		}
	}
	
	// Inputs.
	public void In([FriendlyNameAttribute("Force Load", "(optional) Force the loading of persistent data. If false then data will not be reload if it has already been loaed.")]
		[DefaultValue(false)]
		bool forceLoad)
	{
		// Clearing loadingFinished lets a later In call report Loaded again after the next
		// completed poll.
		loading = loadingFinished = false;
		
		if (SingletonMonoBehavior<PersistentData>.Instance != null)
		{
			if (!SingletonMonoBehavior<PersistentData>.Instance.Loaded || forceLoad)
			{
				SingletonMonoBehavior<PersistentData>.Instance.Load();
				loading = true;
			}
		}
		
		immediateOut = true;
	}

	// Updates.
	[Driven]
	public bool DrivenUpdate ()
	{
		// Out is true only until the first driven update after In.
		immediateOut = false;

		loading = (PersistentData.InstanceExists && !SingletonMonoBehavior<PersistentData>.Instance.Loaded);
		// This returns true once on the finishing poll so that Loaded can fire; later polls return
		// false until In runs again.
		if (!loading && !loadingFinished)
		{
			loadingFinished = true;
			return true;
		}

		return loading;
	}

	public void OnDisable()
	{
		// Fields.
		immediateOut = false;
		loading = loadingFinished = false;
	}
}

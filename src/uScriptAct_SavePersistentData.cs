/// <summary>
/// Writes the PersistentData singleton's in-memory data to storage when the singleton exists, and
/// passes forceSave through to Save. Unless the save is forced, nothing is written while the
/// singleton reports it has not loaded.
/// </summary>
[NodeToolTip ("Save all persistent data in memory to storage.")]
[NodeCopyright ("Copyright 2013 by Example Games Inc")]
[NodePath ("Actions/Persistent Data")]
[FriendlyNameAttribute("Save Persistent Data", "Save all persistent data in memory to storage.")]
public class uScriptAct_SavePersistentData : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[FriendlyNameAttribute("Force Save", "(optional) Force the saving of persistent data. If false then data will only be saved if it has been modified.")]
		[DefaultValue(false)]
		bool forceSave)
	{
		if(PersistentData.InstanceExists) 
		{
			if (SingletonMonoBehavior<PersistentData>.Instance.Loaded || forceSave)
			{
				SingletonMonoBehavior<PersistentData>.Instance.Save(forceSave);
			}
		}

		return;
	}


}

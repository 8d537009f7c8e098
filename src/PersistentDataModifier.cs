using UnityEngine;

/// <summary>
/// A component holding one configured change of the persistent data store (key, collection, type, operation and
/// value), made by ApplyModification.
/// </summary>
public class PersistentDataModifier : MonoBehaviour
{
	public enum ValueKind { Bool, Int, Float, String }
	public enum Operation { Set, Add, Toggle, Remove }

	public string key;
	public string collection = "Default";
	public PersistentData.DataType type;
	public ValueKind kind;
	public Operation operation;
	/// <summary>The value set or added; for Toggle, what a missing bool counts as.</summary>
	public bool boolValue;
	public int intValue;
	public float floatValue;
	public string stringValue;

	/// <summary>Makes the change; false when there is no store, no key, nothing to remove, or the operation does not suit the kind.</summary>
	public bool ApplyModification()
	{
		if (!PersistentData.InstanceExists || key == null || collection == null || type < 0 || type > PersistentData.DataType.All) return false;
		PersistentData data = PersistentData.Instance;
		switch (operation)
		{
			case Operation.Remove:
				if (kind == ValueKind.Bool) return data.RemoveBool(key, collection, type);
				if (kind == ValueKind.Int) return data.RemoveInt(key, collection, type);
				if (kind == ValueKind.Float) return data.RemoveFloat(key, collection, type);
				return data.RemoveString(key, collection, type);
			case Operation.Set:
				if (kind == ValueKind.Bool) data.SetBool(key, collection, type, boolValue);
				else if (kind == ValueKind.Int) data.SetInt(key, collection, type, intValue);
				else if (kind == ValueKind.Float) data.SetFloat(key, collection, type, floatValue);
				else data.SetString(key, collection, type, stringValue);
				return true;
			case Operation.Add:
				if (kind != ValueKind.Int && kind != ValueKind.Float) return false;
				break;
			default:
				if (kind != ValueKind.Bool) return false;
				break;
		}
		// Add and Toggle change each concrete type on its own; a missing entry starts from the value.
		foreach (PersistentData.DataType t in PersistentData.Concrete(type))
		{
			if (kind == ValueKind.Int)
			{
				PersistentData.DataBase<int> element = data.GetIntElementForCaching(key, collection, t);
				if (element == null) data.SetInt(key, collection, t, intValue);
				else element.SetValue(key, collection, t, element.DataValue + intValue);
			}
			else if (kind == ValueKind.Float)
			{
				PersistentData.DataBase<float> element = data.GetFloatElementForCaching(key, collection, t);
				if (element == null) data.SetFloat(key, collection, t, floatValue);
				else element.SetValue(key, collection, t, element.DataValue + floatValue);
			}
			else
			{
				PersistentData.DataBase<bool> element = data.GetBoolElementForCaching(key, collection, t);
				if (element == null) data.SetBool(key, collection, t, !boolValue);
				else element.SetValue(key, collection, t, !element.DataValue);
			}
		}
		return true;
	}
}

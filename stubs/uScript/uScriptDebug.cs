// Stand-in for uScript's debug log.
public static class uScriptDebug
{
    public enum Type { Message, Warning, Error }

    public static void Log(string message, Type type)
    {
        if (type == Type.Error) UnityEngine.Debug.LogError(message);
        else if (type == Type.Warning) UnityEngine.Debug.LogWarning(message);
        else UnityEngine.Debug.Log(message);
    }
}

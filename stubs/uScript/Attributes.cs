// Stand-in for uScript's node attributes: they only label nodes and sockets for the graph editor.
using System;

[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public class FriendlyNameAttribute : Attribute
{
    public string Name;
    public string Description;
    public FriendlyNameAttribute(string name) { Name = name; }
    public FriendlyNameAttribute(string name, string description) { Name = name; Description = description; }
}

[AttributeUsage(AttributeTargets.All)]
public class NodePathAttribute : Attribute
{
    public string Value;
    public NodePathAttribute(string value) { Value = value; }
}

[AttributeUsage(AttributeTargets.All)]
public class NodeToolTipAttribute : Attribute
{
    public string Value;
    public NodeToolTipAttribute(string value) { Value = value; }
}

[AttributeUsage(AttributeTargets.All)]
public class NodeCopyrightAttribute : Attribute
{
    public string Value;
    public NodeCopyrightAttribute(string value) { Value = value; }
}

[AttributeUsage(AttributeTargets.All)]
public class SocketStateAttribute : Attribute
{
    public bool Visible;
    public bool Locked;
    public SocketStateAttribute(bool visible, bool locked) { Visible = visible; Locked = locked; }
}

[AttributeUsage(AttributeTargets.All)]
public class DefaultValueAttribute : Attribute
{
    public object Value;
    public DefaultValueAttribute(object value) { Value = value; }
}

/// <summary>Marks a method the host calls once per tick for as long as it returns true.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class DrivenAttribute : Attribute
{
}

using UnityEngine;
using Xunit;

public class CoreTests : NodeTest
{
    [Fact]
    public void AddTwoFloatsSums()
    {
        uScriptAct_AddTwoFloats node = new uScriptAct_AddTwoFloats();
        node.In(1.5f, 2.25f, out float result);
        Assert.Equal(3.75f, result);
        Assert.True(node.Out);
    }
}

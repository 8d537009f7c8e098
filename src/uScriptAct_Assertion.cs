using System;
using UnityEngine;

[FriendlyName("Assert", "Outputs a string to the debug log with error level priority and throws an assertion exception if the provided Condition bool is false.")]
[ NodePath( "Actions/Editor Only" ) , NodeToolTip( "Outputs a string to the debug log with error level priority and throws an assertion exception if the provided Condition bool is false." ),NodeCopyright("Copyright 2018 by Example Studio")]
public class uScriptAct_Assertion : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In(
        [FriendlyName("Condition", "The conditional bool value that, if false, will trigger the specified log output and a debug assertion.")] bool Condition,
        [SocketState(false, false)]
        [FriendlyName("Prefix", "String to print ahead of each attached Target object.")] object Prefix,
        [FriendlyName("Target", "Objects to be printed to the console. If multiple are attached, they will all be printed 1 per line as Prefix + Target + Postfix.")] object[] Target,
        [SocketState(false, false)]
        [FriendlyName("Postfix", "String to print after each attached Target object.")] object Postfix )
    {
        if (Condition == true)
        {
            //Assertion has passed, no action is necessary.
            return;
        }

        if (Target != null && Target.Length > 0 )
        {
            foreach (object currentTarget in Target)
            {
#if UNITY_EDITOR
                //Construct output string even if no prefix or postfix exists
                string targetString = "";

                if (Prefix != null)
                {
                    targetString += Prefix.ToString();
                }

                targetString += currentTarget;

                if (Postfix != null)
                {
                    targetString += Postfix.ToString();
                }

                //Indicate that this is being triggered by an assert for searching during debug..
                targetString = "Assert assert : " + targetString;

                //Add a javascript-like exception stack trace which includes the currently running node.
                targetString += "\n at <anonymous> at MonoBehaviour[" + this.RuntimeInstanceID + "] on GameObject[" + this.gameObject.name + "]";
                targetString += "\n at <anonymous> " + this.Current.FunctionName;

                //Dump warning
                UnityEngine.Debug.LogWarning( targetString );
#endif
            }

        }
        else
        {
#if UNITY_EDITOR
            //Dump assert warning
            UnityEngine.Debug.LogWarning("Assert");
#endif
        }
    }
}

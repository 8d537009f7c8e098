/*
 * Ends the application through Application.Quit and passes the given int as the process exit code.
 * A script or launcher that started the standalone player can read that code to learn how it
 * finished.
 */
using UnityEngine;

[FriendlyName("Exit with Code", "Exits the application with an exit code on standalone player builds. On all other platforms (including the editor) it triggers Unity's quit method.")]
[NodePath("Actions/Application")]
[NodeCopyright("Copyright 2018 by Example Games")]
[NodeToolTip("Exits the application with an exit code on standalone player builds. On all other platforms (including the editor) it triggers Unity's quit method.")]
public class uScriptAct_EnvironmentExitWithCode : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Exit Code", "The exit code to be provided on exiting of the standalone build.")] int code) {

		// The application quits with the given code; in the editor the call is ignored.
		Application.Quit(code);
	}
}

/*
 * Turns a float into its 4 raw bytes in the machine's byte order and outputs them as a new array
 * boxed in an object. This is the form the decode node reads back.
 */
using System;
using UnityEngine;

[FriendlyName("Encode Float To Bytes", "Returns a byte array that contains the data in a specified float. NOTE - All streams are byte arrays provided or returned as an object since byte lists are not supported by uScript.")]
[NodePath("Actions/Variables/Float")]
[NodeCopyright("Copyright 2018 by Example Games")]
[NodeToolTip("Returns a byte array that contains the data in a specified float.NOTE - All streams are byte arrays provided or returned as an object since byte lists are not supported by uScript.")]
public class uScriptAct_FloatByteEncode : uScriptLogic {
	
	public bool Out {
		
		get { return true; }
	}
	
	public void In([FriendlyName("Target", "The Target float that will provide the source data for the byte array.")] float input,
				   [FriendlyName("Bytes", "The encoded byte array created from the Target float.")] out object output) {

		// Default stream.
		output = emptyStream;
		
		// Set the float value in an array to avoid mutation.
		data[0] = input;
		
		// Create the byte array that represents the float value. 
		byte[] bytes = new byte[4];				
		// BlockCopy counts offsets and length in bytes, not elements, so 4 copies exactly the
		// single float held in data.
		Buffer.BlockCopy(data, 0, bytes, 0, 4);
		
		output = bytes;
	}

	/// <summary>
	/// This is static, so every instance shares this one-slot buffer, which gives BlockCopy a
	/// primitive array to read the float from.
	/// </summary>
	private static float[] data = new float[1];
	private static readonly byte[] emptyStream = new byte[0];
}

/*
 * Reads a 4-byte float from a byte array passed in as an object, starting at a given index. It
 * outputs -1 when the input is null, is not a byte array, or has too few bytes from that index.
 */
using System;
using UnityEngine;

[FriendlyName("Decode Float From Bytes", "Returns an float generated from decoding a byte array. NOTE - All streams are byte arrays provided or returned as an object since byte lists are not supported by uScript.")]
[NodePath("Actions/Variables/Float")]
[NodeCopyright("Copyright 2018 by Example Games")]
[NodeToolTip("Returns an float generated from decoding a byte array. NOTE - All streams are byte arrays provided or returned as an object since byte lists are not supported by uScript.")]
public class uScriptAct_FloatByteDecode : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Target", "The Target byte array that contains the float data to be decoded.")] object input,
				   [FriendlyName("Index", "The start index within the Target byte array from which decoding will begin.")] [SocketState(false, false)] int index,
				   [FriendlyName("Float", "The Target byte array data decoded into an float.")] out float output) {
		
		// Default float.
		output = -1f;

		if (input == null) {

			return;
		}

		// Any object that is not a byte[] becomes null here and leaves the -1 default, which looks
		// the same as a decoded -1.
		byte[] bytes = input as byte[];

		if (bytes != null) {

			// Clamping keeps the index within 0..Length, so -3 reads from 0. With 8 bytes, index 4
			// decodes bytes 4 to 7, while index 6 leaves 2 bytes and gives -1. Bytes are read in
			// the machine's byte order.
			index = Mathf.Clamp(index, 0, bytes.Length);

			// Can the stream data be converted to float?
			if (bytes.Length - index >= 4) {

				// Convert.
				output = BitConverter.ToSingle(bytes, index);
			}
		}
	}
}

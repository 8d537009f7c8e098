/*
 * A graph node that turns a byte array, supplied as an object, into a Base 64 string, with Out
 * always true.
 */
using System;
using UnityEngine;


[FriendlyName("Encode", "Attempts to encode a byte stream into a Base 64 encoded string.")]
[ NodePath( "Actions/Base 64 String" ) , NodeToolTip( "Attempts to encode a byte stream into a Base 64 encoded string." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_Base64StringEncode : uScriptLogic
{
   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("Data" , "The byte Data that will be encoded.NOTE - Data is expected to be a byte array provided as an object since byte lists are not supported by uScript.")] object streamData,
      [FriendlyName("Encoded String" , "The resulting string containing the encoded byte data.")] out string encodedString )
   {
      // An empty string is the result for null input, an object that isn't a byte array, or zero
      // bytes.
      encodedString = string.Empty;

      if( streamData == null )
         return;

      // The as cast gives null for any other type, such as an int[] or a string, rather than
      // throwing.
      byte[] byteData = streamData as byte[];
      if( byteData == null )
         return;

      if( byteData.Length == 0 )
         return;

      // Bytes 1, 2, 3 encode to "AQID"; output is four characters for each started group of three
      // bytes.
      encodedString = Convert.ToBase64String( byteData );
   }
}

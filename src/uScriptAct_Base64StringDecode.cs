/*
 * A graph node that decodes a Base 64 string into a byte array, passed out as an object, with Out
 * always true.
 */
using System;
using UnityEngine;


[FriendlyName("Decode", "Attempts to decode a Base 64 encoded string into a byte stream.")]
[ NodePath( "Actions/Base 64 String" ) , NodeToolTip( "Attempts to decode a Base 64 encoded string into a byte stream." ),NodeCopyright("Copyright 2014 by Example Studio")]
public class uScriptAct_Base64StringDecode : uScriptLogic
{
   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("Encoded String" , "The string containing the encoded byte data.")] string encodedString,
      [FriendlyName("Data" , "The resulting byte Data from the decoded string. NOTE - Data is a byte array returned as an object since byte lists are not supported by uScript.")] out object streamData )
   {
      // Start with an empty array so null, empty or malformed input all yield zero bytes rather
      // than null.
      streamData = new byte[0];

      if( encodedString == null )
         return;

      if( encodedString.Length == 0 )
         return;

      try
      {
         // For example "AQID" decodes to bytes 1, 2, 3; malformed input such as "A" throws
         // FormatException, which is caught below.
         streamData = Convert.FromBase64String( encodedString );
      }
      catch (Exception)
      {
         //Invalid input leaves the Data empty.
      }
   }
}

// A plain stand-in for the game's ad and in-app purchase service, which is not rebuilt: it sells nothing.
using System;
using UnityEngine;

public class AdsInappManager : MonoBehaviour
{
	// Calls watched once the whole video has been shown
	public void showRewardedVideo (Action watched)
	{
		Console.WriteLine ("Rewarded video shown");
		watched ();
	}
}

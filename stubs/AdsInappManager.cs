// A plain stand-in for the game's ad and in-app purchase service, which is not rebuilt: it sells nothing.
using System;
using UnityEngine;

public class AdsInappManager : MonoBehaviour
{
	public void showRewardedVideo ()
	{
		Console.WriteLine ("Rewarded video shown");
	}
}

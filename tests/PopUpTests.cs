/*
 * Runs the example's loop under xUnit, feeding input lines through Console and comparing what it
 * prints. The constructor redirects output, loads a fresh scene and keeps its popup, while Dispose
 * destroys every live object so the static scene starts empty for the next test. Play swaps in new
 * input and returns everything written since the constructor.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, since the stand-in's scene is static
public class PopUpTests : IDisposable
{
	const string cashOffer = "Alert: Do you want to spend $600 to respawn? [";
	readonly StringWriter output = new StringWriter ();
	readonly PopUpManager popUp;

	public PopUpTests ()
	{
		Console.SetOut (output);
		Game.LoadScene ();
		popUp = GameObject.Find ("PopUpManager").GetComponent<PopUpManager> ();
		// Only OK is left visible, so each offer must show its own buttons
		popUp.DisplayPopUp ();
	}

	// So that the next test's popup is not taken for a duplicate
	public void Dispose () => GameObject.live.ToList ().ForEach (UnityEngine.Object.DestroyImmediate);

	// The example's run, on these lines of input
	string Play (string input)
	{
		Console.SetIn (new StringReader (input));
		Game.Main ();
		return output.ToString ();
	}

	[Fact]
	public void OnlyTheFirstPopUpLivesOn ()
	{
		// With the constructor's load and Main's own, the scene loads four times, yet the first
		// popup and its persistent canvas must be the only ones left.
		Play ("LoadScene\nLoadScene\n");
		Assert.Same (popUp, GameObject.live.Single (o => o.name == "PopUpManager").GetComponent<PopUpManager> ());
		Assert.Same (popUp.popUpCanvas, GameObject.live.Single (o => o.name == "popUpCanvas" && o.persistent));
	}

	[Fact]
	public void NoticeShowsOkAlone ()
	{
		popUp.DisplaySpawnPopup ();
		Assert.Equal (cashOffer + "okButton]; cash 1000\nNo popup; cash 1000\n", Play ("DisplayPopUp\nOKPressed\n"));
	}

	[Fact]
	public void QuitAlertQuits () => Assert.Equal (
		"Alert: Are you sure you want to quit this game? [appQuitYesButton appQuitNoButton]; cash 1000\nThe game quits\n",
		Play ("displayApplicationQuitPopup\nquitGame\nOKPressed\n"));

	/// <summary>
	/// Paying takes 600 from 1000, so the label ends at 400.
	/// </summary>
	[Fact]
	public void CashRespawnTakes600 () => Assert.Equal (
		cashOffer + "spawnYesButton spawnNoButton]; cash 1000\nPlayer respawned\nNo popup; cash 400\n",
		Play ("DisplaySpawnPopup\nSpawnYesButtonPressed\n"));

	[Fact]
	public void NoLosesAfterAFrame ()
	{
		popUp.WatchVideoNoPressed ();
		Assert.False (popUp.popUpCanvas.activeSelf);
		// The canvas hides at once, but the notice appears only after a frame, as LoseGame waits
		// one before showing it.
		MonoBehaviour.RunFrame ();
		Assert.Equal ("Game Over: You lost the game. [okButton]; cash 1000", Game.Show ());
	}

	[Fact]
	public void VideoRespawnShowsTheVideo () => Assert.Equal (
		"Watch Video!: Do you want to watch a video to respawn? [watchVideoYesButton watchVideoNoButton]; cash 1000\nRewarded video shown\nPlayer respawned\nNo popup; cash 1000\n",
		Play ("DisplayVideoSpawnPopup\nwatchVideoYesPressed\n"));
}

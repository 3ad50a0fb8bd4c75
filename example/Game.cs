// The start: plays the engine's part, builds the scene and clicks the buttons named on its input.
using System;
using System.Linq;
using Opsive.ThirdPersonController;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	// Drops what is not marked to survive, then builds the scene as its editor would
	public static void LoadScene ()
	{
		GameObject.live.Where (o => !o.persistent).ToList ().ForEach (UnityEngine.Object.DestroyImmediate);
		GameObject scriptManager = new GameObject ("ScriptManager");
		MainGameUIManager ui = scriptManager.AddComponent<MainGameUIManager> ();
		ui.playerCash = 1000;
		ui.cashText = new GameObject ("cashText").AddComponent<Text> ();
		ui.cashText.text = "1000";
		ui.player = new GameObject ("Player");
		ui.player.AddComponent<CharacterRespawner> ();
		scriptManager.AddComponent<MainGameLogic> ();
		new GameObject ("AdsInappManager").AddComponent<AdsInappManager> ();
		PopUpManager popUp = new GameObject ("PopUpManager").AddComponent<PopUpManager> ();
		// Each field gets an object named after it
		foreach (var field in typeof (PopUpManager).GetFields ())
		{
			GameObject named = new GameObject (field.Name);
			field.SetValue (popUp, field.FieldType == typeof (GameObject) ? named : named.AddComponent (field.FieldType));
		}
		popUp.popUpCanvas.SetActive (false);
		MonoBehaviour.RunFrame ();
	}

	// The live popup, as a button's click finds it
	static PopUpManager PopUp => GameObject.Find ("PopUpManager").GetComponent<PopUpManager> ();

	// The popup's heading, message and visible buttons, and the cash label
	public static string Show ()
	{
		PopUpManager popUp = PopUp;
		string cash = "; cash " + GameObject.Find ("ScriptManager").GetComponent<MainGameUIManager> ().cashText.text;
		var buttons = typeof (PopUpManager).GetFields ().Where (f => f.GetValue (popUp) is Image button && button.gameObject.activeSelf);
		return (popUp.popUpCanvas.activeSelf ? $"{popUp.popUpHeadingText.text}: {popUp.popUpMessageText.text} [{string.Join (" ", buttons.Select (f => f.Name))}]" : "No popup") + cash;
	}

	public static void Main ()
	{
		bool quit = false;
		Application.quitting += () => quit = true;
		LoadScene ();
		string line;
		while (!quit && (line = Console.ReadLine ()) != null)
		{
			if (line == "LoadScene")
				LoadScene ();
			else
				typeof (PopUpManager).GetMethod (line).Invoke (PopUp, null);
			MonoBehaviour.RunFrame ();
			Console.WriteLine (quit ? "The game quits" : Show ());
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

public class MainGameUIManager : MonoBehaviour {

	// The player's cash
	public int playerCash;
	// The cash label
	public Text cashText;
	// The player, with its CharacterRespawner
	public GameObject player;
}

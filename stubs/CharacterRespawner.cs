// A plain stand-in for the third-party character controller's respawner, which can't be had here.
using System;
using UnityEngine;

namespace Opsive.ThirdPersonController
{
	public class CharacterRespawner : MonoBehaviour
	{
		public void Spawn ()
		{
			Console.WriteLine ("Player respawned");
		}
	}
}

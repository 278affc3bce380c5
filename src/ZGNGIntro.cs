/*
 * Loads the scene named "Preloader" when the intro ends.
 */
using UnityEngine;

[System.Serializable]
public class ZGNGIntro : MonoBehaviour
{
	public virtual void EndIntro()
	{
		Application.LoadLevel("Preloader");
	}     
}

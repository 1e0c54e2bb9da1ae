using UnityEngine;

/// <summary>
/// Fades the screen through the GUITexture on this object. SplashBehaviour calls EndScene on every
/// physics step once its wait is over, so each call moves the screen a step closer to black.
/// </summary>
public class SceneFadeInOut : MonoBehaviour {

	public float fadeSpeed = 1.5f;		//Speed that the screen fades to black
	
	//Moves the fader's colour a step toward black
	public void EndScene ()
	{
		guiTexture.enabled = true;
		guiTexture.color = Color.Lerp(guiTexture.color, Color.black, fadeSpeed * Time.deltaTime);
	}
}

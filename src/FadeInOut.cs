using UnityEngine;

/// <summary>
/// Class: FadeInOut
/// Full-screen cover that fades out (FadeIn) and in (FadeOut) over time
/// </summary>
public class FadeInOut : MonoBehaviour
{
	public Texture2D fadeTexture;
	public float fadeSpeed = 1.0f;
	float alpha = 1.0f;
	int fadeDir = -1;
	
	public virtual void Update ()
	{
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		if( alpha < 0 )
			alpha = 0;
		if( alpha > 1 )
			alpha = 1;
	}
	
	public virtual void OnGUI ()
	{
		if( alpha > 0 )
		{
			GUI.color = new Color(0, 0, 0, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
			GUI.color = new Color(1, 1, 1, 1);
		}
	}
	
	/// <summary>
	/// The cover fades out and the screen shows.
	/// </summary>
	public virtual void FadeIn ()
	{
		fadeDir = -1;
	}
	
	/// <summary>
	/// The cover fades in and hides the screen.
	/// </summary>
	public virtual void FadeOut ()
	{
		fadeDir = 1;
	}
}

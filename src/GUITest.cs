/*
 * Draws a fixed alert window every frame with the given skin. It holds a message box, a button
 * that opens a store page in the browser, and a close button with no action. GetCaptainName builds
 * a face name from a fixed captain.
 */
using UnityEngine;

public class GUITest : MonoBehaviour
{	
	public GUISkin skin;
	Vector2 scrollPosition = Vector2.zero;


	string testmsg = "VOCÊ IRÁ PERDER DADOS SALVOS ANTERIORMENTE. INICIAR NOVA CAMPANHA?";
	int warningId = 2;
	
	public virtual void OnGUI ()
	{
		GUI.skin = skin;
		
		GUI.Window(0,new Rect(Screen.width * .015f,
		                      Screen.height * .25f,
		                      Screen.width * .97f,
		                      Screen.height * .4f),WarningWindow,"ALERT!");
	}
	
	
	public virtual string GetCaptainName()
	{
		string name = "landford";
		
		// The first letter is upper-cased and the rest appended after "Face": "landford" gives "L"
		// and "andford", so the result is "FaceLandford".
		string first = name[0].ToString().ToUpper();
		
		name = name.Remove(0,1);
		name = "Face" + first + name;
		
		return name;
	}
	
	
	public virtual void WarningWindow (int windowID)
	{
		GUI.Box(new Rect( Screen.width * .05f, Screen.height * .100f, Screen.width * .7f, Screen.height * .100f), "AVISO", "BoxPlate" );
		
		if( GUI.Button(new Rect( Screen.width * .25f, Screen.height * .25f, Screen.width * .2f, Screen.height * .075f), "VERSÃO COMPLETA"))
		{ 
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		}
		
		if( GUI.Button(new Rect( Screen.width * .525f, Screen.height * .25f, Screen.width * .2f, Screen.height * .075f),"FECHAR"))
		{
		}
	}
}

/*
 * Shows the pre-battle versus screen. Start caches SysData, the battle panel and the face and name
 * widgets under "VersusScreen". ConfigMe then fills in both faces and names, waits two seconds,
 * enables the battle panel and hides the whole screen. For stages of 6 and above, the enemy face
 * and name are fixed values rather than following captainEnemy.
 */
using UnityEngine;
using System.Collections;

public class GUIVersus : MonoBehaviour 
{
	public Texture2D[] faces;

	/// <summary>
	/// GetComponentsInChildren also returns the root's own Transform, so CloseMe deactivates the
	/// "VersusScreen" object as well as its children.
	/// </summary>
	Component[] myChildren;	
	GUITexture facePlayer,faceEnemy;
	GUIBattlePainel guiBattlePainel;
	GUIText namePlayer, nameEnemy;
	SysData sysData;
	
	public virtual void Start ()
	{
		try
		{
			sysData = GameObject.Find("_System").GetComponent(typeof(SysData)) as SysData;
			guiBattlePainel = GameObject.Find("_SceneData").GetComponent(typeof(GUIBattlePainel)) as GUIBattlePainel;
		}
		catch( System.Exception e )
		{ print(e); }
		
		
		myChildren = GameObject.Find("VersusScreen").GetComponentsInChildren(typeof(Transform));

		facePlayer = GameObject.Find("VersusScreen/FacePlayer").GetComponent(typeof(GUITexture)) as GUITexture;
		faceEnemy = GameObject.Find("VersusScreen/FaceEnemy").GetComponent(typeof(GUITexture)) as GUITexture;
		
		namePlayer = GameObject.Find("VersusScreen/NamePlayer").GetComponent(typeof(GUIText)) as GUIText;
		nameEnemy = GameObject.Find("VersusScreen/NameEnemy").GetComponent(typeof(GUIText)) as GUIText;
	
		StartCoroutine( ConfigMe() );
	}

	public virtual IEnumerator ConfigMe()
	{
		facePlayer.texture = GetFace(true);
		namePlayer.text = sysData.captainPlayer.ToString().ToUpper();
		
		faceEnemy.texture = GetFace(false);
		SetEnemyName();
		
		// The panel stays disabled for these two seconds, so the versus screen is shown alone.
		yield return new WaitForSeconds(2);

		guiBattlePainel.SetIsEnabled(true);
		
		CloseMe();
	}
	
	
	public virtual void CloseMe()
	{
		
		foreach (Transform child in myChildren)
		{
			child.gameObject.SetActive(false);
		}
		
	}


	public virtual Texture2D GetFace(bool isPlayer)
	{
		int index = 0;
		EnumCaptain captain = default(EnumCaptain);
		
		if( isPlayer )
			captain = sysData.captainPlayer;
		else
		{
			captain = sysData.captainEnemy;
			
			// Stages of 6 and above use face 9, and stage 8 uses face 10, so faces needs at least
			// eleven entries.
			if( sysData.GetStage() >=6 )
			{
				index = 9;
				if(sysData.GetStage() == 8 )
					index = 10;
				
				return faces[index];
			}
		}
				
		
		// A captain not listed keeps index 0 and shows the first face.
		switch( captain )
		{
		case EnumCaptain.landford:	index = 0;
			break;
		case EnumCaptain.kalya:	index = 1;
			break;
		case EnumCaptain.claus:	index = 2;
			break;
		case EnumCaptain.lethal:	index = 3;
			break;
		case EnumCaptain.bork:		index = 4;
			break;
		case EnumCaptain.zark:		index = 5;
			break;
		case EnumCaptain.omega:		index = 6;
			break;
		case EnumCaptain.alpha:		index = 7;
			break;
		case EnumCaptain.dlinia:	index = 8;
			break;
		}
		
		return faces[index];
	}

	
	public virtual void SetEnemyName()
	{
		string name = null;
		
		// Uses the same stage thresholds as GetFace, so the enemy name always matches the fixed
		// face shown.
		if( sysData.GetStage() >= 6 )
		{
			name = "GUARDIAN";
			if( sysData.GetStage() == 8 )
				name = "ANCIENT";
		}
		else
			name = sysData.captainEnemy.ToString().ToUpper();
		
		
		nameEnemy.text = name;
	}
}

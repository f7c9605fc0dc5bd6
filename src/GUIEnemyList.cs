using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUIEnemyList : MonoBehaviour
{
	public GUISkin skin;
	private string captainPlayer;
	private float deltaX;
	private string[] enemies;
	private FadeInOut fade;
	private bool once;
	private bool pulse;
	private bool ready;
	private bool showMe;
	private float stage;
	private SysData sysData;
	private TextData textData;
	private string title;
	public GUIEnemyList()
	{
	}
	public void OnGUI()
	{
		GUI.skin = skin;
		float num = Screen.width * 0.5f - Screen.height * 0.15f;
		if (this.showMe)
		{
			this.deltaX = Screen.height * 0.35f * this.stage - Screen.height * 0.35f;
			GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.025f, Screen.width * 0.4f, Screen.height * 0.075f), this.title, "BoxPlate");
			GUI.Box(new Rect(num, Screen.height * 0.15f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty, "Face" + this.captainPlayer);
			for (int i = 0; i < 9; i++)
			{
				float num2 = (float)i * Screen.height * 0.35f - this.deltaX;
				if ((float)i == this.stage - 1f && this.pulse)
				{
					GUI.Box(new Rect(num + num2, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty, this.enemies[i]);
				}
				if ((float)i < this.stage - 1f)
				{
					GUI.Box(new Rect(num + num2, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty, this.enemies[i]);
				}
				if ((float)i < this.stage - 1f)
				{
					GUI.Box(new Rect(num + num2, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty);
				}
				if ((float)i > this.stage - 1f)
				{
					GUI.Box(new Rect(num + num2, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty, "FaceUnknow");
				}
			}
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.85f, Screen.width * 0.2f, Screen.height * 0.1f), this.textData.GetText("StartBattle")) && !this.once)
			{
				this.StartBattle();
			}
		}
	}
	public void StartBattle()
	{
		this.once = true;
		this.StartCoroutine(this.sysData.LoadLevel("Battlefield"));
	}
	public IEnumerator DisplayOn(int num)
	{
		float numf = 0f;
		this.enemies = new string[9];
		num++;
		numf = (float)num;
		this.sysData = (SysData)GameObject.Find("_System").GetComponent(typeof(SysData));
		this.textData = (TextData)this.sysData.GetComponent(typeof(TextData));
		this.fade = (FadeInOut)this.sysData.GetComponent(typeof(FadeInOut));
		this.title = this.textData.GetText("stage") + num;
		this.captainPlayer = this.sysData.GetCaptainEnemyList(8).ToString().ToUpperInvariant();
		int num2 = 0;
		EnumCaptain[] captainEnemyList = this.sysData.GetCaptainEnemyList();
		for (int j = 0; j < captainEnemyList.Length; j++)
		{
			EnumCaptain enumCaptain = captainEnemyList[j];
			this.enemies[num2] = "Face" + enumCaptain.ToString().ToUpperInvariant();
			if (num2 >= 6)
			{
				this.enemies[num2] = "FaceGuardian";
				if (num2 == 8)
				{
					this.enemies[num2] = "FaceBoss";
				}
			}
			num2++;
		}
		this.showMe = true;
		this.pulse = true;
		this.ready = false;
		this.fade.FadeIn();
		this.stage = numf - 1f;
		while (this.stage < numf)
		{
			yield return new WaitForSeconds(0.01f);
			this.stage += 0.01f;
			if (this.stage >= numf)
			{
				this.stage = numf;
				this.ready = true;
			}
		}
		int counterPulse = 0;
		while (this.ready && counterPulse < 10)
		{
			counterPulse++;
			if (this.pulse)
			{
				this.pulse = false;
				yield return new WaitForSeconds(0.2f);
			}
			else
			{
				this.pulse = true;
				yield return new WaitForSeconds(0.2f);
			}
		}
		yield break;
	}
	public void Main()
	{
	}
}

/*
 * Shows the pre-battle stage screen: a title plate, the player's captain portrait and a row of
 * nine enemy portraits that slides left until the current opponent sits under the captain.
 * DisplayOn fills in the portrait styles and runs the slide and a blink as a coroutine. OnGUI
 * reads the shared stage, pulse and showMe fields every frame to draw. Nothing is drawn until
 * DisplayOn sets showMe, and the start button hands over to the Battlefield level through SysData.
 */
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
	public void OnGUI()
	{
		GUI.skin = skin;
		float left = Screen.width * 0.5f - Screen.height * 0.15f;
		if (this.showMe)
		{
			// The slide offset comes from the fractional stage. At stage 1 it is 0, so enemy 0
			// lines up under the captain at left; at stage 2 it is 0.35 of screen height, one
			// slot, so enemy 1 lines up there instead.
			this.deltaX = Screen.height * 0.35f * this.stage - Screen.height * 0.35f;
			GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.025f, Screen.width * 0.4f, Screen.height * 0.075f), this.title, "BoxPlate");
			GUI.Box(new Rect(left, Screen.height * 0.15f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty, "Face" + this.captainPlayer);
			for (int i = 0; i < 9; i++)
			{
				float offset = i * Screen.height * 0.35f - this.deltaX;
				// Equality holds only while stage is a whole number, as it is after the slide is
				// clamped to its target, so the current enemy blinks with pulse.
				if (i == this.stage - 1f && this.pulse)
				{
					GUI.Box(new Rect(left + offset, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty, this.enemies[i]);
				}
				if (i < this.stage - 1f)
				{
					GUI.Box(new Rect(left + offset, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty, this.enemies[i]);
				}
				// Enemies before the current one get an extra empty default box drawn over their
				// face.
				if (i < this.stage - 1f)
				{
					GUI.Box(new Rect(left + offset, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty);
				}
				// Enemies after the current one show the unknown face style.
				if (i > this.stage - 1f)
				{
					GUI.Box(new Rect(left + offset, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty, "FaceUnknow");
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
		// Set before the load starts, so repeated clicks during the load start no second one.
		this.once = true;
		this.StartCoroutine(this.sysData.LoadLevel("Battlefield"));
	}
	public IEnumerator DisplayOn(int stageNumber)
	{
		this.enemies = new string[9];
		// The incoming stage is zero-based; after this, stage 0 shows as title 1 with slide target
		// 1.
		stageNumber++;
		float target = stageNumber;
		this.sysData = (SysData)GameObject.Find("_System").GetComponent(typeof(SysData));
		this.textData = (TextData)this.sysData.GetComponent(typeof(TextData));
		this.fade = (FadeInOut)this.sysData.GetComponent(typeof(FadeInOut));
		this.title = this.textData.GetText("stage") + stageNumber;
		this.captainPlayer = this.sysData.GetCaptainEnemyList(8).ToString().ToUpperInvariant();
		EnumCaptain[] captainEnemyList = this.sysData.GetCaptainEnemyList();
		for (int i = 0; i < captainEnemyList.Length; i++)
		{
			this.enemies[i] = "Face" + captainEnemyList[i].ToString().ToUpperInvariant();
			// Slots 6 and 7 use the guardian style and slot 8 the boss style, whatever captain the
			// list holds there.
			if (i >= 6)
			{
				this.enemies[i] = "FaceGuardian";
				if (i == 8)
				{
					this.enemies[i] = "FaceBoss";
				}
			}
		}
		this.showMe = true;
		this.pulse = true;
		this.ready = false;
		this.fade.FadeIn();
		// Stage starts one below target and grows by 0.01 after each wait of at least 0.01 s, so
		// the slide takes about 100 steps; clamping to target sets ready.
		this.stage = target - 1f;
		while (this.stage < target)
		{
			yield return new WaitForSeconds(0.01f);
			this.stage += 0.01f;
			if (this.stage >= target)
			{
				this.stage = target;
				this.ready = true;
			}
		}
		int counterPulse = 0;
		// Ten toggles at 0.2 s each blink the current enemy for about 2 s and leave pulse true.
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
}

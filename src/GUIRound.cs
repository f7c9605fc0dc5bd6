/*
 * Plays the round intro and records round results for the battle screen. RoundStart is a coroutine
 * that steps the num1 to num3 transforms in 0.05 s ticks, shows the fight object for 2 s and then
 * the round counter for 2 s. It then hides both and puts the number transforms and fightBack back
 * at fixed start positions, so the next call starts from the same layout. Update moves whichever
 * of fight and roundCount is active each frame, and SetRoundWin fills one of three result slots
 * with the win or lose texture.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUIRound : MonoBehaviour
{
	public Transform fight;
	public Transform fightBack;
	public Transform roundCount;
	public Transform num1;
	public Transform num2;
	public Transform num3;
	public GUITexture winRound1;
	public GUITexture winRound2;
	public GUITexture winRound3;
	public Texture2D winTex;
	public Texture2D loseTex;
	private int round;
	public void Start()
	{
		// Update only moves these objects while they are active, so hiding them here keeps them
		// still until RoundStart shows them.
		this.fight.gameObject.SetActive(false);
		this.roundCount.gameObject.SetActive(false);
		this.round = 0;
	}
	public void Update()
	{
		// Translate moves along the object's local right axis at 20 units per second, and only
		// while its world x is above the threshold.
		if (this.fight.gameObject.activeSelf && this.fight.position.x > 0.3f)
		{
			this.fight.Translate(Vector3.right * Time.deltaTime * 20f);
		}
		if (this.roundCount.gameObject.activeSelf && this.roundCount.position.x > -1f)
		{
			this.roundCount.Translate(Vector3.right * Time.deltaTime * 20f);
		}
	}
	public IEnumerator RoundStart(int round)
	{
		// The field keeps the value as passed, then the parameter is raised by one, so passing 0
		// runs the round == 1 branches and passing 2 or more runs the last ones.
		this.round = round;
		round++;
		if (round == 1)
		{
			for (int i = 0; i < 8; i++)
			{
				this.num3.Translate(new Vector3(0f, 1f, 0f));
				yield return new WaitForSeconds(0.05f);
			}
			this.num1.Translate(new Vector3(0f, 0.825f, 0f));
		}
		else if (round == 2)
		{
			for (int i = 0; i < 7; i++)
			{
				this.num1.Translate(new Vector3(0f, 1f, 0f));
				yield return new WaitForSeconds(0.05f);
			}
			this.num2.Translate(new Vector3(0f, 0.825f, 0f));
		}
		else
		{
			for (int i = 0; i < 7; i++)
			{
				this.num2.Translate(new Vector3(0f, 1f, 0f));
				yield return new WaitForSeconds(0.05f);
			}
			this.num3.Translate(new Vector3(0f, 0.825f, 0f));
		}
		this.fight.gameObject.SetActive(true);
		yield return new WaitForSeconds(2f);
		this.roundCount.gameObject.SetActive(true);
		if (round == 1)
		{
			for (int i = 0; i < 8; i++)
			{
				this.num1.Translate(new Vector3(0f, 1f, 0f));
				yield return new WaitForSeconds(0.05f);
			}
			this.num3.Translate(new Vector3(0f, 0.825f, 0f));
		}
		else if (round == 2)
		{
			for (int i = 0; i < 7; i++)
			{
				this.num2.Translate(new Vector3(0f, 1f, 0f));
				yield return new WaitForSeconds(0.05f);
			}
			this.num1.Translate(new Vector3(0f, 0.825f, 0f));
		}
		else
		{
			for (int i = 0; i < 7; i++)
			{
				this.num3.Translate(new Vector3(0f, 1f, 0f));
				yield return new WaitForSeconds(0.05f);
			}
			this.num2.Translate(new Vector3(0f, 0.825f, 0f));
		}
		yield return new WaitForSeconds(2f);
		this.fight.gameObject.SetActive(false);
		this.roundCount.gameObject.SetActive(false);
		// Fixed start positions undo the Translate steps above, so repeated rounds do not drift.
		this.fightBack.position = new Vector3(-1f, 0.3f, 0f);
		this.num1.position = new Vector3(-1f, 0.825f, 0f);
		this.num2.position = new Vector3(-1f, 0.825f, 0f);
		this.num3.position = new Vector3(-1f, 0.825f, 0f);
		yield break;
	}
	public void SetRoundWin(int round, bool winner)
	{
		// Any round other than 1 or 2, including 0 or values above 3, fills the third slot.
		if (round == 1)
		{
			this.winRound1.enabled = true;
			if (winner)
			{
				this.winRound1.texture = this.winTex;
			}
			else
			{
				this.winRound1.texture = this.loseTex;
			}
		}
		else if (round == 2)
		{
			this.winRound2.enabled = true;
			if (winner)
			{
				this.winRound2.texture = this.winTex;
			}
			else
			{
				this.winRound2.texture = this.loseTex;
			}
		}
		else
		{
			this.winRound3.enabled = true;
			if (winner)
			{
				this.winRound3.texture = this.winTex;
			}
			else
			{
				this.winRound3.texture = this.loseTex;
			}
		}
	}
}

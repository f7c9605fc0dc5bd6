/*
 * A Unity battle unit that runs a per-frame state machine over inactive, attack and defeat states
 * while the game status is battle. In the attack state it counts down a cooldown and then acts:
 * center-line units heal or buff the weakest damaged ally, other lines damage an opponent chosen
 * by SearchTarget, and hacker units walk through hack points and feed a hacker meter in SceneData.
 * GotHit lowers resistence and switches the unit to defeat at zero; after a three-second defeat
 * countdown DeactiveUnit notifies SceneData and disables the unit's objects. Start must run before
 * ActiveUnit, because it looks up the shared scene objects and creates the health bar that the
 * other methods use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class UnitAI : MonoBehaviour {
	/// <summary>
	/// Seconds between actions; it is reloaded into attackCooldown by every Attack call and on
	/// defeat.
	/// </summary>
	public float attackDelay;
	public int baseAttack;
	public EnumBattleLine battleLine;
	public int costRed;
	public int costBlue;
	public int costGreen;
	public int deltaAttack;
	public int defense;
	/// <summary>
	/// Upper bound for resistence; SetResistence clamps every change into the range 0 to this
	/// value.
	/// </summary>
	public int maxResistence;
	/// <summary>
	/// Buff and debuff modifiers; the skills in Update move them one step at a time within -5 to 5,
	/// and they return to 0 on defeat or reset.
	/// </summary>
	public int modAttack;
	public int modDefense;
	public int resistence;
	public int regeneration;
	public EnumUnitSkill unitSkill;
	public GameObject uhbPrefab;
	
	
	public AnimationClip standAnimation;
	public AnimationClip stand2Animation;
	public AnimationClip attackAnimation;
	public AnimationClip defeatAnimation;
	public AnimationClip walkAnimation;
	public AudioClip[] sounds;
	
	private float	attackCooldown;
	private float	regenCooldown;
	private float coordZ;
	private float	defeatCooldown;
	/// <summary>
	/// Captured in Start before the health bar is instantiated, so the bar is not in this list; it
	/// does include the unit's own transform.
	/// </summary>
	private Component[] myChildren;
	private	UnitHealthBar unitHealthBar;
	private SysData sysData;
	private SceneData sceneData;
	private UnitAI target;
	private Component[] targets;
	private EnumUnitStatus unitStatus;	
	private int unitCode;
	
	private Component[] allRenderers;
	
	private PoolObjects poolTeleportIn;
	private PoolObjects poolRecover;
	private PoolObjects poolNanokit;
	
	private float speed;
	private string targetHacker;
	private Transform targetPosition;
	/// <summary>
	/// Set by SearchTarget when a revive unit picks a defeated ally, so that Attack calls
	/// RecoverUnit instead of dealing damage.
	/// </summary>
	private bool targetRecover;
	
	private Transform tpl;
	private Transform tpr;
	/// <summary>
	/// Progress through the hack points, from 0 to 3; only at 3 does a hacker's Attack feed the
	/// meter.
	/// </summary>
	private int hackerAction = 0;
	private Transform targetFX;
	private Transform shotFX;
	
	public virtual void Start () {
		myChildren = gameObject.GetComponentsInChildren(typeof(Transform));
		try{
			sysData = (SysData)GameObject.Find("_System").GetComponent(typeof(SysData));
		} catch(System.Exception e) {
			print(e);
		}
		if(battleLine == EnumBattleLine.hacker) {
			tpl = GameObject.Find("TerminalParticleLeft").transform;
			tpr = GameObject.Find("TerminalParticleRight").transform;
		}
		
		sceneData = (SceneData)GameObject.Find("_SceneData").GetComponent(typeof(SceneData));
		targetFX = transform.FindChild("targetFX");
		shotFX = transform.FindChild("shotFX");
		poolTeleportIn = (PoolObjects)GameObject.Find("_PoolFXTeleportIn").GetComponent(typeof(PoolObjects));
		poolRecover  = (PoolObjects)GameObject.Find("_PoolFXRecover").GetComponent(typeof(PoolObjects));
		poolNanokit = (PoolObjects)GameObject.Find("_PoolFXNanokit").GetComponent(typeof(PoolObjects));
		if (targetFX) targetFX.gameObject.SetActive(false);
		if (shotFX) shotFX.gameObject.SetActive(false);

		// The field is replaced by the new instance, so the prefab reference is lost after the
		// first Start.
		this.uhbPrefab = (GameObject)GameObject.Instantiate(this.uhbPrefab, this.transform.position, Quaternion.identity);
		this.uhbPrefab.transform.parent = gameObject.transform;
		unitHealthBar = (UnitHealthBar)this.uhbPrefab.GetComponent(typeof(UnitHealthBar));
		unitHealthBar.ConfigMe();

		attackCooldown = attackDelay;
		defeatCooldown = 3.0f;
		regenCooldown = 1.0f;
		unitStatus = EnumUnitStatus.inactive;

		unitHealthBar.SetVisuals(0.0f, modAttack, modDefense);
		if (tag == "Player") unitHealthBar.gameObject.transform.localPosition = new Vector3(4, 10, -3);
		else unitHealthBar.gameObject.transform.localPosition = new Vector3(-4, 10, -3);
		
		// Attack and walk use layer 2, so they take precedence over the layer-1 stand and defeat
		// clips while they play.
		animation[standAnimation.name].layer = 1;
		animation[stand2Animation.name].layer = 1;
		animation[defeatAnimation.name].layer = 1;
		animation[attackAnimation.name].layer = 2;
		if(walkAnimation) animation[walkAnimation.name].layer = 2;
	}
	
	public virtual void Update () {
		if (sysData.GetGameStatus() == EnumGameStatus.battle && unitStatus == EnumUnitStatus.attack) {
			animation.CrossFade(standAnimation.name);
			// The action fires on the first frame after the cooldown drops to zero or below, and
			// Attack reloads it.
			if (attackCooldown > 0) attackCooldown -= Time.deltaTime;
			else {
			if(battleLine == EnumBattleLine.center) {
				target = SearchTarget("Ally");
				if (target) {
					// The cap check means a modifier already at 5 stays at 5.
					if (unitSkill == EnumUnitSkill.buffATK && target.modAttack < 5) target.modAttack += 1;
					if (unitSkill == EnumUnitSkill.buffDEF && target.modDefense < 5) target.modDefense += 1;				
					if (unitSkill == EnumUnitSkill.remedy) target.RemedyUnit();
					// Passing false makes GotHit add the value as healing. For example, baseAttack
					// 3, modAttack 1 and deltaAttack 2 heal 4 or 5, because the integer
					// Random.Range excludes its upper bound.
					Attack(false);
					animation.CrossFade(attackAnimation.name);
				}
			} else {
				// Hacker units skip the search and call Attack directly, so their target field is
				// not refreshed here.
				if(battleLine != EnumBattleLine.hacker) target = SearchTarget("Opponent");
				else Attack(true);
				
				if (target) {
					Attack(true);
					animation.CrossFade(attackAnimation.name, 0.2f);
					// The attack debuff never lowers a hacker target, while the defense debuff
					// does.
					if (unitSkill == EnumUnitSkill.debuffATK && target.modAttack > -5 && target.battleLine != EnumBattleLine.hacker) target.modAttack -= 1;
					if (unitSkill == EnumUnitSkill.debuffDEF && target.modDefense > -5) target.modDefense -= 1;
				}
			}
			}
			
			if(battleLine == EnumBattleLine.hacker) {
				// After UnitReset, targetPosition is the unit's own transform, which marks that no
				// hack point has been chosen yet; the first frame picks HackerII.
				if (targetPosition == transform) {
					ChangeHackPoint();
					speed = 6f;
				} else transform.position = Vector3.MoveTowards(transform.position, targetPosition.position, speed*Time.deltaTime);
				// The exact equality holds because MoveTowards lands exactly on the point once it
				// is within one step. At hackerAction 3, ChangeHackPoint changes nothing.
				if (Vector3.Distance(transform.position, targetPosition.position) == 0) ChangeHackPoint();
				HackerStatus();
			}
			
			if(regeneration > 0) {
				// Regeneration ticks once per second. For example, resistence 95, max 100 and
				// regeneration 10 gives SetResistence(105), which clamps to 100.
				if (regenCooldown > 0) regenCooldown -= Time.deltaTime;
				else {
					regenCooldown = 1.0f;
					if (resistence < maxResistence) SetResistence(resistence + regeneration);
				}
			}
		
			unitHealthBar.SetVisuals(GetResistenceLevel(), modAttack, modDefense);
		}
			
		
		
		if (sysData.GetGameStatus() == EnumGameStatus.battle && unitStatus == EnumUnitStatus.defeat) {
			// Plays the defeat clip for three seconds, then resets the timer and deactivates the
			// unit.
			if(defeatCooldown > 0)
			{
				animation.CrossFade(defeatAnimation.name, 0.3f);
				defeatCooldown -= Time.deltaTime;
			}
			else
			{
				defeatCooldown = 3.0f;
				DeactiveUnit();
			}
			if(walkAnimation)animation.Stop(walkAnimation.name);
			animation.Stop(attackAnimation.name);
		}
		
		if (sysData.GetGameStatus() == EnumGameStatus.menuScreen && unitStatus == EnumUnitStatus.attack) animation.CrossFade(stand2Animation.name);
		
		// Hides the effect objects once their particles have finished, so HitFX can start them
		// again.
		if (shotFX && !shotFX.particleSystem.IsAlive()) shotFX.gameObject.SetActive(false);
		if (targetFX && !targetFX.particleSystem.IsAlive()) targetFX.gameObject.SetActive(false);
	}
	
	public virtual IEnumerator ActiveUnit () {
		foreach(Transform child in myChildren) child.gameObject.SetActive(true);
		// UnitReset sets the unit inactive and hidden, so the status and visibility must be set
		// after it.
		UnitReset();
		unitStatus = EnumUnitStatus.attack;
		SetVisible(true);
		// The one-frame wait means the teleport effect spawns at the position the unit has on the
		// next frame.
		yield return null;
		try {
			GameObject go = poolTeleportIn.MakeGameObject(new Vector3(transform.position.x, 1, transform.position.z), Quaternion.Euler(270, 0, 0));
			go.particleSystem.Play();
		}
		catch(System.Exception e) {
			print("UnitAI: " + e); 
		}
		PlaySound("teleport", 0.5f);
	}
	
	public virtual void Attack(bool b) {
		attackCooldown = attackDelay;
		// For example, baseAttack 4, modAttack -5 and deltaAttack 1 give -1, so the method returns
		// without acting, but the cooldown has already been reloaded.
		int attackValue = baseAttack + modAttack + Random.Range(0, deltaAttack);
		if (attackValue <= 0) return;

		if(battleLine == EnumBattleLine.hacker) {
			// The meter gains the value times 0.01, so 12 adds 0.12; this happens only after the
			// final hack point is reached.
			if(hackerAction == 3) 
				if(tag == "Enemy") {
					sceneData.SetHackerEnemy(attackValue*0.01f);
					tpr.particleSystem.enableEmission = true;
					tpr.particleSystem.Play();
				} else {
					sceneData.SetHackerPlayer(attackValue*0.01f);
					tpl.particleSystem.enableEmission = true;
				}
		} else {
			if(targetRecover) StartCoroutine(target.RecoverUnit());
			else {
				// The flag is passed as isHostile: true deals damage, false heals.
				target.GotHit(attackValue, b);
				HitFX(target.transform.position);
				PlaySound("shot", 0.5f);
			}		
		}
    }
	
	public virtual void ChangeHackPoint () {
		// Advances at most to 3. Steps 1 and 2 pick the HackerII and HackerIII points on the
		// unit's own side, chosen by its tag.
		if(hackerAction < 3) hackerAction += 1;
		if(hackerAction == 1) 
			if(tag == "Enemy") targetHacker =  "LineEnemy/HackerII";
			else targetHacker =  "LinePlayer/HackerII";
		if(hackerAction == 2) 
			if(tag == "Enemy") targetHacker =  "LineEnemy/HackerIII";
			else targetHacker =  "LinePlayer/HackerIII";
		if(hackerAction < 3) targetPosition = GameObject.Find(targetHacker).transform;
	}
	
	public virtual void HackerStatus () {
		if(hackerAction == 3 && unitStatus == EnumUnitStatus.attack) {
			if(standAnimation) animation.CrossFade(standAnimation.name);
			if(walkAnimation) animation.Stop(walkAnimation.name);
		}
		if(hackerAction < 3 && walkAnimation && unitStatus == EnumUnitStatus.attack) animation.CrossFade(walkAnimation.name);
	}
	
	public virtual void DeactiveUnit () {
		bool isPlayer = tag == "Player";
		
		hackerAction = 0;
		
		GameObject go = poolTeleportIn.MakeGameObject(new Vector3(transform.position.x, 1, transform.position.z), Quaternion.Euler(270, 0, 0));
		go.particleSystem.Play();
		sceneData.DeactiveUnit(unitCode, isPlayer);
		// The reset parks and hides the unit before its children are disabled.
		UnitReset();
		unitHealthBar.SetVisuals(0.0f, 0, 0);
		foreach(Transform child in myChildren) child.gameObject.SetActive(false);
	}
	
	public virtual void GotHit (int damage, bool isHostile) {
		if (isHostile) {
			// Each hit removes at least 10% of current resistence. With resistence 50 and defense
			// plus modDefense at 3, a hit of 12 leaves 41 (9 > 5); a hit of 7 gives 4, so it
			// leaves (int)45 = 45.
			int damageDone = damage - (defense + modDefense);
			if (damageDone > resistence*0.1f) {
				SetResistence(resistence - damageDone);
			} else {
				SetResistence((int)(resistence - (resistence*0.1f)));
			}
			
			// A hit on a hacker takes 0.01 off its side's meter and stops its terminal particle
			// emission.
			if(battleLine == EnumBattleLine.hacker) {
				if(tag == "Enemy") {
					sceneData.SetHackerEnemy(-0.01f);
					tpr.particleSystem.enableEmission = false;
					tpr.particleSystem.Stop();
				} else {
					sceneData.SetHackerPlayer(-0.01f);
					tpl.particleSystem.enableEmission = false;
				}
			}
			
		} else {
			SetResistence(resistence + damage);
		}
		// On defeat the modifiers and timers are reset, so a later recovery starts from fresh
		// cooldowns.
		if (resistence <= 0) {
			resistence = 0;
			modAttack = 0;
			modDefense = 0;
			attackCooldown = attackDelay;
			defeatCooldown = 3.0f;
			regenCooldown = 1.0f;
			unitStatus = EnumUnitStatus.defeat;
			unitHealthBar.SetVisuals(0.0f, 0, 0);
		}
	}
	
	public virtual void HitFX (Vector3 pos) {
		// The effect objects must be active before Play can run on them.
		if (targetFX) targetFX.gameObject.SetActive(true);
		if (shotFX) shotFX.gameObject.SetActive(true);

		if (targetFX) {
			// Moves the impact effect to the target's x and z at a fixed height of 6.
			targetFX.position = new Vector3(pos.x, 6, pos.z);
			targetFX.gameObject.particleSystem.Play();
		}
		if (shotFX) {
			shotFX.gameObject.particleSystem.Play();
		}
	}
	
	public virtual void RemedyUnit () {
		// Only negative modifiers are cleared; buffs stay.
		if(modAttack < 0) modAttack = 0;
		if(modDefense < 0) modDefense = 0;
	}
	
	public virtual IEnumerator NanokitUnit (float power) {
		// Heals by a fraction of the maximum. For example, resistence 40, max 100 and power 0.25
		// gives 65, clamped by SetResistence.
		int heal = Mathf.RoundToInt(resistence + (maxResistence * power));
		SetResistence(heal);
		PlaySound("heal", 0.5f);
		
		yield return null;
		try{
			GameObject go = poolNanokit.MakeGameObject(new Vector3(transform.position.x, 4, transform.position.z), Quaternion.identity);
			go.particleSystem.Play();
		} catch(System.Exception e) {
			print("UnitAI: " + e);
		}
	}
	
	public virtual void PlaySound(string name, float vol) {
		// With sound off, nothing plays, not even the clip change.
		if (!sysData.IsSoundOn()) return;
		
		// Names map to fixed indices 0 to 3 of sounds; an unknown name returns without touching
		// the AudioSource.
		switch (name) {
			case "shot":
				audio.clip = sounds[0];
				break;
			case "heal":
				audio.clip = sounds[1];
				break;
			case "fall":
				audio.clip = sounds[2];
				break;
			case "teleport":
				audio.clip = sounds[3];
				break;
			default:
				return;
		}
		
		audio.volume = vol;
		audio.Play();
	}
	
	public virtual IEnumerator RecoverUnit () {
		// Only defeated units revive, at half of maximum; max 30 gives 15.
		if(unitStatus == EnumUnitStatus.defeat) {
			SetResistence(Mathf.RoundToInt(maxResistence * 0.5f));
			unitStatus = EnumUnitStatus.attack;
			
			yield return null;
			try{
				GameObject go = poolRecover.MakeGameObject(new Vector3(transform.position.x, 4, transform.position.z), Quaternion.identity);
				go.particleSystem.Play();
			} catch(System.Exception e) {
				print("UnitAI: " + e);
			}
		}
	}
	
	public virtual UnitAI SearchTarget (string side) {
		int numTargets = 0;
		List<UnitAI> targetsArray = new List<UnitAI>();
		List<UnitAI> nearTargets = new List<UnitAI>();
		
		// Opponent searches the other side's unit pool by tag; any other value searches the unit's
		// own side.
		if(side == "Opponent") {
			if(tag == "Player") targets = GameObject.Find("PoolUnitEnemy").GetComponentsInChildren(typeof(UnitAI));
			else if(tag == "Enemy") targets = GameObject.Find("PoolUnitPlayer").GetComponentsInChildren(typeof(UnitAI));
		} else {
			if(tag == "Player") targets = GameObject.Find("PoolUnitPlayer").GetComponentsInChildren(typeof(UnitAI));
			else if(tag == "Enemy") targets = GameObject.Find("PoolUnitEnemy").GetComponentsInChildren(typeof(UnitAI));
		}
		
		// A revive unit takes the first defeated unit in pool order, ahead of any other choice.
		if(unitSkill == EnumUnitSkill.revive) {
			foreach(UnitAI target in targets) 
				if(target.GetUnitStatus() == EnumUnitStatus.defeat) {
			 	targetRecover = true;
			 	return target;
				}
		}
		
		foreach(UnitAI target in targets) if(target.GetUnitStatus() == EnumUnitStatus.attack) targetsArray.Add(target);
		
		if(targetsArray.Count > 0)
		 {	
			UnitAI targetToReturn = null;
			// Center units pick the damaged unit with the lowest resistence level and return null
			// when every unit is at full resistence.
			if(battleLine == EnumBattleLine.center) {
			 	numTargets = 0;
			 	targetRecover = false;
			 	foreach (UnitAI targetCrnt in targetsArray)
			 	{
			 		if(numTargets == 0 && targetCrnt.resistence < targetCrnt.maxResistence) {
			 			targetToReturn = targetCrnt;
			 			numTargets += 1;
			 		}
			 		// For example, two damaged allies at levels 0.8 and 0.5 end with the 0.5 one
			 		// chosen.
			 		if(numTargets > 0 && targetCrnt.GetResistenceLevel() < targetToReturn.GetResistenceLevel() && targetCrnt.resistence < targetCrnt.maxResistence) targetToReturn = targetCrnt;
			 	}
				return (numTargets > 0) ? targetToReturn : null;
			} else {
				if(battleLine == EnumBattleLine.front) {
					// Front-line units pick at random among active front-line units first, and
					// otherwise among all active units.
					foreach(UnitAI ua in targets) if(ua.GetUnitStatus() == EnumUnitStatus.attack && ua.battleLine == EnumBattleLine.front) nearTargets.Add(ua);
					if(nearTargets.Count > 0) return nearTargets[Random.Range(0, nearTargets.Count)];
				} 
				return targetsArray[Random.Range(0, targetsArray.Count)];
			}
		}
		return null;
    }
	
	public virtual void UnitReset () {
		unitStatus = EnumUnitStatus.inactive;
		hackerAction = 0;
		SetVisible(false);
		// Pointing targetPosition at the unit itself tells Update to pick the first hack point
		// again.
		targetPosition = transform;
		// Parks the unit far above the field, keeping the lane depth given through SetCoordZ.
		transform.position = new Vector3(0, 1000, coordZ);
		// Undoes a 90-degree tilt on the x axis so that a reused unit stands upright.
		if(transform.eulerAngles.x == 90) transform.Rotate(-90, 0, 0);
		resistence = maxResistence;
		modAttack = 0;
		modDefense = 0;
		targetRecover = false;
		if(standAnimation) animation.Play(stand2Animation.name);
		if(walkAnimation) animation.Stop(walkAnimation.name);
    }
	
	public virtual EnumUnitStatus GetUnitStatus () { return unitStatus; }
	public virtual int GetUnitCode () { return unitCode; }
	public virtual float GetResistenceLevel () {
		// Resistence as a fraction of maximum, from 0 to 1; the multiply by 1.0f avoids integer
		// division.
		return resistence*1.0f/maxResistence;
	}
	
	public virtual UnitAI GetTarget () { return target; } 
	public virtual float GetAttackCooldown () { return attackCooldown; } 
	
	public virtual void SetResistence (int i) {
		if (i < 0) i = 0;
		if (i > maxResistence) i = maxResistence;
		resistence = i;
    }
	public virtual void SetUnitCode (int num) { unitCode = num; }
	public virtual void SetCoordZ (float f) { coordZ = f; }
	
	public virtual void SetVisible (bool b) {
		// Renderers are gathered again on every call, so objects added since the last call are
		// covered too.
		allRenderers = GetComponentsInChildren(typeof(Renderer));
		foreach (Renderer renderer in allRenderers) renderer.enabled = b;
		// A hidden or inactive unit shows an empty bar, but keeps its modifier icons.
		if (unitHealthBar && (!b || unitStatus == EnumUnitStatus.inactive)) unitHealthBar.SetVisuals(0.0f, modAttack, modDefense);
	}
}

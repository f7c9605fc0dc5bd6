// Does Unity's part: builds each level's objects, components and field values as the Unity editor holds them.
// Art and sound are blank placeholders (a texture, a clip, a material with a name).
using UnityEngine;

/// <summary>
/// Register must run before PlayerLoop.Start, because loading looks a level up by exactly these
/// names, and a name that was never registered is not in the dictionary and fails there.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		PlayerLoop.RegisterLevel("StartLogo", StartLogo);
		PlayerLoop.RegisterLevel("HQOpening", HQOpening);
		PlayerLoop.RegisterLevel("MenuScreen", MenuScreen);
		PlayerLoop.RegisterLevel("Battlefield", Battlefield);
		PlayerLoop.RegisterLevel("GUITest", GUITest);
	}

	static void StartLogo()
	{
		GUIStartButton startButton = new GameObject("GUIStartButton").AddComponent<GUIStartButton>();
		startButton.skin = Skin("MenuSkin");
		// The field receives a prefab, which the player loop neither finds nor runs until it is
		// copied with Instantiate.
		startButton.system = SystemPrefab();
		// StartLogo, MenuScreen and HQOpening each get their own Sound object holding the click
		// clip, while Battlefield and GUITest get none.
		Sound();
	}

	// The _System prefab: kept across levels once made.
	static GameObject SystemPrefab()
	{
		GameObject system = PlayerLoop.Prefab("_System");
		// The menu music is both the source's starting clip and the first entry of
		// backgroundMusics, but each Clip call makes a separate clip object that only shares the
		// name.
		system.AddComponent<AudioSource>().clip = Clip("MusicMenu");
		SysData sysData = system.AddComponent<SysData>();
		sysData.isFullVersion = false;
		sysData.backgroundMusics = new AudioClip[] { Clip("MusicMenu"), Clip("MusicAO"), Clip("MusicIZ"), Clip("MusicML") };
		system.AddComponent<TextData>();
		// FadeInOut starts with alpha 1 and fading out, so this black texture covers the screen at
		// first and clears at fadeSpeed per second.
		system.AddComponent<FadeInOut>().fadeTexture = Art("Black");
		return system;
	}

	static void MenuScreen()
	{
		GameObject menu = new GameObject("Menu");
		GUISelectCaptain selectCaptain = menu.AddComponent<GUISelectCaptain>();
		selectCaptain.skin = Skin("SelectCaptainSkin");
		selectCaptain.skinFull = Skin("SelectCaptainFullSkin");
		menu.AddComponent<GUIEnemyList>().skin = Skin("EnemyListSkin");
		// The battle result screen reuses the enemy list skin.
		menu.AddComponent<GUIBattleResult>().skin = Skin("EnemyListSkin");
		Sound();
	}

	static void HQOpening()
	{
		new GameObject("HQ").AddComponent<GUIHQOpening>().skin = Skin("MenuSkin");
		Sound();
	}

	static void GUITest()
	{
		new GameObject("GUITest").AddComponent<GUITest>().skin = Skin("MenuSkin");
	}

	// Unity's script execution order: AIEnemy and GUIBattlePainel start before SceneData, GUIVersus after it.
	static void Battlefield()
	{
		RoundScreen();

		// The name must stay _SceneData, because AIEnemy.Start finds this object by it and then
		// takes GUIBattlePainel from the same object as SceneData, so both scripts have to live
		// here.
		GameObject sceneObject = new GameObject("_SceneData");
		sceneObject.AddComponent<AIEnemy>();
		GUIBattlePainel painel = sceneObject.AddComponent<GUIBattlePainel>();
		painel.skin = Skin("BattleSkin");
		painel.soundEMP = Clip("EMP");
		painel.soundClick = Clip("Click");
		SceneData sceneData = sceneObject.AddComponent<SceneData>();
		sceneObject.AddComponent<AudioSource>();
		sceneData.materialEnemy = new Material("GuardianMaterial");
		sceneData.mapAO = new GameObject("mapAO");
		sceneData.mapIZ = new GameObject("mapIZ");
		sceneData.mapML = new GameObject("mapML");
		// One health bar prefab is built here and shared by all 21 unit prefabs below.
		GameObject healthBar = HealthBar();
		// Each faction's array holds seven units in the same order: two front, two center, two
		// back, then the hacker. In all three factions the costs follow the line: front units pay
		// green, center units red, back units blue, and the hacker 5 of each. Only IZLancer and
		// IZBrutal have a nonzero regeneration.
		sceneData.prefabsUnitsAO = new GameObject[] {
			Unit("AOInfantary", EnumBattleLine.front, EnumUnitSkill.none, 5, 0, 0, 100, 4, 10, 1.5f, 0, healthBar),
			Unit("AOHeavyArmor", EnumBattleLine.front, EnumUnitSkill.none, 8, 0, 0, 160, 6, 9, 2, 0, healthBar),
			Unit("AOMedic", EnumBattleLine.center, EnumUnitSkill.heal, 0, 5, 0, 60, 2, 8, 2, 0, healthBar),
			Unit("AOEngineer", EnumBattleLine.center, EnumUnitSkill.remedy, 0, 8, 0, 70, 3, 10, 2, 0, healthBar),
			Unit("AOSniper", EnumBattleLine.back, EnumUnitSkill.none, 0, 0, 5, 50, 1, 18, 2.5f, 0, healthBar),
			Unit("AODroneMaster", EnumBattleLine.back, EnumUnitSkill.none, 0, 0, 8, 55, 1, 24, 3, 0, healthBar),
			Unit("AOHacker", EnumBattleLine.hacker, EnumUnitSkill.none, 5, 5, 5, 60, 2, 2, 1, 0, healthBar) };
		sceneData.prefabsUnitsIZ = new GameObject[] {
			Unit("IZLancer", EnumBattleLine.front, EnumUnitSkill.none, 5, 0, 0, 90, 4, 11, 1.5f, 2, healthBar),
			Unit("IZBrutal", EnumBattleLine.front, EnumUnitSkill.none, 8, 0, 0, 140, 5, 10, 2, 3, healthBar),
			Unit("IZChemistry", EnumBattleLine.center, EnumUnitSkill.buffATK, 0, 5, 0, 60, 2, 7, 2, 0, healthBar),
			Unit("IZVeteran", EnumBattleLine.center, EnumUnitSkill.buffDEF, 0, 8, 0, 70, 3, 9, 2, 0, healthBar),
			Unit("IZCannon", EnumBattleLine.back, EnumUnitSkill.none, 0, 0, 5, 50, 1, 19, 2.5f, 0, healthBar),
			Unit("IZArcher", EnumBattleLine.back, EnumUnitSkill.none, 0, 0, 8, 55, 1, 23, 3, 0, healthBar),
			Unit("IZHacker", EnumBattleLine.hacker, EnumUnitSkill.none, 5, 5, 5, 60, 2, 2, 1, 0, healthBar) };
		sceneData.prefabsUnitsML = new GameObject[] {
			Unit("MLAgile", EnumBattleLine.front, EnumUnitSkill.none, 5, 0, 0, 80, 7, 10, 1.5f, 0, healthBar),
			Unit("MLProvoke", EnumBattleLine.front, EnumUnitSkill.none, 8, 0, 0, 110, 9, 9, 2, 0, healthBar),
			Unit("MLTech", EnumBattleLine.center, EnumUnitSkill.heal, 0, 5, 0, 50, 5, 8, 2, 0, healthBar),
			Unit("MLFixer", EnumBattleLine.center, EnumUnitSkill.revive, 0, 8, 0, 60, 6, 9, 2.5f, 0, healthBar),
			Unit("MLDark", EnumBattleLine.back, EnumUnitSkill.debuffATK, 0, 0, 5, 40, 4, 16, 2.5f, 0, healthBar),
			Unit("MLStun", EnumBattleLine.back, EnumUnitSkill.debuffDEF, 0, 0, 8, 45, 4, 20, 3, 0, healthBar),
			Unit("MLHacker", EnumBattleLine.hacker, EnumUnitSkill.none, 5, 5, 5, 50, 5, 2, 1, 0, healthBar) };

		VersusScreen();
		// These are empty objects created only under these names.
		new GameObject("PoolUnitPlayer");
		new GameObject("PoolUnitEnemy");
		// Side -1 mirrors every x to the left, so LinePlayer's FrontalII sits at (-4, 1, 5) and
		// LineEnemy's at (4, 1, 5).
		Lines("LinePlayer", -1);
		Lines("LineEnemy", 1);
		// Two looping particle systems sit symmetrically at x -3 and 3.
		Particles("TerminalParticleLeft", new Vector3(-3, 2, 16));
		Particles("TerminalParticleRight", new Vector3(3, 2, 16));
		// Each pool name carries a leading underscore that Pool strips off to name its effect
		// prefab.
		Pool("_PoolFXEMP");
		Pool("_PoolFXTeleportIn");
		Pool("_PoolFXRecover");
		Pool("_PoolFXNanokit");
	}

	static void RoundScreen()
	{
		GameObject roundScreen = new GameObject("RoundScreen");
		GUIRound guiRound = roundScreen.AddComponent<GUIRound>();
		guiRound.fight = Child(roundScreen, "Fight", new Vector3(0, 0.5f, 0)).transform;
		// FightBack hangs under Fight, so its offset (-1, 0.3, 0) is taken from Fight and not from
		// RoundScreen.
		guiRound.fightBack = Child(guiRound.fight.gameObject, "FightBack", new Vector3(-1, 0.3f, 0)).transform;
		guiRound.roundCount = Child(roundScreen, "RoundCount", new Vector3(-1, 0.5f, 0)).transform;
		// The three number children share one position.
		guiRound.num1 = Child(roundScreen, "Num1", new Vector3(-1, 0.825f, 0)).transform;
		guiRound.num2 = Child(roundScreen, "Num2", new Vector3(-1, 0.825f, 0)).transform;
		guiRound.num3 = Child(roundScreen, "Num3", new Vector3(-1, 0.825f, 0)).transform;
		// The three round markers sit side by side at x 0.45, 0.5 and 0.55.
		guiRound.winRound1 = Child(roundScreen, "WinRound1", new Vector3(0.45f, 0.9f, 0)).AddComponent<GUITexture>();
		guiRound.winRound2 = Child(roundScreen, "WinRound2", new Vector3(0.5f, 0.9f, 0)).AddComponent<GUITexture>();
		guiRound.winRound3 = Child(roundScreen, "WinRound3", new Vector3(0.55f, 0.9f, 0)).AddComponent<GUITexture>();
		guiRound.winTex = Art("RoundWin");
		guiRound.loseTex = Art("RoundLose");
	}

	static void VersusScreen()
	{
		GameObject versusScreen = new GameObject("VersusScreen");
		// The GUIText children below appear in PlayerLoop.Screen's output whenever they are active
		// and enabled.
		Child(versusScreen, "FacePlayer", new Vector3(0.25f, 0.5f, 0)).AddComponent<GUITexture>();
		Child(versusScreen, "FaceEnemy", new Vector3(0.75f, 0.5f, 0)).AddComponent<GUITexture>();
		Child(versusScreen, "NamePlayer", new Vector3(0.25f, 0.2f, 0)).AddComponent<GUIText>();
		Child(versusScreen, "NameEnemy", new Vector3(0.75f, 0.2f, 0)).AddComponent<GUIText>();
		// The order of these names sets the order of guiVersus.faces: index i holds the texture
		// Versus plus faces[i], such as VersusKalya at index 1.
		string[] faces = { "Landford", "Kalya", "Claus", "Lethal", "Bork", "Zark", "Omega", "Alpha", "Dlinia", "Guardian", "Boss" };
		GUIVersus guiVersus = versusScreen.AddComponent<GUIVersus>();
		guiVersus.faces = new Texture2D[faces.Length];
		for (int i = 0; i < faces.Length; i++)
			guiVersus.faces[i] = Art("Versus" + faces[i]);
	}

	// The battle lines of one side: the player's on the left (side -1), the enemy's on the right.
	static void Lines(string name, int side)
	{
		GameObject lines = new GameObject(name);
		string[] ranks = { "I", "II", "III" };
		// There are three ranks per line: z goes 0, 5 and 10, and x grows with depth, 4 for front,
		// 8 for central and 12 for back, times the side.
		for (int i = 0; i < 3; i++)
		{
			Child(lines, "Frontal" + ranks[i], new Vector3(side * 4, 1, i * 5));
			Child(lines, "Central" + ranks[i], new Vector3(side * 8, 1, i * 5));
			Child(lines, "Back" + ranks[i], new Vector3(side * 12, 1, i * 5));
		}
		// The three hacker spots are off the rank grid: two at x 10 with z 12 and 18, and one at x
		// 4 with z 18.
		Child(lines, "HackerI", new Vector3(side * 10, 1, 12));
		Child(lines, "HackerII", new Vector3(side * 10, 1, 18));
		Child(lines, "HackerIII", new Vector3(side * 4, 1, 18));
	}

	static void Pool(string name)
	{
		// Substring(1) drops the first character, so _PoolFXEMP builds the prefab PoolFXEMP, and
		// an empty name throws here.
		GameObject effect = PlayerLoop.Prefab(name.Substring(1));
		// PoolObjects reuses an instance only once its particle system is no longer alive, so the
		// effect prefab needs one.
		effect.AddComponent<ParticleSystem>();
		new GameObject(name).AddComponent<PoolObjects>().prefab = effect;
	}

	static GameObject Unit(string name, EnumBattleLine battleLine, EnumUnitSkill skill, int costGreen, int costRed, int costBlue,
		int resistence, int defense, int baseAttack, float attackDelay, int regeneration, GameObject healthBar)
	{
		GameObject unit = PlayerLoop.Prefab(name);
		Animation animation = unit.AddComponent<Animation>();
		unit.AddComponent<AudioSource>();
		UnitAI unitAI = unit.AddComponent<UnitAI>();
		unitAI.battleLine = battleLine;
		unitAI.unitSkill = skill;
		unitAI.costGreen = costGreen;
		unitAI.costRed = costRed;
		unitAI.costBlue = costBlue;
		// Every unit starts at full strength, because current and maximum resistence take the same
		// value.
		unitAI.maxResistence = resistence;
		unitAI.resistence = resistence;
		unitAI.defense = defense;
		unitAI.baseAttack = baseAttack;
		// This uses integer division: a baseAttack of 10 gives 10 / 3 + 1 = 4, 24 gives 9, and the
		// hackers' 2 gives 1.
		unitAI.deltaAttack = baseAttack / 3 + 1;
		unitAI.attackDelay = attackDelay;
		unitAI.regeneration = regeneration;
		unitAI.uhbPrefab = healthBar;
		// Each clip is registered on the Animation under its name, so Play or CrossFade with that
		// name finds a state, while Play returns false for a name that was never added.
		unitAI.standAnimation = Clip(animation, "stand");
		unitAI.stand2Animation = Clip(animation, "stand2");
		unitAI.attackAnimation = Clip(animation, "attack");
		unitAI.defeatAnimation = Clip(animation, "defeat");
		// Only hacker-line units get a walk clip, and walkAnimation is left unset here for every
		// other unit.
		if (battleLine == EnumBattleLine.hacker)
			unitAI.walkAnimation = Clip(animation, "walk");
		// Every unit gets its own four sound clips, in this order.
		unitAI.sounds = new AudioClip[] { Clip("Shot"), Clip("Heal"), Clip("Fall"), Clip("Teleport") };
		// The model's material is named after the unit, and the two effect children sit 6 and 2
		// units above the root.
		Child(unit, "UnitModel", new Vector3(0, 0, 0)).AddComponent<Renderer>().material = new Material(name);
		Child(unit, "targetFX", new Vector3(0, 6, 0)).AddComponent<ParticleSystem>();
		Child(unit, "shotFX", new Vector3(0, 2, 0)).AddComponent<ParticleSystem>();
		return unit;
	}

	static GameObject HealthBar()
	{
		GameObject healthBar = PlayerLoop.Prefab("UnitHealthBar");
		UnitHealthBar unitHealthBar = healthBar.AddComponent<UnitHealthBar>();
		unitHealthBar.modAtkb = Art("AtkBuff");
		unitHealthBar.modAtkd = Art("AtkDebuff");
		unitHealthBar.modDefb = Art("DefBuff");
		unitHealthBar.modDefd = Art("DefDebuff");
		// The animation's clip field is set to its own registered clip, so the parameterless Play
		// can start it by that clip's name.
		Animation scale = Child(healthBar, "FXHealthBar", new Vector3(0, 0, 0)).AddComponent<Animation>();
		scale.clip = Clip(scale, "HealthBarScale");
		// Four renderer children are made, each with a material named after its part.
		foreach (string part in new[] { "ModelBar", "Black", "ATK Box", "DEF Box" })
			Child(healthBar, part, new Vector3(0, 0, 0)).AddComponent<Renderer>().material = new Material(part);
		return healthBar;
	}

	static void Particles(string name, Vector3 position)
	{
		GameObject particles = new GameObject(name);
		particles.transform.position = position;
		// Looping keeps IsAlive true for as long as the system plays, whatever its duration.
		particles.AddComponent<ParticleSystem>().loop = true;
	}

	static void Sound()
	{
		new GameObject("Sound").AddComponent<AudioSource>().clip = Clip("Click");
	}

	static GameObject Child(GameObject parent, string name, Vector3 localPosition)
	{
		GameObject child = new GameObject(name);
		// The parent is set before the local position, so the position is taken relative to the
		// parent.
		child.transform.parent = parent.transform;
		child.transform.localPosition = localPosition;
		return child;
	}

	static AnimationClip Clip(Animation animation, string name)
	{
		AnimationClip clip = new AnimationClip();
		clip.name = name;
		// AddClip creates the named state, and adding the same name twice replaces the earlier
		// state.
		animation.AddClip(clip, name);
		return clip;
	}

	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	static Texture2D Art(string name)
	{
		// The texture is 1 by 1 and carries only its name.
		Texture2D texture = new Texture2D(1, 1);
		texture.name = name;
		return texture;
	}

	static GUISkin Skin(string name)
	{
		GUISkin skin = new GUISkin();
		skin.name = name;
		return skin;
	}
}

// Scene_Battle: the battle. GameManager (UI_Controller) with its GameModeSelect, the player, the
// cameras and light, the mode objects, the stage maps of BGList with their spawn points and zone
// triggers, the lift, the hostage, the skill buttons, the options and the back button; and every
// prefab the battle code spawns through Pool Boss by name. Effects are blank placeholders that
// return to the pool (AutoDespawn), as the code that releases them expects.
using System;
using UnityChan;
using UnityEngine;

public static partial class Scenes
{
	// The regular enemies and the bosses that Enemy_AI_Controller knows, in the order its OnEnable
	// lists them. GameModeSelect's lists are filled from them by index (see EnemyKind, BossKind).
	static readonly (string name, int id)[] enemyKinds =
	{
		("Enemy_Attacker01", 1), ("Enemy_Firer01", 2), ("Enemy_Firer02", 22), ("Enemy_Firer03", 222),
		("Enemy_Arcshot01", 3), ("Enemy_Arcshot02", 33), ("Enemy_Arcshot03", 333), ("Enemy_Laser01", 4),
		("Enemy_Laser02", 44), ("Enemy_Laser03", 444), ("Enemy_Grenader01", 5), ("Enemy_Grenader02", 55),
		("Enemy_Electron01", 6), ("Enemy_Electron02", 66), ("Enemy_Electron03", 666), ("Enemy_Cutter01", 7),
		("Enemy_Stamper01", 8), ("Enemy_Blaster01", 9),
	};
	static readonly (string name, int id)[] bossKinds =
	{
		("Boss_Attacker01", 1001), ("Boss_Firer01", 2001), ("Boss_Arcshot01", 3001), ("Boss_Laser01", 4001),
		("Boss_Grenader01", 5001), ("Boss_Electron01", 6001), ("Boss_Cutter01", 7001), ("Boss_Stamper01", 8001),
	};

	/// <summary>enemyList[i]: the kinds in order from index 1, wrapping round (index 0, never used, is the last kind).</summary>
	public static string EnemyKind(int index) { return enemyKinds[(index + enemyKinds.Length - 1) % enemyKinds.Length].name + "_Prefab"; }

	/// <summary>bossList[i]: the boss kinds in order from index 1, wrapping round.</summary>
	public static string BossKind(int index) { return bossKinds[(index + bossKinds.Length - 1) % bossKinds.Length].name + "_Prefab"; }

	// The stage maps of BGList: how many maps each list holds, and how many zones a map of that
	// type has (Mode_StageBattle's stageZoneMax is the type + 1; the arena maps of type 1 have four
	// spawn points and no zone triggers).
	static readonly (string list, int maps, int zones, bool triggers)[] stageMaps =
	{
		("Stage1BBGList", 7, 4, false), ("Stage3BBGList", 9, 4, true), ("Stage4BBGList", 9, 5, true), ("Stage9BBGList", 2, 10, true),
	};

	static void Battle()
	{
		arrayLengths["GameModeSelect.enemyList"] = 22;
		arrayLengths["GameModeSelect.bossList"] = 17;
		arrayLengths["Player_Controller.boneSetting"] = 4;
		arrayLengths["PlayerCharacterSelect.battleGirlCostume"] = 11;
		arrayLengths["PlayerCharacterSelect.hammerGirlCostume"] = 11;
		arrayLengths["TutorialControllerVisible.TutorialList"] = 3;
		foreach (var map in stageMaps) arrayLengths["BGList." + map.list] = map.maps;

		// Cameras and light.
		GameObject mainCamera = Make("Main Camera", typeof(Camera), typeof(Camera_Follow), typeof(CameraShake), typeof(RightStickRotate),
			typeof(CC_ContrastVignette), typeof(CC_LookupFilter), typeof(CC_RGBSplit), typeof(CC_RadialBlur));
		mainCamera.tag = "MainCamera";
		mainCamera.GetComponent<RightStickRotate>().speed = 90f;
		GameObject skillCamera = Make("SkillCamera", typeof(Camera), typeof(Animation), typeof(CC_LookupFilter), typeof(CC_RGBSplit));
		GameObject miniMapCamera = Make("MiniMapCamera", typeof(Camera), typeof(MiniCamera_Follow));
		Make("Directional light", typeof(Light));
		Make("StagePointLight").tag = "StagePointLight";
		Make("PoolBoss");
		Make("MasterAudio");
		Make("Loading", typeof(Animator));
		// The dialogue: the stage's intro and end-of-stage lines, shaking the UI camera.
		Make("UICamera", typeof(Camera), typeof(ObjectShake)).GetComponent<ObjectShake>().useUI = true;
		Conversation conversation = MakeConversation().GetComponent<Conversation>();

		// The player: its costume models (PlayerCharacterSelect, as in the main menu's PlayerPool)
		// and the character, with a hit volume tagged Player2 that rushes and blasts touch.
		Make("PlayerPool", typeof(PlayerCharacterSelect));
		GameObject player = Make("Player", typeof(Animator), typeof(CapsuleCollider), typeof(ObjectShake), typeof(SpringManager),
			typeof(RandomWind), typeof(Player_Controller));
		player.tag = "Player";
		Capsule(player, false);
		GameObject hitVolume = Make("PlayerHitVolume", player);
		hitVolume.tag = "Player2";
		Capsule(hitVolume, true);
		player.GetComponent<Player_Controller>().SkillCamera = skillCamera;

		// GameManager: the battle UI, and GameModeSelect (found by its own name by the zone triggers).
		GameObject gameManager = Make("GameManager", typeof(UI_Controller));
		UI_Controller ui = gameManager.GetComponent<UI_Controller>();
		ui.mainCamera = mainCamera;
		ui.miniMapCamera = miniMapCamera;
		ui.joystick = Make("CNJoystickMovement", typeof(CNAbstractController));
		GameObject skillButtons = Make("SkillButtons", gameManager);
		ui.skillButtons = skillButtons;
		GameObject giantSpanner = Make("Skill_GiantSpanner", skillButtons, typeof(Skill_GiantSpanner));
		GameObject mine = Make("Skill_Mine", skillButtons, typeof(Skill_Mine));
		GameObject callRemoteBot = Make("Skill_CallRemoteBot", skillButtons, typeof(Skill_CallRemoteBot));
		GameObject remoteBotBomb = Make("Skill_RemoteBotBomb", skillButtons, typeof(Skill_RemoteBotBomb));
		foreach (Type skill in new[] { typeof(Skill_Heal), typeof(Skill_Magnet), typeof(Skill_OverDrive), typeof(Skill_Shield) })
			Make(skill.Name, skillButtons, skill);
		ui.Player1_Skill_GiantSpanner = giantSpanner;
		ui.Player1_Skill_Mine = mine;
		ui.Player2_Skill_CallRemoteBot = callRemoteBot;
		ui.Player2_Skill_RemoteBotBomb = remoteBotBomb;
		GameObject attackButton = Make("ButtonAttack", gameManager, typeof(ButtonSend));
		attackButton.GetComponent<ButtonSend>().MethodName = "ButtonAttack";
		GameObject evadeButton = Make("ButtonEvade", gameManager, typeof(ButtonSend));
		evadeButton.GetComponent<ButtonSend>().MethodName = "ButtonEvade";

		Make("Button_AutoBattle", gameManager, typeof(UIToggle)).GetComponent<UIToggle>().onChange.Add(ui.AutoBattle);

		GameObject modeSelect = Make("GameModeSelect", gameManager, typeof(GameModeSelect));
		GameModeSelect gm = modeSelect.GetComponent<GameModeSelect>();
		gm.mode_KillAllWave = Make("KillAllWave_Mode", typeof(Mode_KillAllWave));
		gm.mode_TimeAttack = Make("TimeAttack_Mode", typeof(Mode_TimeAttack));
		gm.mode_StageBattle = Make("StageBattle_Mode", typeof(Mode_StageBattle));
		gm.mode_StageLightSet = Make("StageLightSet", typeof(Mode_StageLightSet));
		gm.mode_StageLightSet.GetComponent<Mode_StageLightSet>().stageDark = true;
		gm.mode_StageLightSet.GetComponent<Mode_StageLightSet>().mainCamera = mainCamera.GetComponent<Camera>();
		gm.BGListInfo = Make("BGList", typeof(BGList));
		// The lists hold prefabs, which the code uses only by name: inactive stand-ins named after
		// the Pool Boss prefab of each index.
		gm.enemyList = new GameObject[22];
		for (int i = 0; i < gm.enemyList.Length; i++) gm.enemyList[i] = PrefabReference(EnemyKind(i));
		gm.bossList = new GameObject[17];
		for (int i = 0; i < gm.bossList.Length; i++) gm.bossList[i] = PrefabReference(BossKind(i));
		GameObject enemySpawn = Make("EnemySpawn", typeof(EnemySpawn));
		gm.mode_StageBattle.GetComponent<Mode_StageBattle>().door = Make("Door", typeof(Renderer), typeof(UVScroll));
		Make("Collider", typeof(Renderer), typeof(UVScroll2));

		// The lift between zones and a hostage, near the start; the sign shown after a rescue.
		GameObject lift = Make("Lift", typeof(Animator), typeof(StagebyStageJump));
		lift.tag = "Lift";
		lift.transform.position = new Vector3(6f, 0f, 0f);
		Sphere(lift, 2f, true);
		StagebyStageJump jump = lift.GetComponent<StagebyStageJump>();
		jump.anim = lift.GetComponent<Animator>();
		jump.movePoint = Make("LiftDestination").transform;
		jump.movePoint.position = new Vector3(6f, 0f, 40f);
		GameObject hostage = Make("Hostage", typeof(Animator), typeof(Hostage));
		hostage.tag = "Hostage";
		hostage.transform.position = new Vector3(-6f, 0f, 0f);
		hostage.GetComponent<Hostage>().anim = hostage.GetComponent<Animator>();
		Sphere(hostage, 2f, true);
		Make("HostageOn", typeof(HostageOn));
		Make("Tutorial", typeof(TutorialControllerVisible));
		// A dropped item's arc that removes itself after a second.
		Make("DropItem", typeof(Trajectory), typeof(AutoDestroy)).GetComponent<Trajectory>().speed = 1f;

		GameObject option = Make("Option", typeof(Option));
		GameObject optionPanel = Make("OptionPanel", option, typeof(TweenPosition), typeof(TweenAlpha));
		GameObject backButton = Make("AndroidBackButton_Battle", typeof(AndroidBackButton_Battle));
		AndroidBackButton_Battle back = backButton.GetComponent<AndroidBackButton_Battle>();
		back.optionPanel = optionPanel;

		Later(() =>
		{
			// The back key hides the dialogue's panel and PopUpClose brings it back.
			back.conversationPanel = back.conversationPanel2 = conversation.conversationPanel;
			OptionToggles(option);
			Add<TweenAlpha>(option, "blackFade");
			Add<Renderer>(player, "body", "armor", "bodyMesh", "armorMesh");
			player.GetComponent<SpringManager>().springBones = player.GetComponent<Player_Controller>().boneSetting;
			Add<TweenPosition>(gameManager, "operatorPanel", "armorRegeneratePanel");
			Add<TweenAlpha>(gameManager, "operator_Ballon", "killComboText");
			Add<TweenScale>(gameManager, "killComboText", "ballonText", "gameResult_GetCoin", "gameResult_GetSpecialCoin");
			Add<TweenAlpha>(gm.mode_KillAllWave, "kill_EnemyRemind", "kill_Wave");
			Add<TweenPosition>(gm.mode_KillAllWave, "kill_EnemyRemind", "kill_Wave", "enemyStrengthIncreaseWarning");
			Add<TweenAlpha>(gm.mode_TimeAttack, "time_EnemyRemind", "time_timeRemind");
			Add<TweenPosition>(gm.mode_TimeAttack, "time_EnemyRemind");
			Add<TweenAlpha>(gm.mode_StageBattle, "stageBattlePlayTimeText");
			Add<Billboard>(lift, "liftIcon");
			foreach (Transform page in GameObject.Find("Tutorial").transform) page.gameObject.AddComponent<TweenAlpha>();
			// Runtime slots that the inspector leaves empty (the code tests them against null).
			enemySpawn.GetComponent<EnemySpawn>().spawnPosition = null;
			StageMaps(gm.BGListInfo.GetComponent<BGList>());
			// What starts hidden: the mode objects and the spawner (GameModeSelect turns on the
			// mission's), the player's lamp (lit in the dark), the pop-ups and banners, the skill locks and the result screen.
			foreach (GameObject hidden in new[] { player.GetComponent<Player_Controller>().lamp, gm.mode_KillAllWave, gm.mode_TimeAttack, gm.mode_StageBattle, gm.mode_StageLightSet, enemySpawn,
				ui.battleStart, ui.battleReady, ui.battleEnd, ui.battleTimeOut, ui.bossAppear, ui.bossKill, ui.zoneClear, ui.massiveKill,
				ui.evadeSuccess, ui.enemyWaveStrengthWarning, ui.armorRegeneratePanel, ui.ballonText, ui.operatorPanel, ui.OverDriveStatIcon,
				ui.powerUpIcon, ui.speedUpIcon, ui.vinnetingDamage, ui.gameResultUI, ui.gameResult_NextStageBigButton, ui.gameResult_MainMenuButton,
				ui.gameResultMoodLight, ui.loadOff })
				hidden.SetActive(false);
			// The result screen holds its parts.
			foreach (Transform part in gameManager.transform)
				if (part.name.StartsWith("gameResult_")) part.SetParent(ui.gameResultUI.transform, false);
			foreach (Transform button in skillButtons.transform) button.Find("skillLockPanel").gameObject.SetActive(false);
			foreach (string name in new[] { "OptionPanel", "blackFade", "gamePause" }) option.transform.Find(name).gameObject.SetActive(false);
			backButton.transform.Find("backButtonPopUp").gameObject.SetActive(false);
		});

		BattlePrefabs();
	}

	/// <summary>Each map of BGList holds its spawn points and, on stage-battle maps, the zone triggers (the last zone is the boss room).</summary>
	static void StageMaps(BGList bg)
	{
		foreach (var kind in stageMaps)
			foreach (GameObject map in (GameObject[])typeof(BGList).GetField(kind.list).GetValue(bg))
			{
				for (int zone = 1; zone <= kind.zones; zone++)
				{
					GameObject point = new GameObject("SpawnPoint_" + zone);
					point.transform.SetParent(map.transform, false);
					point.transform.localPosition = kind.triggers ? new Vector3(0f, 0f, 20f * zone)
						: new Vector3(zone % 2 == 1 ? -10f : 10f, 0f, zone <= 2 ? 10f : -10f);
					if (!kind.triggers) continue;
					GameObject trigger = new GameObject("SpawnTrigger_" + zone);
					trigger.transform.SetParent(map.transform, false);
					trigger.transform.localPosition = new Vector3(0f, 0f, 20f * zone - 8f);
					BoxCollider box = trigger.AddComponent<BoxCollider>();
					box.size = new Vector3(16f, 4f, 2f);
					box.isTrigger = true;
					Mode_StageBattle_SpawnTrigger zoneTrigger = trigger.AddComponent<Mode_StageBattle_SpawnTrigger>();
					zoneTrigger.spawnNumber = zone;
					zoneTrigger.isBossRoom = zone == kind.zones;
				}
				map.SetActive(false);
			}
	}

	/// <summary>An inactive object named after a Pool Boss prefab, standing for the prefab asset in an inspector list.</summary>
	static GameObject PrefabReference(string name)
	{
		GameObject reference = new GameObject(name);
		reference.SetActive(false);
		return reference;
	}

	static void BattlePrefabs()
	{
		// The player's hitboxes (PlayerBasicAttack, tagged AttackShot, in front of where they spawn).
		Hitbox("PlayerBasicAttack_Prefab", 1.2f);
		Hitbox("PlayerBasicAttackWide_Prefab", 1.8f);
		Hitbox("PlayerEvadeAttack01_Prefab", 1.5f);
		Hitbox("PlayerEvadeAttack02_Prefab", 1.5f);
		Hitbox("Player_Skill_GiantSpannerShot_Prefab", 2.5f);

		// Skill objects.
		Prefab("Skill_MineObject_01_Prefab", () => Sphere(Make("mine", typeof(Skill_MineObject)), 1f, true).gameObject);
		Prefab("Skill_ShieldObject_01_Prefab", () => Tagged(Sphere(Make("shield", typeof(Skill_ShieldObject)), 3f, true).gameObject, "Shield"));
		Prefab("Skill_MagnetObject_01_Prefab", () => Tagged(Make("magnet", typeof(Skill_MagnetObject)), "Magnet"));
		Prefab("RemoteBot01_01_Prefab", () =>
		{
			GameObject bot = Tagged(Make("bot", typeof(ObjectShake), typeof(RemoteBot_AI_Controller)), "RemoteBot");
			Sphere(bot, 0.6f, false);
			Sphere(Tagged(Make("RemoteBotHitVolume", bot), "RemoteBot2"), 0.8f, true);
			Later(() => Add<Renderer>(bot, "hitBlinkObject"));
			return bot;
		});

		// Pick-ups: they stay where they drop (the stand-in physics has no ground to land on).
		foreach (string item in new[] { "Coin", "SpecialCoin", "PowerUp", "SpeedUp", "SpUp", "HpUp" })
		{
			string name = item;
			Prefab("Item_" + item + "_01_Prefab", () =>
			{
				GameObject drop = Make(name, typeof(Rigidbody), typeof(ItemDrop));
				drop.GetComponent<Rigidbody>().isKinematic = true;
				drop.GetComponent<ItemDrop>().itemName = name;
				Sphere(drop, 0.8f, true);
				if (name == "Coin" || name == "SpecialCoin") drop.AddComponent<AutoRotate>();
				else drop.AddComponent<CapsuleCollider>();
				return drop;
			});
		}

		// Enemies and bosses, with the inspector flags of their kind.
		foreach (var kind in enemyKinds) Enemy(kind.name, kind.id);
		foreach (var kind in bossKinds) Enemy(kind.name, kind.id);

		// Enemy shots (EnemyBasicAttack, one mover flag each) and their signs.
		Shot("Enemy_MeleeAttack_Prefab", a => a.shotMeleeType = true, 1.2f, true);
		Shot("Enemy_MeleeAttack_Wide_Prefab", a => a.shotMeleeType = true, 2f, true);
		Shot("Enemy_RangeAttack_Fire_Prefab", a => { a.shotLineType = true; a.isProjectile = true; }, 0.4f);
		Shot("Enemy_RangeAttack_Fire_Big_Prefab", a => { a.shotLineType = true; a.isProjectile = true; }, 0.8f);
		Shot("Enemy_RangeAttack_ArcFire_Prefab", a => { a.shotArcType = true; a.isProjectile = true; }, 0.4f);
		// The laser is a beam (it lives 0.3 s and hardly moves): it reaches as far ahead as any laser fires
		// from, the Laser boss's range and a tenth (Enemy_AI_Controller picks up to range * 1.1).
		Prefab("Enemy_RangeAttack_Laser_Prefab", () =>
		{
			GameObject beam = Make("shot", typeof(EnemyBasicAttack));
			beam.GetComponent<EnemyBasicAttack>().shotLaserType = true;
			BoxCollider box = beam.AddComponent<BoxCollider>();
			box.size = new Vector3(0.8f, 0.8f, Common_EnemyDB.enemyBoss_Laser01_AttackRange * 1.1f);
			box.center = new Vector3(0f, 0f, box.size.z / 2f);
			box.isTrigger = true;
			return beam;
		});
		Shot("Enemy_RangeAttack_ElectronicShock_Prefab", a => { a.shotElectronicShotType = true; a.isProjectile = true; }, 0.4f);
		Shot("Enemy_RangeAttack_ElectronicShock_Big_Prefab", a => { a.shotElectronicShotType = true; a.isProjectile = true; }, 0.8f);
		Prefab("Enemy_MiddleAttack_Grenade_Prefab", () =>
		{
			GameObject grenade = Make("grenade", typeof(Rigidbody), typeof(EnemyBasicAttack));
			grenade.GetComponent<Rigidbody>().isKinematic = true;
			grenade.GetComponent<EnemyBasicAttack>().shotGrenadeType = true;
			return Sphere(grenade, 0.3f, true).gameObject;
		});
		Prefab("Enemy_RangeAttackArcSign_Prefab", () => Make("sign"));
		Prefab("Enemy_RangeAttackArcSign3_Prefab", () => Make("sign", typeof(CFX_AutoDestructShuriken1)));

		// Enemy skills.
		Prefab("EnemyBot_01_Prefab", () =>
		{
			GameObject bot = Tagged(Make("bot", typeof(ObjectShake), typeof(EnemyBot_AI_Controller)), "EnemyBot");
			return Sphere(bot, 0.6f, false).gameObject;
		});
		// Saved active: its OnEnable skips the enable that instantiating it makes.
		Prefab("Enemy_EMPShot_01_Prefab", () =>
		{
			GameObject shot = Make("emp", typeof(Rigidbody), typeof(Enemy_EMPShot));
			shot.GetComponent<Rigidbody>().isKinematic = true;
			return Sphere(shot, 0.5f, true).gameObject;
		}, true);
		Prefab("Enemy_Magnet_01_Prefab", () => Tagged(Make("magnet", typeof(Enemy_MagnetObject)), "Magnet"));
		Prefab("Enemy_Mine_01_Prefab", () => Tagged(Sphere(Make("mine", typeof(Enemy_MineAttack)), 1f, true).gameObject, "EnemyMine"));

		// Item box and stage gimmicks.
		Prefab("ItemBox_01_Prefab", () => Tagged(Sphere(Make("box", typeof(ObjectShake), typeof(ItemBox)), 0.8f, false).gameObject, "ItemBox"));
		Prefab("StageGimmick_ElectronicBar_02_Prefab", () =>
		{
			GameObject bar = Tagged(Make("bar", typeof(ObjectShake), typeof(StageGimmick_ElectronicBar)), "ElectronicBar");
			BoxCollider box = bar.AddComponent<BoxCollider>();
			box.size = new Vector3(12f, 2f, 0.5f);
			box.isTrigger = true;
			// The red light is lit in the dark only.
			Later(() => bar.GetComponent<StageGimmick_ElectronicBar>().redLight.SetActive(false));
			return bar;
		});
		Prefab("StageGimmick_FireZone_01_Prefab", () => Tagged(Sphere(Make("fire", typeof(StageGimmick_FireZone)), 1.5f, true).gameObject, "FireZone"));
		Prefab("StageGimmick_MezObject_01_Prefab", () =>
		{
			GameObject mez = Tagged(Make("mez", typeof(ObjectShake), typeof(StageGimmick_MezObject)), "Mez");
			Later(() => Add<Renderer>(mez, "hitBlinkObject"));
			return Sphere(mez, 1f, false).gameObject;
		});
		Prefab("StageGimmick_MineObject_01_Prefab", () => Tagged(Sphere(Make("mine", typeof(StageGimmick_Mine_Object)), 1f, true).gameObject, "Mine"));
		Prefab("StageGimmick_SteelBall_01_Prefab", () =>
			Tagged(Sphere(Make("ball", typeof(Animator), typeof(ObjectShake), typeof(StageGimmick_SteelBall)), 1.5f, true).gameObject, "SteelBall"));

		// Effects: blank, back to the pool at the next frame.
		foreach (string effect in new[] { "Eff_ArmorRegenerate", "Eff_AttackFail", "Eff_BigBomb_01", "Eff_BladeLine_RushAttack01_02", "Eff_Bomb_01",
			"Eff_CallRemoteBot_01", "Eff_EnemyDestruction_01", "Eff_EnemySpawn_01", "Eff_EvadeSuccess", "Eff_GetItem_01", "Eff_Grenade_01",
			"Eff_HitCircle_01", "Eff_ItemGet", "Eff_MezHit_01", "Eff_OverDriveArmorBreak", "Eff_RemoteHacking_01", "Eff_RoundExplosion_01",
			"Eff_RoundExplosion_02", "Eff_Skill_Heal", "Eff_SmallBomb_01", "Eff_Warp_01", "Enemy_RangeAttack_PopEnd",
			"BattleGirl_01_PartsBreak", "BattleGirl_02_PartsBreak", "BattleGirl_03_PartsBreak", "BattleGirl_04_PartsBreak", "BattleGirl_05_PartsBreak",
			"HammerGirl_01_PartsBreak", "HammerGirl_02_PartsBreak", "HammerGirl_03_PartsBreak", "HammerGirl_04_PartsBreak", "HammerGirl_05_PartsBreak" })
			Prefab(effect + "_Prefab", () => Make("effect", typeof(AutoDespawn)));
	}

	static void Hitbox(string name, float radius)
	{
		Prefab(name, () =>
		{
			GameObject hit = Tagged(Make("hit", typeof(PlayerBasicAttack)), "AttackShot");
			Sphere(hit, radius, true).center = new Vector3(0f, 0f, radius);
			return hit;
		});
	}

	/// <summary>An enemy shot; a melee one reaches in front of where it spawns, as the player's hitboxes do.</summary>
	static void Shot(string name, Action<EnemyBasicAttack> type, float radius, bool melee = false)
	{
		Prefab(name, () =>
		{
			GameObject shot = Make("shot", typeof(EnemyBasicAttack));
			type(shot.GetComponent<EnemyBasicAttack>());
			Sphere(shot, radius, true).center = new Vector3(0f, 0f, melee ? radius : 0f);
			return shot;
		});
	}

	static void Enemy(string kind, int id)
	{
		Prefab(kind + "_Prefab", () =>
		{
			GameObject enemy = Tagged(Make(kind, typeof(ObjectShake), typeof(Enemy_AI_Controller)), "Enemy");
			Sphere(enemy, 0.7f, false).center = new Vector3(0f, 1f, 0f);
			Enemy_AI_Controller ai = enemy.GetComponent<Enemy_AI_Controller>();
			ai.enemyID = id;
			ai.isBossType = id > 1000;
			ai.isBlast = id == 9;
			ai.isEMPShotType = id == 6 || id == 66 || id == 666 || id == 6001;
			ai.isRoundExplosionType = ai.isEMPShotType || id == 8 || id == 1001 || id == 8001;
			ai.isEnemyMagnet = id == 2001;
			ai.isRunAwayWarp = id == 3001;
			ai.isCallEnemyBot = id == 4001;
			ai.isEnemyMine = id == 5001;
			ai.isHitWarp = id == 7001;
			Later(() => { ai.roundcAttackSign = null; ai.effectParent = null; });
			return enemy;
		});
	}

	static GameObject Tagged(GameObject go, string tag) { go.tag = tag; return go; }

	static SphereCollider Sphere(GameObject go, float radius, bool trigger)
	{
		SphereCollider sphere = go.AddComponent<SphereCollider>();
		sphere.radius = radius;
		sphere.isTrigger = trigger;
		return sphere;
	}

	static void Capsule(GameObject go, bool trigger)
	{
		CapsuleCollider capsule = go.GetComponent<CapsuleCollider>() ?? go.AddComponent<CapsuleCollider>();
		capsule.center = new Vector3(0f, 1f, 0f);
		capsule.isTrigger = trigger;
	}
}

/*
 * Holds the tuning numbers for every enemy kind as public static fields: regular types first, then
 * bosses under the enemyBoss_ prefix. Each kind is one block of the same 16 fields in the same
 * order, from Name through MinRange. Callers read a stat by its full field name; there is no
 * lookup or method. The class keeps no other state and runs no code beyond the field initialisers,
 * so values change only when another script assigns to a field.
 */
using UnityEngine;

/// <summary>
/// The fields are static but neither const nor readonly, so a write from anywhere changes the value
/// for every reader for the rest of the run. Nothing here resets them, so code that changes a stat
/// for a while must restore it itself.
/// </summary>
public static class Common_EnemyDB{

	/// <summary>
	/// Name is a plain string and is not unique across the table. The 02 and 03 variants share one
	/// string, and each boss reuses its family's 01 string, so a Name cannot be used to pick a
	/// block.
	/// </summary>
	public static string enemy_Attacker01_Name = "C-어택커";		
	public static float enemy_Attacker01_Hp = 120f;		
	public static float enemy_Attacker01_Speed = 3;			
	public static float enemy_Attacker01_Power = 10;		
	public static float enemy_Attacker01_ArmorPower = 7;	
	/// <summary>
	/// attackDirectionAmount is an int that ranges from 1 to 12 across the table. In each tiered
	/// family it rises with the variant number while Hp falls, and 1 is the value for most
	/// first-tier and single-tier enemies.
	/// </summary>
	public static int enemy_Attacker01_attackDirectionAmount = 1;
	/// <summary>
	/// attackType is one integer code per family: 0 for Attacker and Blaster, 1 Firer, 2 Arcshot, 3
	/// Laser, 4 Grenader, 5 Electron, 6 Cutter and 7 Stamper. Each boss carries the same code as
	/// its regular family, so the code alone does not tell a boss from a regular enemy.
	/// </summary>
	public static int enemy_Attacker01_attackType = 0;
	/// <summary>
	/// Types 0, 4 and 7 pair an attackLife of 0.1 with an attackSpeed of 0 or 0.1, and Laser (type
	/// 3) uses 0.3 and 0.1. Types 1, 2, 5 and 6 pair a life of 3 or 4 with a speed between 4 and
	/// 12.
	/// </summary>
	public static float enemy_Attacker01_attackLife = .1f;
	public static float enemy_Attacker01_attackSpeed = 0;
	/// <summary>
	/// HitBack is 1 for types 0, 4 and 7 and 0.8 for every other block. HitThrowDistance is 0.22
	/// everywhere except the regular and boss Grenader blocks, which use 0.3.
	/// </summary>
	public static float enemy_Attacker01_HitBack = 1;
	public static float enemy_Attacker01_HitThrowDistance = .22f;
	/// <summary>
	/// HitStuckType takes only 0, 1 or 2 in this table. The value 2 appears only on the two Stamper
	/// blocks and the Laser boss, and the Attacker boss uses 1 where Attacker01 uses 0.
	/// </summary>
	public static int enemy_Attacker01_HitStuckType = 0;
	/// <summary>
	/// AttackMoveDistance is signed, and the sign separates families. Types 0, 4 and 7 use 12, the
	/// Cutter blocks use 0, Laser blocks use -9 and the other families use -10.
	/// </summary>
	public static float enemy_Attacker01_AttackMoveDistance = 12;
	/// <summary>
	/// AttackRandomPercent is 15 or 20 for every regular enemy and 55 for every boss. It is stored
	/// as a whole number such as 15, not as a fraction like 0.15.
	/// </summary>
	public static float enemy_Attacker01_AttackRandomPercent = 15;
	/// <summary>
	/// In all 26 blocks MinRange is no greater than AttackRange. Here it is 1.5 against 2.3, and
	/// only the Blaster has the two equal, at 0.2. Keep MinRange at or below AttackRange when
	/// retuning so this still holds.
	/// </summary>
	public static float enemy_Attacker01_AttackRange = 2.3f;
	public static float enemy_Attacker01_MinRange = 1.5f;

	/// <summary>
	/// The Blaster shares attackType 0 with the Attacker and differs in Hp, Speed, Power and its
	/// much shorter ranges. It is the only regular family with no enemyBoss_ block below.
	/// </summary>
	public static string enemy_Blaster01_Name = "C-블라스터";		
	public static float enemy_Blaster01_Hp = 10f;		
	public static float enemy_Blaster01_Speed = 3.2f;			
	public static float enemy_Blaster01_Power = 15;		
	public static float enemy_Blaster01_ArmorPower = 7;	
	public static int enemy_Blaster01_attackDirectionAmount = 1;
	public static int enemy_Blaster01_attackType = 0;
	public static float enemy_Blaster01_attackLife = .1f;
	public static float enemy_Blaster01_attackSpeed = 0;
	public static float enemy_Blaster01_HitBack = 1;
	public static float enemy_Blaster01_HitThrowDistance = .22f;
	public static int enemy_Blaster01_HitStuckType = 0;
	public static float enemy_Blaster01_AttackMoveDistance = 12;
	public static float enemy_Blaster01_AttackRandomPercent = 15;
	public static float enemy_Blaster01_AttackRange = .2f;
	public static float enemy_Blaster01_MinRange = .2f;

	/// <summary>
	/// Firer01 to Firer03 are three tiers of one family. Hp falls 120, 100, 80 as
	/// attackDirectionAmount rises 1, 2, 3, and the other stats match except ArmorPower, which runs
	/// 15, 20, 15.
	/// </summary>
	public static string enemy_Firer01_Name = "C-파이얼";
	public static float enemy_Firer01_Hp = 120f;		
	public static float enemy_Firer01_Speed = 2;				
	public static float enemy_Firer01_Power = 10;			
	public static float enemy_Firer01_ArmorPower = 15;		
	public static int enemy_Firer01_attackDirectionAmount = 1;
	public static int enemy_Firer01_attackType = 1;
	public static float enemy_Firer01_attackLife = 3;
	public static float enemy_Firer01_attackSpeed = 4;
	public static float enemy_Firer01_HitBack = .8f;
	public static float enemy_Firer01_HitThrowDistance = 0.22f;
	public static int enemy_Firer01_HitStuckType = 0;
	
	public static float enemy_Firer01_AttackMoveDistance = -10;
	public static float enemy_Firer01_AttackRandomPercent = 20;
	public static float enemy_Firer01_AttackRange = 7.5f;
	public static float enemy_Firer01_MinRange = 3;

	/// <summary>
	/// Firer02 and Firer03 carry the same Name string, so only the field prefix tells these two
	/// tiers apart.
	/// </summary>
	public static string enemy_Firer02_Name = "C-파이얼 고급형";
	public static float enemy_Firer02_Hp = 100f;		
	public static float enemy_Firer02_Speed = 2;				
	public static float enemy_Firer02_Power = 10;			
	public static float enemy_Firer02_ArmorPower = 20;		
	public static int enemy_Firer02_attackDirectionAmount = 2;
	public static int enemy_Firer02_attackType = 1;
	public static float enemy_Firer02_attackLife = 3;
	public static float enemy_Firer02_attackSpeed = 4;
	public static float enemy_Firer02_HitBack = .8f;
	public static float enemy_Firer02_HitThrowDistance = 0.22f;
	public static int enemy_Firer02_HitStuckType = 0;
	
	public static float enemy_Firer02_AttackMoveDistance = -10;
	public static float enemy_Firer02_AttackRandomPercent = 20;
	public static float enemy_Firer02_AttackRange = 7.5f;
	public static float enemy_Firer02_MinRange = 3;


	public static string enemy_Firer03_Name = "C-파이얼 고급형";
	public static float enemy_Firer03_Hp = 80f;		
	public static float enemy_Firer03_Speed = 2;				
	public static float enemy_Firer03_Power = 10;			
	public static float enemy_Firer03_ArmorPower = 15;		
	public static int enemy_Firer03_attackDirectionAmount = 3;
	public static int enemy_Firer03_attackType = 1;
	public static float enemy_Firer03_attackLife = 3;
	public static float enemy_Firer03_attackSpeed = 4;
	public static float enemy_Firer03_HitBack = .8f;
	public static float enemy_Firer03_HitThrowDistance = 0.22f;
	public static int enemy_Firer03_HitStuckType = 0;

	public static float enemy_Firer03_AttackMoveDistance = -10;
	public static float enemy_Firer03_AttackRandomPercent = 20;
	public static float enemy_Firer03_AttackRange = 7.5f;
	public static float enemy_Firer03_MinRange = 3;

	/// <summary>
	/// The Arcshot tiers follow the same Hp and direction pattern as the Firer, using attackType 2,
	/// an attackLife of 4 and an AttackRange of 6. ArmorPower stays at 15 in all three.
	/// </summary>
	public static string enemy_Arcshot01_Name = "C-아크샷";
	public static float enemy_Arcshot01_Hp = 120f;		
	public static float enemy_Arcshot01_Speed = 3;			
	public static float enemy_Arcshot01_Power = 10;		
	public static float enemy_Arcshot01_ArmorPower = 15;	
	public static int enemy_Arcshot01_attackDirectionAmount = 1;
	public static int enemy_Arcshot01_attackType = 2;
	public static float enemy_Arcshot01_attackLife = 4;
	public static float enemy_Arcshot01_attackSpeed = 4;
	public static float enemy_Arcshot01_HitBack = .8f;
	public static float enemy_Arcshot01_HitThrowDistance = 0.22f;
	public static int enemy_Arcshot01_HitStuckType = 0;
	
	public static float enemy_Arcshot01_AttackMoveDistance = -10;
	public static float enemy_Arcshot01_AttackRandomPercent = 20;
	public static float enemy_Arcshot01_AttackRange = 6;
	public static float enemy_Arcshot01_MinRange = 3;

	public static string enemy_Arcshot02_Name = "C-아크샷 고급형";
	public static float enemy_Arcshot02_Hp = 100f;		
	public static float enemy_Arcshot02_Speed = 3;			
	public static float enemy_Arcshot02_Power = 10;		
	public static float enemy_Arcshot02_ArmorPower = 15;	
	public static int enemy_Arcshot02_attackDirectionAmount = 2;
	public static int enemy_Arcshot02_attackType = 2;
	public static float enemy_Arcshot02_attackLife = 4;
	public static float enemy_Arcshot02_attackSpeed = 4;
	public static float enemy_Arcshot02_HitBack = .8f;
	public static float enemy_Arcshot02_HitThrowDistance = 0.22f;
	public static int enemy_Arcshot02_HitStuckType = 0;
	
	public static float enemy_Arcshot02_AttackMoveDistance = -10;
	public static float enemy_Arcshot02_AttackRandomPercent = 20;
	public static float enemy_Arcshot02_AttackRange = 6;
	public static float enemy_Arcshot02_MinRange = 3;

	public static string enemy_Arcshot03_Name = "C-아크샷 고급형";
	public static float enemy_Arcshot03_Hp = 80f;		
	public static float enemy_Arcshot03_Speed = 3;			
	public static float enemy_Arcshot03_Power = 10;		
	public static float enemy_Arcshot03_ArmorPower = 15;	
	public static int enemy_Arcshot03_attackDirectionAmount = 3;
	public static int enemy_Arcshot03_attackType = 2;
	public static float enemy_Arcshot03_attackLife = 4;
	public static float enemy_Arcshot03_attackSpeed = 4;
	public static float enemy_Arcshot03_HitBack = .8f;
	public static float enemy_Arcshot03_HitThrowDistance = 0.22f;
	public static int enemy_Arcshot03_HitStuckType = 0;
	
	public static float enemy_Arcshot03_AttackMoveDistance = -10;
	public static float enemy_Arcshot03_AttackRandomPercent = 20;
	public static float enemy_Arcshot03_AttackRange = 6;
	public static float enemy_Arcshot03_MinRange = 3;

	/// <summary>
	/// Laser blocks use attackType 3 with attackLife 0.3 and attackSpeed 0.1. Their
	/// AttackMoveDistance is -9 rather than -10, and all three regular tiers use HitStuckType 1.
	/// </summary>
	public static string enemy_Laser01_Name = "C-레이저";
	public static float enemy_Laser01_Hp = 120f;		
	public static float enemy_Laser01_Speed = 3;			
	public static float enemy_Laser01_Power = 10;		
	public static float enemy_Laser01_ArmorPower = 15;	
	public static int enemy_Laser01_attackDirectionAmount = 1;
	public static int enemy_Laser01_attackType = 3;
	public static float enemy_Laser01_attackLife = .3f;
	public static float enemy_Laser01_attackSpeed = .1f;
	public static float enemy_Laser01_HitBack = .8f;
	public static float enemy_Laser01_HitThrowDistance = 0.22f;
	public static int enemy_Laser01_HitStuckType = 1;

	public static float enemy_Laser01_AttackMoveDistance = -9;
	public static float enemy_Laser01_AttackRandomPercent = 15;
	public static float enemy_Laser01_AttackRange = 6;
	public static float enemy_Laser01_MinRange = 3;

	public static string enemy_Laser02_Name = "C-레이저 고급형";
	public static float enemy_Laser02_Hp = 100f;		
	public static float enemy_Laser02_Speed = 3;			
	public static float enemy_Laser02_Power = 10;		
	public static float enemy_Laser02_ArmorPower = 20;	
	public static int enemy_Laser02_attackDirectionAmount = 2;
	public static int enemy_Laser02_attackType = 3;
	public static float enemy_Laser02_attackLife = .3f;
	public static float enemy_Laser02_attackSpeed = .1f;
	public static float enemy_Laser02_HitBack = .8f;
	public static float enemy_Laser02_HitThrowDistance = 0.22f;
	public static int enemy_Laser02_HitStuckType = 1;

	public static float enemy_Laser02_AttackMoveDistance = -9;
	public static float enemy_Laser02_AttackRandomPercent = 15;
	public static float enemy_Laser02_AttackRange = 6;
	public static float enemy_Laser02_MinRange = 3;

	public static string enemy_Laser03_Name = "C-레이저 고급형";
	public static float enemy_Laser03_Hp = 80f;		
	public static float enemy_Laser03_Speed = 3;			
	public static float enemy_Laser03_Power = 10;		
	public static float enemy_Laser03_ArmorPower = 20;	
	public static int enemy_Laser03_attackDirectionAmount = 3;
	public static int enemy_Laser03_attackType = 3;
	public static float enemy_Laser03_attackLife = .3f;
	public static float enemy_Laser03_attackSpeed = .1f;
	public static float enemy_Laser03_HitBack = .8f;
	public static float enemy_Laser03_HitThrowDistance = 0.22f;
	public static int enemy_Laser03_HitStuckType = 1;

	public static float enemy_Laser03_AttackMoveDistance = -9;
	public static float enemy_Laser03_AttackRandomPercent = 15;
	public static float enemy_Laser03_AttackRange = 6;
	public static float enemy_Laser03_MinRange = 3;

	/// <summary>
	/// The Grenader has two tiers rather than three: Hp goes 140 then 110 while
	/// attackDirectionAmount jumps from 2 to 5.
	/// </summary>
	public static string enemy_Grenader01_Name = "C-그레네이더";
	public static float enemy_Grenader01_Hp = 140f;		
	public static float enemy_Grenader01_Speed = 3;			
	public static float enemy_Grenader01_Power = 15;		
	public static float enemy_Grenader01_ArmorPower = 15;	
	public static int enemy_Grenader01_attackDirectionAmount = 2;
	public static int enemy_Grenader01_attackType = 4;
	public static float enemy_Grenader01_attackLife = .1f;
	public static float enemy_Grenader01_attackSpeed = 0;
	public static float enemy_Grenader01_HitBack = 1;
	public static float enemy_Grenader01_HitThrowDistance = .3f;
	public static int enemy_Grenader01_HitStuckType = 1;
	public static float enemy_Grenader01_AttackMoveDistance = 12;
	public static float enemy_Grenader01_AttackRandomPercent = 15;
	public static float enemy_Grenader01_AttackRange = 5;
	public static float enemy_Grenader01_MinRange = 2.7f;

	public static string enemy_Grenader02_Name = "C-그레네이더 고급형";
	public static float enemy_Grenader02_Hp = 110f;		
	public static float enemy_Grenader02_Speed = 3;			
	public static float enemy_Grenader02_Power = 15;		
	public static float enemy_Grenader02_ArmorPower = 15;	
	public static int enemy_Grenader02_attackDirectionAmount = 5;
	public static int enemy_Grenader02_attackType = 4;
	public static float enemy_Grenader02_attackLife = .1f;
	public static float enemy_Grenader02_attackSpeed = 0;
	public static float enemy_Grenader02_HitBack = 1;
	public static float enemy_Grenader02_HitThrowDistance = .3f;
	public static int enemy_Grenader02_HitStuckType = 1;
	public static float enemy_Grenader02_AttackMoveDistance = 12;
	public static float enemy_Grenader02_AttackRandomPercent = 15;
	public static float enemy_Grenader02_AttackRange = 5;
	public static float enemy_Grenader02_MinRange = 2.7f;

	/// <summary>
	/// Electron is the only family whose Speed changes with the tier (2, 4, 5), alongside the usual
	/// Hp of 120, 100, 80 and directions of 1, 2, 3. Its AttackRange of 8 is the largest among
	/// regular enemies.
	/// </summary>
	public static string enemy_Electron01_Name = "C-일렉트론";
	public static float enemy_Electron01_Hp = 120f;		
	public static float enemy_Electron01_Speed = 2;				
	public static float enemy_Electron01_Power = 8;			
	public static float enemy_Electron01_ArmorPower = 8;		
	public static int enemy_Electron01_attackDirectionAmount = 1;
	public static int enemy_Electron01_attackType = 5;
	public static float enemy_Electron01_attackLife = 4;
	public static float enemy_Electron01_attackSpeed = 7;
	public static float enemy_Electron01_HitBack = .8f;
	public static float enemy_Electron01_HitThrowDistance = 0.22f;
	public static int enemy_Electron01_HitStuckType = 0;
	
	public static float enemy_Electron01_AttackMoveDistance = -10;
	public static float enemy_Electron01_AttackRandomPercent = 20;
	public static float enemy_Electron01_AttackRange = 8;
	public static float enemy_Electron01_MinRange = 5;

	public static string enemy_Electron02_Name = "C-일렉트론 고급형";
	public static float enemy_Electron02_Hp = 100f;		
	public static float enemy_Electron02_Speed = 4;				
	public static float enemy_Electron02_Power = 8;			
	public static float enemy_Electron02_ArmorPower = 8;		
	public static int enemy_Electron02_attackDirectionAmount = 2;
	public static int enemy_Electron02_attackType = 5;
	public static float enemy_Electron02_attackLife = 4;
	public static float enemy_Electron02_attackSpeed = 7;
	public static float enemy_Electron02_HitBack = .8f;
	public static float enemy_Electron02_HitThrowDistance = 0.22f;
	public static int enemy_Electron02_HitStuckType = 0;
	
	public static float enemy_Electron02_AttackMoveDistance = -10;
	public static float enemy_Electron02_AttackRandomPercent = 20;
	public static float enemy_Electron02_AttackRange = 8;
	public static float enemy_Electron02_MinRange = 5;

	public static string enemy_Electron03_Name = "C-일렉트론 고급형";
	public static float enemy_Electron03_Hp = 80f;		
	public static float enemy_Electron03_Speed = 5;				
	public static float enemy_Electron03_Power = 8;			
	public static float enemy_Electron03_ArmorPower = 8;		
	public static int enemy_Electron03_attackDirectionAmount = 3;
	public static int enemy_Electron03_attackType = 5;
	public static float enemy_Electron03_attackLife = 4;
	public static float enemy_Electron03_attackSpeed = 7;
	public static float enemy_Electron03_HitBack = .8f;
	public static float enemy_Electron03_HitThrowDistance = 0.22f;
	public static int enemy_Electron03_HitStuckType = 0;
	
	public static float enemy_Electron03_AttackMoveDistance = -10;
	public static float enemy_Electron03_AttackRandomPercent = 20;
	public static float enemy_Electron03_AttackRange = 8;
	public static float enemy_Electron03_MinRange = 5;

	/// <summary>
	/// The Cutter is the only family with AttackMoveDistance 0, and its attackSpeed of 8 is the
	/// highest among regular enemies.
	/// </summary>
	public static string enemy_Cutter01_Name = "C-커터";
	public static float enemy_Cutter01_Hp = 90f;		
	public static float enemy_Cutter01_Speed = 3;				
	public static float enemy_Cutter01_Power = 13;			
	public static float enemy_Cutter01_ArmorPower = 10;		
	public static int enemy_Cutter01_attackDirectionAmount = 1;
	public static int enemy_Cutter01_attackType = 6;
	public static float enemy_Cutter01_attackLife = 4;
	public static float enemy_Cutter01_attackSpeed = 8;
	public static float enemy_Cutter01_HitBack = .8f;
	public static float enemy_Cutter01_HitThrowDistance = 0.22f;
	public static int enemy_Cutter01_HitStuckType = 1;
	
	public static float enemy_Cutter01_AttackMoveDistance = 0;
	public static float enemy_Cutter01_AttackRandomPercent = 20;
	public static float enemy_Cutter01_AttackRange = 7;
	public static float enemy_Cutter01_MinRange = 5;

	/// <summary>
	/// The Stamper has the highest regular Hp (150) and Power (23), uses HitStuckType 2, and keeps
	/// a wide gap between MinRange 0.3 and AttackRange 3.
	/// </summary>
	public static string enemy_Stamper01_Name = "C-스탬퍼";
	public static float enemy_Stamper01_Hp = 150f;		
	public static float enemy_Stamper01_Speed = 3;				
	public static float enemy_Stamper01_Power = 23;			
	public static float enemy_Stamper01_ArmorPower = 14;
	public static int enemy_Stamper01_attackDirectionAmount = 1;
	public static int enemy_Stamper01_attackType = 7;
	public static float enemy_Stamper01_attackLife = .1f;
	public static float enemy_Stamper01_attackSpeed = .1f;
	public static float enemy_Stamper01_HitBack = 1;
	public static float enemy_Stamper01_HitThrowDistance = .22f;
	public static int enemy_Stamper01_HitStuckType = 2;
	public static float enemy_Stamper01_AttackMoveDistance = 12;
	public static float enemy_Stamper01_AttackRandomPercent = 15;
	public static float enemy_Stamper01_AttackRange = 3;
	public static float enemy_Stamper01_MinRange = .3f;

	/// <summary>
	/// Boss blocks reuse their family's Name and attackType, so the enemyBoss_ prefix is the only
	/// marker of a boss. They raise Hp, Power and ArmorPower: the Attacker goes from Hp 120, Power
	/// 10 and Armor 7 to 1600, 40 and 35.
	/// </summary>
	public static string enemyBoss_Attacker01_Name = "C-어택커";
	public static float enemyBoss_Attacker01_Hp = 1600f;		
	public static float enemyBoss_Attacker01_Speed = 3;				
	public static float enemyBoss_Attacker01_Power = 40;			
	public static float enemyBoss_Attacker01_ArmorPower = 35;		
	public static int enemyBoss_Attacker01_attackDirectionAmount = 1;
	public static int enemyBoss_Attacker01_attackType = 0;
	public static float enemyBoss_Attacker01_attackLife = .1f;
	public static float enemyBoss_Attacker01_attackSpeed = 0;
	public static float enemyBoss_Attacker01_HitBack = 1;
	public static float enemyBoss_Attacker01_HitThrowDistance = .22f;
	public static int enemyBoss_Attacker01_HitStuckType = 1;
	
	public static float enemyBoss_Attacker01_AttackMoveDistance = 12;
	public static float enemyBoss_Attacker01_AttackRandomPercent = 55;
	public static float enemyBoss_Attacker01_AttackRange = 2.3f;
	public static float enemyBoss_Attacker01_MinRange = 1.5f;

	public static string enemyBoss_Firer01_Name = "C-파이얼";
	public static float enemyBoss_Firer01_Hp = 1400f;		
	public static float enemyBoss_Firer01_Speed = 2;				
	public static float enemyBoss_Firer01_Power = 30;			
	public static float enemyBoss_Firer01_ArmorPower = 30;		
	/// <summary>
	/// The Firer boss uses attackDirectionAmount 3, like Firer03, and widens its ranges to 8 and 5
	/// from the regular 7.5 and 3.
	/// </summary>
	public static int enemyBoss_Firer01_attackDirectionAmount = 3;
	public static int enemyBoss_Firer01_attackType = 1;
	public static float enemyBoss_Firer01_attackLife = 3;
	public static float enemyBoss_Firer01_attackSpeed = 4;
	public static float enemyBoss_Firer01_HitBack = .8f;
	public static float enemyBoss_Firer01_HitThrowDistance = 0.22f;
	public static int enemyBoss_Firer01_HitStuckType = 0;
	
	public static float enemyBoss_Firer01_AttackMoveDistance = -10;
	public static float enemyBoss_Firer01_AttackRandomPercent = 55;
	public static float enemyBoss_Firer01_AttackRange = 8;
	public static float enemyBoss_Firer01_MinRange = 5;

	public static string enemyBoss_Arcshot01_Name = "C-아크샷";
	public static float enemyBoss_Arcshot01_Hp = 1300f;		
	public static float enemyBoss_Arcshot01_Speed = 3;			
	public static float enemyBoss_Arcshot01_Power = 30;		
	public static float enemyBoss_Arcshot01_ArmorPower = 20;	
	/// <summary>
	/// Four directions, one more than Arcshot03. MinRange rises from 3 to 4 while AttackRange stays
	/// at 6.
	/// </summary>
	public static int enemyBoss_Arcshot01_attackDirectionAmount = 4;
	public static int enemyBoss_Arcshot01_attackType = 2;
	public static float enemyBoss_Arcshot01_attackLife = 4;
	public static float enemyBoss_Arcshot01_attackSpeed = 4;
	public static float enemyBoss_Arcshot01_HitBack = .8f;
	public static float enemyBoss_Arcshot01_HitThrowDistance = 0.22f;
	public static int enemyBoss_Arcshot01_HitStuckType = 0;
	
	public static float enemyBoss_Arcshot01_AttackMoveDistance = -10;
	public static float enemyBoss_Arcshot01_AttackRandomPercent = 55;
	public static float enemyBoss_Arcshot01_AttackRange = 6;
	public static float enemyBoss_Arcshot01_MinRange = 4;

	public static string enemyBoss_Laser01_Name = "C-레이저";
	public static float enemyBoss_Laser01_Hp = 1200f;		
	public static float enemyBoss_Laser01_Speed = 3;			
	public static float enemyBoss_Laser01_Power = 30;		
	public static float enemyBoss_Laser01_ArmorPower = 35;	
	public static int enemyBoss_Laser01_attackDirectionAmount = 3;
	public static int enemyBoss_Laser01_attackType = 3;
	public static float enemyBoss_Laser01_attackLife = .3f;
	public static float enemyBoss_Laser01_attackSpeed = .1f;
	public static float enemyBoss_Laser01_HitBack = .8f;
	public static float enemyBoss_Laser01_HitThrowDistance = 0.22f;
	/// <summary>
	/// The Laser boss uses HitStuckType 2 where every regular Laser uses 1, and its AttackRange
	/// grows from 6 to 6.5.
	/// </summary>
	public static int enemyBoss_Laser01_HitStuckType = 2;

	public static float enemyBoss_Laser01_AttackMoveDistance = -9;
	public static float enemyBoss_Laser01_AttackRandomPercent = 55;
	public static float enemyBoss_Laser01_AttackRange = 6.5f;
	public static float enemyBoss_Laser01_MinRange = 4;

	public static string enemyBoss_Grenader01_Name = "C-그레네이더";
	public static float enemyBoss_Grenader01_Hp = 1500f;		
	public static float enemyBoss_Grenader01_Speed = 3;			
	public static float enemyBoss_Grenader01_Power = 30;		
	public static float enemyBoss_Grenader01_ArmorPower = 52;	
	/// <summary>
	/// 12 is the largest attackDirectionAmount in the table, against 2 and 5 for the regular
	/// Grenaders. This block's ArmorPower of 52 is also the highest.
	/// </summary>
	public static int enemyBoss_Grenader01_attackDirectionAmount = 12;
	public static int enemyBoss_Grenader01_attackType = 4;
	public static float enemyBoss_Grenader01_attackLife = .1f;
	public static float enemyBoss_Grenader01_attackSpeed = 0;
	public static float enemyBoss_Grenader01_HitBack = 1;
	public static float enemyBoss_Grenader01_HitThrowDistance = .3f;
	public static int enemyBoss_Grenader01_HitStuckType = 1;
	public static float enemyBoss_Grenader01_AttackMoveDistance = 12;
	public static float enemyBoss_Grenader01_AttackRandomPercent = 55;
	public static float enemyBoss_Grenader01_AttackRange = 5;
	public static float enemyBoss_Grenader01_MinRange = 3;

	public static string enemyBoss_Electron01_Name = "C-일렉트론";
	public static float enemyBoss_Electron01_Hp = 1200f;		
	public static float enemyBoss_Electron01_Speed = 2;				
	public static float enemyBoss_Electron01_Power = 35;			
	public static float enemyBoss_Electron01_ArmorPower = 35;		
	public static int enemyBoss_Electron01_attackDirectionAmount = 3;
	public static int enemyBoss_Electron01_attackType = 5;
	/// <summary>
	/// Compared with its regular tiers, the Electron boss shortens attackLife from 4 to 3 and
	/// raises attackSpeed from 7 to 8.
	/// </summary>
	public static float enemyBoss_Electron01_attackLife = 3;
	public static float enemyBoss_Electron01_attackSpeed = 8;
	public static float enemyBoss_Electron01_HitBack = .8f;
	public static float enemyBoss_Electron01_HitThrowDistance = 0.22f;
	public static int enemyBoss_Electron01_HitStuckType = 0;
	
	public static float enemyBoss_Electron01_AttackMoveDistance = -10;
	public static float enemyBoss_Electron01_AttackRandomPercent = 55;
	public static float enemyBoss_Electron01_AttackRange = 8;
	public static float enemyBoss_Electron01_MinRange = 5;

	public static string enemyBoss_Cutter01_Name = "C-커터";
	public static float enemyBoss_Cutter01_Hp = 1400f;		
	public static float enemyBoss_Cutter01_Speed = 3;				
	public static float enemyBoss_Cutter01_Power = 45;			
	public static float enemyBoss_Cutter01_ArmorPower = 20;		
	public static int enemyBoss_Cutter01_attackDirectionAmount = 1;
	public static int enemyBoss_Cutter01_attackType = 6;
	public static float enemyBoss_Cutter01_attackLife = 4;
	/// <summary>
	/// 12 is the highest attackSpeed in the table. Otherwise the Cutter boss keeps Cutter01's
	/// ranges of 7 and 5, its move distance of 0 and HitStuckType 1.
	/// </summary>
	public static float enemyBoss_Cutter01_attackSpeed = 12;
	public static float enemyBoss_Cutter01_HitBack = .8f;
	public static float enemyBoss_Cutter01_HitThrowDistance = 0.22f;
	public static int enemyBoss_Cutter01_HitStuckType = 1;
	
	public static float enemyBoss_Cutter01_AttackMoveDistance = 0;
	public static float enemyBoss_Cutter01_AttackRandomPercent = 55;
	public static float enemyBoss_Cutter01_AttackRange = 7;
	public static float enemyBoss_Cutter01_MinRange = 5;

	public static string enemyBoss_Stamper01_Name = "C-스탬퍼";
	public static float enemyBoss_Stamper01_Hp = 1800f;		
	public static float enemyBoss_Stamper01_Speed = 3;				
	public static float enemyBoss_Stamper01_Power = 65;			
	public static float enemyBoss_Stamper01_ArmorPower = 35;		
	public static int enemyBoss_Stamper01_attackDirectionAmount = 1;
	public static int enemyBoss_Stamper01_attackType = 7;
	public static float enemyBoss_Stamper01_attackLife = .1f;
	/// <summary>
	/// Stamper01 has attackSpeed 0.1, but this boss uses 0. It has the table's highest Hp (1800)
	/// and Power (65), and its AttackRange is 4 instead of 3.
	/// </summary>
	public static float enemyBoss_Stamper01_attackSpeed = 0;
	public static float enemyBoss_Stamper01_HitBack = 1;
	public static float enemyBoss_Stamper01_HitThrowDistance = .22f;
	public static int enemyBoss_Stamper01_HitStuckType = 2;

	public static float enemyBoss_Stamper01_AttackMoveDistance = 12;
	public static float enemyBoss_Stamper01_AttackRandomPercent = 55;
	public static float enemyBoss_Stamper01_AttackRange = 4;
	public static float enemyBoss_Stamper01_MinRange = .3f;




}

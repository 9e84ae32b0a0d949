/*
 * A mutable value type that implements IPoolElement and holds one instance's record. That record
 * includes identifiers, a SkillTarget, direction and position vectors, item and bullet counts,
 * damage and kill tallies and supernova timing fields. The type also carries compile-time
 * constants, getter-only properties and instance methods. Those methods take a PlanetFactory, a
 * PrefabDesc, a SkillSystem, pool arrays or binary streams. Each method and accessor is marked
 * MethodImplOptions.NoInlining, so the JIT keeps each one as a separate call rather than inlining
 * it into callers.
 */
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Being a struct, assigning it to a local or passing it by value copies every field. Calls to its
/// void methods therefore change the stored element only when made on the original storage, such as
/// an array slot or a ref local, and not on a copy.
/// </summary>
public struct TurretComponent : IPoolElement
{
	public int id;

	public int entityId;

	public int pcId;

	public int projectileId;

	public int targetBeltId;

	public SkillTarget target;

	public Vector3 localDir;

	public int muzzleReset;

	/// <summary>
	/// A byte holds only 0 to 255, and in C#'s default unchecked context arithmetic past that range
	/// wraps around with no error.
	/// </summary>
	public byte muzzleIndex;

	/// <summary>
	/// Same 0 to 255 byte range as muzzleIndex, while SetGroup accepts an int.
	/// </summary>
	public byte group;

	public VSLayerMask vsCaps;

	public VSLayerMask vsSettings;

	public bool isAiming;

	public bool isLockingTarget;

	public bool activeSearch;

	public ETurretType type;

	public EAmmoType ammoType;

	/// <summary>
	/// A short ranges from -32768 to 32767, and the short constants -241, 300 and 901 below all fit
	/// inside it.
	/// </summary>
	public short supernovaTick;

	public int roundFire;

	public int muzzleFire;

	public float supernovaStrength;

	public HatredTarget hatred0;

	/// <summary>
	/// The item and bullet counters from here through itemBulletCount are shorts, each limited to
	/// -32768 to 32767.
	/// </summary>
	public short itemId;

	public short itemCount;

	public short itemInc;

	public short bulletCount;

	public short itemBulletCount;

	public int bulletDamage;

	public int aimt;

	/// <summary>
	/// An int tally tops out at 2,147,483,647, whereas totalDamage below is a long with a limit
	/// near 9.2e18.
	/// </summary>
	public int totalKillCount;

	public long totalDamage;

	/// <summary>
	/// Two components only, unlike the Vector3 direction and position fields.
	/// </summary>
	public Vector2 currentAngleVelocity;

	public Vector3 muzzleWPos;

	public int searchPairBeginIndex;

	public int searchPairCount;

	public int lastTotalKillCount;

	/// <summary>
	/// Being const, these values are copied into every call site at compile time, so changing one
	/// requires rebuilding all code that references it.
	/// </summary>
	public const float SUPERNOVA_BURST_START_COEF = 31f;

	public const float SUPERNOVA_BURST_MAX_STRENGTH = 25f;

	/// <summary>
	/// The minimum, 3, sits below SUPERNOVA_BURST_MAX_STRENGTH, 25.
	/// </summary>
	public const float SUPERNOVA_BURST_MIN_STRENGTH = 3f;

	/// <summary>
	/// The only negative constant here; it is typed short, like SUPERNOVA_DURATION and
	/// SUPERNOVA_CD.
	/// </summary>
	public const short SUPERNOVA_CHARGE_TIME = -241;

	public const short SUPERNOVA_DURATION = 300;

	public const short SUPERNOVA_CD = 901;

	public const int MUZZLE_RESET_TICK = 90;

	/// <summary>
	/// This float is the nearest single-precision value to 1/60, whose exact decimal is 0.0166…
	/// repeating.
	/// </summary>
	public const float DELTA_TIME = 0.016666668f;

	/// <summary>
	/// A double of one millionth, unlike DELTA_TIME, which is a float.
	/// </summary>
	public const double eps = 1e-06;

	/// <summary>
	/// ID and the field id are separate members that C# tells apart by case; this one has both a
	/// getter and a setter.
	/// </summary>
	public int ID
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			throw null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			throw null;
		}
	}

	/// <summary>
	/// Getter-only, so callers can read it but never assign it; the same holds for every property
	/// from here through supernova_strength.
	/// </summary>
	public bool isWorking
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			throw null;
		}
	}

	public bool inSupernova
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			throw null;
		}
	}

	public bool supernovaCharging
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			throw null;
		}
	}

	public bool supernovaBursting
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			throw null;
		}
	}

	public bool supernovaOnCD
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			throw null;
		}
	}

	public bool canStartSupernova
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			throw null;
		}
	}

	public float supernova_strength
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			throw null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void BeforeRemove(SkillSystem skillSystem)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void StopContinuousSkill(SkillSystem skillSystem)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Reset()
	{
		throw null;
	}

	/// <summary>
	/// BinaryWriter output carries no field names, so whatever reads it back must consume values in
	/// the same order and with the same types.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Export(BinaryWriter w)
	{
		throw null;
	}

	/// <summary>
	/// Reads from a BinaryReader, which returns values purely by stream position, so its read order
	/// has to match what Export wrote.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Import(BinaryReader r)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetPCState(PowerConsumerComponent[] pcPool, float power)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void InternalUpdate(long time, float power, PlanetFactory factory, SkillSystem skillSystem, PrefabDesc pdesc)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void PostGameTick(PlanetFactory factory, PrefabDesc pdesc, AnimData[] entityAnimPool, long gameTick, float power)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool DetermineSearchTarget(long time)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Search(PlanetFactory factory, PrefabDesc pdesc, long gameTick)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Search_Default(PlanetFactory factory, PrefabDesc pdesc, long gameTick)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Search_Gauss(PlanetFactory factory, PrefabDesc pdesc, long gameTick)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Search_Laser(PlanetFactory factory, PrefabDesc pdesc, long gameTick)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Search_Cannon(PlanetFactory factory, PrefabDesc pdesc, long gameTick)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Search_Plasma(PlanetFactory factory, PrefabDesc pdesc, long gameTick)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Search_Missile(PlanetFactory factory, PrefabDesc pdesc, long gameTick)
	{
		throw null;
	}

	/// <summary>
	/// EnemyData[] is passed as an array reference, so the callee sees the caller's pool and not a
	/// copy.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Aim(PlanetFactory factory, EnemyData[] spaceEnemyPool, PrefabDesc pdesc, float power)
	{
		throw null;
	}

	/// <summary>
	/// targetDir is passed by ref, so the callee works on the caller's vector and any write to it
	/// is visible after the call; the other Aim_ variants share this signature.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Aim_Default_Ground(PrefabDesc pdesc, float power, ref Vector3 targetDir)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Aim_Default_Space(PrefabDesc pdesc, float power, ref Vector3 targetDir)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Aim_Gauss(PrefabDesc pdesc, float power, ref Vector3 targetDir)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Aim_Laser(PrefabDesc pdesc, float power, ref Vector3 targetDir)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Aim_Cannon(PrefabDesc pdesc, float power, ref Vector3 targetDir)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Aim_Plasma(PrefabDesc pdesc, float power, ref Vector3 targetDir)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Aim_Missile(PrefabDesc pdesc, float power, ref Vector3 targetDir)
	{
		throw null;
	}

	/// <summary>
	/// combatUpgradeData is passed by ref, so the struct is not copied and the callee can write
	/// into the caller's instance.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Shoot(PlanetFactory factory, EnemyData[] spaceEnemyPool, PrefabDesc pdesc, int[] consumeRegister, float power, long gameTick, ref CombatUpgradeData combatUpgradeData)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Shoot_Gauss(PlanetFactory factory, PrefabDesc pdesc, int[] consumeRegister, float power, long gameTick, ref CombatUpgradeData combatUpgradeData)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Shoot_Laser(PlanetFactory factory, PrefabDesc pdesc, int[] consumeRegister, float power, long gameTick, ref CombatUpgradeData combatUpgradeData)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Shoot_Cannon(PlanetFactory factory, PrefabDesc pdesc, int[] consumeRegister, float power, long gameTick, ref CombatUpgradeData combatUpgradeData)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Shoot_Plasma(PlanetFactory factory, EnemyData[] spaceEnemyPool, PrefabDesc pdesc, int[] consumeRegister, float power, long gameTick, ref CombatUpgradeData combatUpgradeData)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Shoot_Missile(PlanetFactory factory, EnemyData[] spaceEnemyPool, PrefabDesc pdesc, int[] consumeRegister, float power, long gameTick, ref CombatUpgradeData combatUpgradeData)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool DeterminActiveEnemyUnits(bool isSpace, long time)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ActiveEnemyUnits_Ground(PlanetFactory factory, PrefabDesc pdesc)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ActiveEnemyUnits_Space(PlanetFactory factory, PrefabDesc pdesc)
	{
		throw null;
	}

	/// <summary>
	/// enemyPos is taken by ref to avoid copying the vector, while the two pitch ranges are plain
	/// doubles.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool CheckAttackPitchAngle(ref Vector3 enemyPos, double pitchDownRange, double pitchUpRange)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool CheckEnemyIsInAttackRange(PlanetFactory factory, PrefabDesc pdesc, ref EntityData entity, ref SkillTarget target)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool CheckTargetValidBeforeShoot(PlanetFactory factory, EnemyData[] spaceEnemyPool, PrefabDesc pdesc, float sqrDist)
	{
		throw null;
	}

	/// <summary>
	/// Both VectorLF3 positions are passed by ref alongside the StarData and SpaceSector arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool IsPlanetaryOcclusion(StarData star, SpaceSector sector, ref VectorLF3 targetUPos, ref VectorLF3 selfUPos)
	{
		throw null;
	}

	/// <summary>
	/// The language requires both out values to be assigned before a normal return, so callers
	/// receive hpBudgetProp and hpThresholdMin together.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CalculateDamageOverflow_Default(ref CombatStat combatStat, float sqrRangeRatio, out float hpBudgetProp, out float hpThresholdMin)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetTargetBelt(int beltId)
	{
		throw null;
	}

	/// <summary>
	/// Every parameter is optional, so a bare call passes needSearch false, factory and pdesc null
	/// and gameTick 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetNullTarget(bool needSearch = false, PlanetFactory factory = null, PrefabDesc pdesc = null, long gameTick = 0L)
	{
		throw null;
	}

	/// <summary>
	/// Takes the item id as an int but the count and inc as shorts, the same type as the itemCount
	/// and itemInc fields.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool SetNewItem(int _itemId, short _count, short _inc)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ClearItem()
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ClearItemTurret()
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LoadAmmo(int[] consumeRegister)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetSupernova()
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CancelSupernova()
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetGroup(int newGroup)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vector3 GetAimEnemyDir_Default(ref EnemyData enemy, ref EntityData entity, PlanetFactory factory, PrefabDesc pdesc)
	{
		throw null;
	}

	/// <summary>
	/// Overload of the method above; it differs only by the extra out float, which gives callers a
	/// second result.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vector3 GetAimEnemyDir_Default(ref EnemyData enemy, ref EntityData entity, PlanetFactory factory, PrefabDesc pdesc, out float sqrToDist)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vector3 GetAimEnemyDir_Cannon(ref EnemyData enemy, ref EntityData entity, PlanetFactory factory, PrefabDesc pdesc)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vector3 GetAimEnemyDir_Missile(ref EnemyData enemy, ref EntityData entity, PlanetFactory factory, PrefabDesc pdesc)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public float GetSqrToDist(ref EnemyData enemy, ref EntityData entity, PlanetFactory factory)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void TurretDirLerp(ref Vector3 targetDir, float t)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetStateToAim_Default(ref Vector3 targetDir, float aimSpeed)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetStateToAim_Missile()
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void BeltUpdate(CargoTraffic cargoTraffic)
	{
		throw null;
	}

	/// <summary>
	/// Takes a Quaternion and a single float, and returns a full Vector3.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vector3 QRotateVectorY(Quaternion q, float vy)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public Vector3 CalculateMuzzleWorldPosition(float muzzleY, ref EntityData entity)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool IsAirEnemy(int protoId)
	{
		throw null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public uint CalculateAnimState(float power)
	{
		throw null;
	}
}

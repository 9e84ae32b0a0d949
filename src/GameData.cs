/*
 * Declares one object that gathers a game session's top-level state as public fields: galaxy,
 * factories with a separate count, Dyson spheres, transport, trash, statistics, preferences,
 * history, screenshot bytes and a view position and rotation. The local star, local planet and
 * main player sit in private fields behind properties that read and write them directly, with no
 * checks. Methods for ticking, drawing, moving between stars and planets, and binary export and
 * import are declared on the same object.
 */
using System.IO;

public class GameData
{
    /// <summary>
    /// A plain int that sits next to the PATCH_ constants below; nothing shown ties its value to
    /// them.
    /// </summary>
    public int patch;
    /// <summary>
    /// const values are compiled into every caller that reads them, so renumbering one only reaches
    /// other assemblies after they are rebuilt.
    /// </summary>
    public const int PATCH_UPGRADE_PC = 1;
    public const int PATCH_UPGRADE_ANIM = 2;
    public const int PATCH_UPGRADE_MONITOR = 3;
    public const int PATCH_LAB_INC_ERROR = 4;
    public const int PATCH_GAMMA_INC_ERROR = 5;
    public const int PATCH_ADVMINER_BUG = 6;
    public const int PATCH_UPGRADE_DISPENSER_AND_STATION = 7;
    public const int PATCH_CARRYING_CAPACITY_OF_COURIER = 8;
    public const int PATCH_STATION_WARPER_MAX_COUNT = 9;
    public const int PATCH_BATTLE_BASE_FLEET_PORT = 10;
    public const int PATCH_REMOVE_EMPTY_FLEETS = 11;
    public const int PATCH_REMOTE_REMOVE_BASEPIT = 12;
    public const int PATCH_REMOVE_UNOWNED_UNITS = 13;
    /// <summary>
    /// CURRENT_PATCH is its own literal and is not computed from the list: today 13 matches the
    /// last constant, PATCH_REMOVE_UNOWNED_UNITS, but adding a constant at 14 leaves it at 13 until
    /// it is edited too.
    /// </summary>
    public const int CURRENT_PATCH = 13;
    /// <summary>
    /// These references are public fields, so any code can replace one outright, including with
    /// null; nothing in this class checks them on assignment.
    /// </summary>
    public AccountData account;
    public string gameName;
    public GameDesc gameDesc;
    public GalaxyData galaxy;
    public GameHistoryData history;
    /// <summary>
    /// Both flags are private and default to false, as C# bool fields do, until something assigns
    /// them.
    /// </summary>
    private bool _hidePlayerModel;
    private bool _disableController;
    public GameStatData statistics;
    public GamePrefsData preferences;
    public PlanetFactory[] factories;
    /// <summary>
    /// factoryCount is a separate int from factories; no shown code keeps it equal to or below
    /// factories.Length.
    /// </summary>
    public int factoryCount;
    public SpaceSector spaceSector;
    public GalacticTransport galacticTransport;
    public TrashSystem trashSystem;
    public DysonSphere[] dysonSpheres;
    public MilestoneSystem milestoneSystem;
    public GameAchievementData gameAchievement;
    public ABN.GameAbnormalityData_0925 abnormalData;
    public byte[] screenShot;
    public VectorLF3 relativePos;
    public UnityEngine.Quaternion relativeRot;
    public VectorLF3 starmapViewPos;
    /// <summary>
    /// Backing fields for localStar, localPlanet and mainPlayer; the properties below return and
    /// store these directly.
    /// </summary>
    private StarData _localStar;
    private PlanetData _localPlanet;
    private Player _mainPlayer;
    public StarData starmapViewStar;
    private CustomMission _guideMission;
    public WarningSystem warningSystem;
    public bool demoTicked;

    /// <summary>
    /// NoInlining stops the JIT from folding this method into its callers, so each call stays a
    /// separate frame; the same attribute is set on every method and accessor in the class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool NewGame(GameDesc _gameDesc)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Destroy()
    {
        throw null;
    }

    #region Variables
    public bool hidePlayerModel
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            throw null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            throw null;
        }
    }

    public bool disableController
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            throw null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            throw null;
        }
    }

    /// <summary>
    /// The setter stores the value as given and the getter returns it unchanged, so null assigned
    /// here comes back as null.
    /// </summary>
    public StarData localStar
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return this._localStar;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            this._localStar = value;
        }
    }

    /// <summary>
    /// Same pass-through as localStar: no validation, and the last value written is what every
    /// later read sees.
    /// </summary>
    public PlanetData localPlanet
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return this._localPlanet;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            this._localPlanet = value;
        }
    }

    /// <summary>
    /// Same pass-through pattern over _mainPlayer; replacing it swaps the player reference for
    /// every later reader.
    /// </summary>
    public Player mainPlayer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return this._mainPlayer;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            this._mainPlayer = value;
        }
    }

    /// <summary>
    /// Get-only, so callers can read it but cannot assign it.
    /// </summary>
    public PlanetFactory localLoadedPlanetFactory
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            throw null;
        }
    }

    public CustomMission guideMission
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            throw null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            throw null;
        }
    }

    /// <summary>
    /// guideRunning and guideComplete are both get-only bool properties; neither has a setter.
    /// </summary>
    public bool guideRunning
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            throw null;
        }
    }

    public bool guideComplete
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            throw null;
        }
    }

    public bool isLandReady
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            throw null;
        }
    }
    #endregion

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ArrivePlanet(PlanetData planet)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void LeavePlanet()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ArriveStar(StarData star)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void LeaveStar()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void OnActivePlanetLoaded(PlanetData planet)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void OnActivePlanetFactoryLoaded(PlanetData planet)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PlanetFactory GetOrCreateFactory(PlanetData planet)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetForNewGame()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetReady()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void InitLandingPlace()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void StartStandardModeGuide()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SkipStandardModeGuide()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void EndStandardModeGuide(bool startGame = true)
    {
        throw null;
    }

    /// <summary>
    /// The out parameters must be assigned by this method before it returns, so callers need not
    /// initialise them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void QueryNearestStarPlanet(VectorLF3 uPos, out StarData nearestStar, out PlanetData nearestPlanet)
    {
        throw null;
    }

    /// <summary>
    /// ref parameters must already be assigned by the caller before the call, and the method may
    /// read or replace them; this differs from QueryNearestStarPlanet's out parameters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void GetNearestStarPlanet(ref StarData nearestStar, ref PlanetData nearestPlanet)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool DetermineLocalPlanet()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void DetermineRelative()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public long GetClusterSeedKey()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DysonSphere CreateDysonSphere(int starIndex)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public long GetDysonSphereTotalGen()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetAllStellarStationMaxWarperCount(int count)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void GameTick(long time)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Update()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void LateUpdate()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void OnDraw(int frame, bool disableLogisticShip, bool disableTrash)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void OnPostDraw()
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Export(BinaryWriter w)
    {
        throw null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Import(BinaryReader r)
    {
        throw null;
    }

    /// <summary>
    /// Static, so a caller can read a GameDesc from a BinaryReader without first creating a
    /// GameData.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static GameDesc ImportGameDesc(BinaryReader r)
    {
        throw null;
    }

    /// <summary>
    /// Also static and reader-based like ImportGameDesc, so it needs no GameData instance either.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static ClusterPropertyData ImportGamePropertyData(BinaryReader r)
    {
        throw null;
    }
}

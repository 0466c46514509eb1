// Stand-in for the game itself (its global namespace): not the game, only the members the plugin
// calls and the game's own flow behind them (a hit, a death, a kill message, an object leaving the
// world), so that the plugin's Harmony patches see them. The host plays the world's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

public class Localization
{
    /// <summary>Null until the host sets a language.</summary>
    public static Localization instance;

    private readonly string langue;

    public Localization(string langue)
    {
        this.langue = langue;
    }

    public string GetSelectedLanguage()
    {
        return langue;
    }

    /// <summary>No translation table here: the text is given back as it is.</summary>
    public string Localize(string texte)
    {
        return texte;
    }
}

public class Talker
{
    public enum Type
    {
        Shout
    }
}

public class Terminal
{
    public void AddString(string texte)
    {
        Console.WriteLine(texte);
    }

    /// <summary>A line typed in this console: the command named by its first word runs, with the other words.</summary>
    public void TryRunCommand(string ligne)
    {
        string[] mots = ligne.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        Jotunn.Entities.ConsoleCommand commande = mots.Length > 0 ? Jotunn.Managers.CommandManager.Instance.Trouver(mots[0]) : null;
        if (commande == null)
            AddString("Unknown command: " + ligne);
        else
            commande.Run(mots.Skip(1).ToArray(), this);
    }
}

public class Chat : Terminal
{
    public static Chat instance;

    public void SendText(Talker.Type type, string texte)
    {
        Console.WriteLine("[" + type + "] " + texte);
    }
}

public class Heightmap
{
    public enum Biome
    {
        None, Meadows, Swamp, Mountain, BlackForest, Plains, AshLands, DeepNorth, Ocean, Mistlands
    }
}

public class HitData
{
    public enum HitType
    {
        EnemyHit, PlayerHit, Fall, Drowning, Burning, CinderFire, AshlandsLava, AshlandsOcean, Freezing,
        Poisoned, Smoke, Tree, EdgeOfWorld, Cart, Boat, Impact, Structural, Stalagtite, Turret, Catapult,
        DrawBridge, Incinerator, Self
    }

    public HitType m_hitType;
    public float m_damage;
    private Character attaquant;

    public Character GetAttacker()
    {
        return attaquant;
    }

    public void SetAttacker(Character attacker)
    {
        attaquant = attacker;
    }
}

public enum PlayerStatType
{
    Deaths, BossKills,
    DeathByEnemyHit, DeathByPlayerHit, DeathByFall, DeathByDrowning, DeathByBurning, DeathByCinderFire,
    DeathByAshlandsLava, DeathByAshlandsOcean, DeathByFreezing, DeathByPoisoned, DeathBySmoke, DeathByTree,
    DeathByEdgeOfWorld, DeathByCart, DeathByBoat, DeathByImpact, DeathByStructural, DeathByStalagtite,
    DeathByTurret, DeathByCatapult, DeathByDrawBridge, DeathByIncinerator, DeathBySelf
}

public class PlayerStats
{
    public Dictionary<PlayerStatType, float> m_stats = new Dictionary<PlayerStatType, float>();
}

public class PlayerProfile
{
    private readonly string nom;
    public List<PlayerStats> m_playerStats = new List<PlayerStats> { new PlayerStats() };

    public PlayerProfile(string nom)
    {
        this.nom = nom;
    }

    public string GetName()
    {
        return nom;
    }

    internal void IncrementStat(PlayerStatType type)
    {
        float valeur;
        m_playerStats[0].m_stats.TryGetValue(type, out valeur);
        m_playerStats[0].m_stats[type] = valeur + 1;
    }
}

public class Game
{
    public static Game instance;

    private readonly PlayerProfile profil;
    public bool m_shuttingDown;

    public Game(PlayerProfile profil)
    {
        this.profil = profil;
    }

    public PlayerProfile GetPlayerProfile()
    {
        return profil;
    }

    public bool IsShuttingDown()
    {
        return m_shuttingDown;
    }

    /// <summary>The kill message: a boss adds one to the profile's BossKills.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RPC_RegisterKill(long sender, string enemyName, int bossNumber)
    {
        if (bossNumber > 0)
            profil.IncrementStat(PlayerStatType.BossKills);
    }
}

public struct ZDOID : IEquatable<ZDOID>
{
    public static readonly ZDOID None = new ZDOID(0, 0);

    private readonly long utilisateur;
    private readonly uint numero;

    public ZDOID(long userID, uint id)
    {
        utilisateur = userID;
        numero = id;
    }

    public bool Equals(ZDOID autre)
    {
        return utilisateur == autre.utilisateur && numero == autre.numero;
    }

    public override bool Equals(object autre)
    {
        return autre is ZDOID && Equals((ZDOID)autre);
    }

    public override int GetHashCode()
    {
        return utilisateur.GetHashCode() ^ numero.GetHashCode();
    }

    public static bool operator ==(ZDOID a, ZDOID b)
    {
        return a.Equals(b);
    }

    public static bool operator !=(ZDOID a, ZDOID b)
    {
        return !a.Equals(b);
    }
}

public class ZDO
{
    public ZDOID m_uid;
}

/// <summary>The world's network objects; a new instance is a new world, counting its ids from one.</summary>
public class ZDOMan
{
    public static ZDOMan instance;

    private readonly long session;
    private uint prochain;
    private readonly Dictionary<ZDOID, ZDO> objets = new Dictionary<ZDOID, ZDO>();

    public ZDOMan(long sessionID)
    {
        session = sessionID;
    }

    public ZDO GetZDO(ZDOID id)
    {
        ZDO zdo;
        return objets.TryGetValue(id, out zdo) ? zdo : null;
    }

    public ZDO CreateNewZDO()
    {
        ZDO zdo = new ZDO { m_uid = new ZDOID(session, ++prochain) };
        objets[zdo.m_uid] = zdo;
        return zdo;
    }

    public void DestroyZDO(ZDO zdo)
    {
        objets.Remove(zdo.m_uid);
    }
}

public class Character
{
    public string m_name;
    public int m_level;
    public int m_bossNumber;
    public bool m_tamed;
    public float m_health = 100f;
    protected HitData m_lastHit;
    private readonly ZDO zdo;

    /// <summary>The character enters the current world.</summary>
    public Character(string name, int level)
    {
        m_name = name;
        m_level = level;
        zdo = ZDOMan.instance != null ? ZDOMan.instance.CreateNewZDO() : null;
    }

    public int GetLevel()
    {
        return m_level;
    }

    public virtual bool IsPlayer()
    {
        return false;
    }

    public bool IsTamed()
    {
        return m_tamed;
    }

    public string GetHoverName()
    {
        return m_name;
    }

    public ZDOID GetZDOID()
    {
        return zdo != null ? zdo.m_uid : ZDOID.None;
    }

    /// <summary>The hit is kept as the last one; at zero health the character dies.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Damage(HitData hit)
    {
        m_lastHit = hit;
        m_health -= hit.m_damage;
        if (m_health <= 0f)
            OnDeath();
    }

    /// <summary>A monster's death: the kill message while it still exists, then it leaves the world.</summary>
    protected virtual void OnDeath()
    {
        if (Game.instance != null)
            Game.instance.RPC_RegisterKill(0L, m_name, m_bossNumber);
        if (zdo != null && ZDOMan.instance != null)
            ZDOMan.instance.DestroyZDO(zdo);
    }
}

public class Player : Character
{
    public static Player m_localPlayer;

    private string nom = "...";
    private int modele;
    private Heightmap.Biome biome;
    public Dictionary<string, string> m_customData = new Dictionary<string, string>();

    public Player(string name, int model, Heightmap.Biome biome) : base("Player", 1)
    {
        nom = name ?? nom;
        modele = model;
        this.biome = biome;
    }

    public override bool IsPlayer()
    {
        return true;
    }

    public string GetPlayerName()
    {
        return nom;
    }

    public int GetPlayerModel()
    {
        return modele;
    }

    public Heightmap.Biome GetCurrentBiome()
    {
        return biome;
    }

    /// <summary>The local character's death first adds one to the profile's Deaths and DeathBy stats.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnDeath()
    {
        PlayerProfile profil = Game.instance != null ? Game.instance.GetPlayerProfile() : null;
        if (this != m_localPlayer || profil == null)
            return;
        profil.IncrementStat(PlayerStatType.Deaths);
        profil.IncrementStat((PlayerStatType)Enum.Parse(typeof(PlayerStatType), "DeathBy" + m_lastHit.m_hitType));
    }
}

/*
 * End-to-end tests load the plugin once through Hote.Charger over a temporary settings folder,
 * then drive it with the same typed lines the example reads. Chargement, an xUnit class fixture,
 * writes a settings file before loading, so the tests can check how startup rewrote it. Each test
 * starts a fresh Hote, which resets the world, game, chat and local character. Settings change by
 * binding the same key and assigning Value, which writes the file. Tests that switch a setting off
 * restore it in finally, because every test shares the one plugin.
 */
using System;
using System.IO;
using BepInEx;
using Example;
using SagaSixVikings;
using Xunit;

/// <summary>
/// The plugin loaded once, as the example loads it, over a settings file that a player already has:
/// an older default French list for falls, and a list of his own for fire.
/// </summary>
public class Chargement
{
    public readonly string Fichier;
    public readonly Plugin Plugin;

    public Chargement()
    {
        // ConfigPath must be set before Charger, because the plugin's constructor builds its
        // ConfigFile from it.
        Paths.ConfigPath = Path.Combine(Path.GetTempPath(), "saga-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Paths.ConfigPath);
        Fichier = Path.Combine(Paths.ConfigPath, Plugin.ModGuid + ".cfg");
        // The file holds the old default French list for falls, which startup should replace, and
        // a player's own fire line, which it must keep.
        File.WriteAllText(Fichier, "[Messages]\n\nChute = " + SagaMessages.Anciennes["Chute"] + "\n\nFeu = Le feu de {nom}.\n");
        Plugin = Hote.Charger();
    }
}

/// <summary>The four jobs, driven line by line as the example plays them; the game's state is static.</summary>
public class TravauxTests : IClassFixture<Chargement>
{
    private readonly Chargement chargement;
    private readonly StringWriter sortie = new StringWriter();
    private readonly StringWriter erreurs = new StringWriter();

    public TravauxTests(Chargement chargement)
    {
        this.chargement = chargement;
        // xUnit builds a new instance for each test, so each test captures its own output and
        // errors.
        Console.SetOut(sortie);
        Console.SetError(erreurs);
    }

    private Hote Jouer(params string[] lignes)
    {
        var hote = new Hote();
        Continuer(hote, lignes);
        return hote;
    }

    private static void Continuer(Hote hote, params string[] lignes)
    {
        foreach (string ligne in lignes)
            hote.Jouer(ligne);
    }

    private void Regler(string section, string cle, string valeur)
    {
        chargement.Plugin.Config.Bind(section, cle, "", "").Value = valeur;
    }

    private void Regler(string cle, bool valeur)
    {
        chargement.Plugin.Config.Bind("General", cle, true, "").Value = valeur;
    }

    private string[] Lignes()
    {
        // Blank lines are dropped and the rest trimmed; the buffer is then cleared, so the next
        // call sees only new output.
        string[] lignes = sortie.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        sortie.GetStringBuilder().Clear();
        return lignes;
    }

    [Fact]
    public void LeDemarrageRemplaceUneAncienneListeEtGardeCelleDuJoueur()
    {
        string fichier = File.ReadAllText(chargement.Fichier);
        Assert.Contains("\nChute = " + SagaMessages.Francais["Chute"] + "\n", fichier);
        Assert.Contains("\nFeu = Le feu de {nom}.\n", fichier);
        Assert.Contains("\nAnnonces = true\n", fichier);
        Jouer("langue French", "perso Egil 0 Swamp", "mort Burning");
        Assert.Equal(new[] { "[Shout] Le feu de Egil." }, Lignes());
    }

    [Fact]
    public void UneMortEstCrieeAvecSaCauseSonLieuEtSonTueur()
    {
        Regler("Messages", "Monstre", "{nom} {lieu} : {tueur}, {n}.");
        Regler("Messages (English)", "Monstre", "{name} {place}: {killer}, {n}.");
        Hote hote = Jouer("langue French", "perso Egil 0 Swamp", "mort EnemyHit Draugr 2", "langue English", "mort EnemyHit Troll 3");
        // Level 2 reads as 1 star and level 3 as 2. {n} goes 1re then 2nd, counting the
        // character's deaths across the language switch.
        Assert.Equal(new[] { "[Shout] Egil dans les Marais : Draugr (1 étoile), 1re.", "[Shout] Egil in the Swamp: Troll (2 stars), 2nd." }, Lignes());
        Regler("Annonces", false);
        try { Continuer(hote, "mort EnemyHit Troll 3"); }
        finally { Regler("Annonces", true); }
        Assert.Empty(Lignes());
    }

    [Fact]
    public void LaCauseSuitLeTueurEtUneListeVideePasseAuDefaut()
    {
        Regler("Messages", "SoiMeme", "{nom} s'est eu{e} {lieu}.");
        Regler("Messages", "Joueur", "{tueur} a eu {nom}.");
        Regler("Messages", "Defaut", "{nom}, {il/elle} aussi.");
        Regler("Messages", "Noyade", " | ");
        Hote hote = Jouer("langue French");
        // A character that the game doesn't name yet takes its profile's name.
        Game.instance = new Game(new PlayerProfile("Runa"));
        Player.m_localPlayer = new Player(null, 1, Heightmap.Biome.None);
        Continuer(hote, "mort Burning moi", "mort PlayerHit joueur Bob", "mort EnemyHit", "mort Drowning");
        // Model 1 gives the feminine forms. A Noyade list of only blanks falls back to Defaut, as
        // EnemyHit does with no killer.
        Assert.Equal(new[] { "[Shout] Runa s'est eue.", "[Shout] Bob a eu Runa.", "[Shout] Runa, elle aussi.", "[Shout] Runa, elle aussi." }, Lignes());
    }

    [Fact]
    public void UnMonstreEtoileTueEstCompteAuPersonnage()
    {
        Jouer("perso Egil 0 Swamp", "touche Troll 3", "touche Draugr 2", "touche Loup 4", "touche Greyling 1", "tue Troll", "tue Draugr", "tue Loup", "tue Greyling");
        // Troll at 3 and Loup at 4 both count under Etoiles2, Draugr at 2 under Etoiles1, and
        // Greyling at level 1 counts nowhere.
        Assert.Equal("2", Player.m_localPlayer.m_customData["SagaSixVikings.Etoiles2"]);
        Assert.Equal("1", Player.m_localPlayer.m_customData["SagaSixVikings.Etoiles1"]);
    }

    [Fact]
    public void SeulesLesTouchesDuPersonnageSurDesMonstresNonBossComptent()
    {
        Hote hote = Jouer("perso Egil 0 Swamp", "touche Eikthyr 3", "tue Eikthyr 1");
        var loup = new Character("Loup", 3) { m_tamed = true };
        Hote.Frapper(loup, 1000f, HitData.HitType.PlayerHit, Player.m_localPlayer);
        // A Troll that someone else hits and kills.
        Hote.Frapper(new Character("Troll", 3), 1000f, HitData.HitType.PlayerHit, null);
        Continuer(hote, "attendre 1");
        Assert.Empty(Player.m_localPlayer.m_customData);
        // Only the boss kill reaches BossKills. The boss, the tamed wolf and the Troll with no
        // attacker add no star count.
        Assert.Equal(1f, Game.instance.GetPlayerProfile().m_playerStats[0].m_stats[PlayerStatType.BossKills]);
    }

    [Fact]
    public void UnNouveauMondeOublieLesTouchesEtUnMondeFermeLesAbandonne()
    {
        Jouer("perso Egil 0 Swamp", "touche Troll 3");
        // The new world counts its ids from one again: its Troll takes the old Troll's id.
        Hote hote = Jouer("perso Egil 0 Swamp", "tue Troll");
        // Hits from the earlier world are forgotten, so the new Troll with the same id is not
        // credited.
        Assert.Empty(Player.m_localPlayer.m_customData);

        var troll = new Character("Troll", 3);
        Hote.Frapper(troll, 1f, HitData.HitType.PlayerHit, Player.m_localPlayer);
        Hote.Frapper(troll, 1000f, HitData.HitType.PlayerHit, Player.m_localPlayer);
        Game partie = Game.instance;
        // With no game for one frame the pending kill is abandoned, so restoring the game
        // afterwards credits nothing.
        Game.instance = null;
        Continuer(hote, "attendre 1");
        Game.instance = partie;
        Continuer(hote, "attendre 1");
        Assert.Empty(Player.m_localPlayer.m_customData);
    }

    [Fact]
    public void LaSagaEstCrieeOuEcriteDansLaConsole()
    {
        Hote hote = Jouer("langue French", "saga", "perso Egil 0 Swamp", "mort Fall", "touche Troll 3", "tue Troll", "saga");
        string[] lignes = Lignes();
        // Without a character, saga prints a notice to the console instead of shouting.
        Assert.Equal("La saga se consulte en jeu, avec un personnage.", lignes[0]);
        Assert.Equal("[Shout] Saga d'Egil : 1 mort (chute x1) - aucun boss vaincu - 1 monstre étoilé tué (dont 1 à deux étoiles)", lignes[^1]);
        // With SagaVisibleParTous off, the summary goes to the console without [Shout].
        Regler("SagaVisibleParTous", false);
        try { Continuer(hote, "langue English", "saga"); }
        finally { Regler("SagaVisibleParTous", true); }
        Assert.Equal(new[] { "Saga of Egil: 1 death (fall x1) - no bosses defeated - 1 starred monster killed (with two stars)" }, Lignes());
    }

    [Fact]
    public void UneErreurDeLaSagaEstJourniseeSansSortirDansLaConsole()
    {
        Hote hote = Jouer("perso Egil 0 Swamp");
        // An empty stats list makes the summary fail: the error is logged under the mod's name and
        // nothing reaches the console.
        Game.instance.GetPlayerProfile().m_playerStats.Clear();
        Continuer(hote, "saga");
        Assert.Empty(Lignes());
        Assert.Contains("[Error  :" + Plugin.ModNom + "]", erreurs.ToString());
    }
}

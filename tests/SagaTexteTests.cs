/*
 * Unit tests pin the static text helpers of SagaTexte: ordinals in French and English, token
 * replacement with gendered forms, starred names, places and causes, the three-cause summary,
 * splitting and drawing lines, and counter parsing with setting migration. Each test calls the
 * helpers directly with no game state, so the tests do not depend on one another.
 */
using System;
using System.Collections.Generic;
using SagaSixVikings;
using Xunit;

public class SagaTexteTests
{
    [Fact]
    public void OrdinalSuitLaLangueEtLesExceptionsAnglaises()
    {
        Assert.Equal("1re", SagaTexte.Ordinal(1));
        Assert.Equal("14e", SagaTexte.Ordinal(14));
        // Zero and negative ranks both come out as first, in either language.
        Assert.Equal("1re", SagaTexte.Ordinal(0));
        Assert.Equal("1st", SagaTexte.Ordinal(-3, false));
        // 102 takes nd while 112 takes th, so the teens rule is applied to the last two digits,
        // not only to numbers below 20.
        Assert.Equal("102nd", SagaTexte.Ordinal(102, false));
        Assert.Equal("23rd", SagaTexte.Ordinal(23, false));
        Assert.Equal("112th", SagaTexte.Ordinal(112, false));
        Assert.Equal("14th", SagaTexte.Ordinal(14, false));
    }

    [Fact]
    public void RendreRemplaceLesJetonsEtLesFormesDuGenre()
    {
        var valeurs = SagaTexte.Valeurs("Egil", "2e", "Troll", "");
        // Tokens match in any case, and a capital in the token capitalises the value ({NOM} gives
        // Egil, {Tueur} gives Troll). An empty {lieu} also takes the spaces around it, leaving
        // "mort," with no gap.
        Assert.Equal("Egil est mort, Troll 2e.", SagaTexte.Rendre("{NOM} est mort{e} {lieu} , {Tueur} {n}.", valeurs, false));
        // The last argument chooses the feminine: false takes the part before the slash and leaves
        // {e} empty.
        Assert.Equal("Il est mort, lui-même", SagaTexte.Rendre("{Il/Elle} est mort{e}, {lui/elle}-même", valeurs, false));
        // True takes everything after the first slash, so {x/y/z} gives y/z.
        Assert.Equal("Elle est morte, y/z", SagaTexte.Rendre("{Il/Elle} est mort{e}, {x/y/z}", valeurs, true));
        // An unknown token stays as written, and English names such as {name} read the same
        // values.
        Assert.Equal("{inconnu} Egil", SagaTexte.Rendre("{inconnu} {name}", valeurs, true));
        // A null killer renders as nothing, and a null template gives an empty string.
        Assert.Equal("Egil", SagaTexte.Rendre("{nom}{killer}", SagaTexte.Valeurs("Egil", "1re", null, ""), false));
        Assert.Equal("", SagaTexte.Rendre(null, valeurs, false));
    }

    [Fact]
    public void LesNomsEtoilesLesLieuxEtLesCausesInconnus()
    {
        // Level 1 is a plain monster; the stars shown are the level minus one, so level 3 shows 2
        // stars.
        Assert.Equal("Troll", SagaTexte.NomAvecEtoiles("Troll", 1));
        Assert.Equal("Troll (1 étoile)", SagaTexte.NomAvecEtoiles("Troll", 2));
        Assert.Equal("Troll (2 stars)", SagaTexte.NomAvecEtoiles("Troll", 3, false));
        Assert.Equal("in the Swamp", SagaTexte.Lieu("Swamp", false));
        Assert.Equal("", SagaTexte.Lieu("None"));
        Assert.Equal("Feu", SagaTexte.Cause("CinderFire"));
        Assert.Equal(SagaTexte.CauseDefaut, SagaTexte.Cause(null));
        Assert.Equal("mystery", SagaTexte.Libelle("Inconnue", false));
    }

    [Fact]
    public void LeResumeGardeLesTroisCausesLesPlusFrequentes()
    {
        var causes = new Dictionary<string, int> { { "Chute", 2 }, { "Feu", 2 }, { "Noyade", 5 }, { "Arbre", 1 }, { "Froid", 0 } };
        // Arguments five and six add up to the starred total: 2 + 1 gives 3 starred kills, 1 of
        // them with two stars. Among the causes, Arbre at 1 and Froid at 0 drop out behind the top
        // three.
        Assert.Equal("Saga d'Egil : 10 morts (noyade x5, chute x2, feu x2) - 1 boss vaincu - 3 monstres étoilés tués (dont 1 à deux étoiles)",
            SagaTexte.Resume("Egil", 10, causes, 1, 2, 1));
        // The tie-break follows the displayed label: "fall" before "fire", but "drowning" first.
        Assert.Equal("Saga of Egil: 10 deaths (drowning x5, fall x2, fire x2) - 2 bosses defeated - 1 starred monster killed (with two stars)",
            SagaTexte.Resume("Egil", 10, causes, 2, 0, 1, false));
        // Zero counts read as aucune or aucun, never 0.
        Assert.Equal("Saga de Runolf : aucune mort - aucun boss vaincu - aucun monstre étoilé tué",
            SagaTexte.Resume("Runolf", 0, new Dictionary<string, int>(), 0, 0, 0));
        // The tests expect d' before Yngvi and de before Yara.
        Assert.StartsWith("Saga d'Yngvi :", SagaTexte.Resume("Yngvi", 0, new Dictionary<string, int>(), 0, 0, 0));
        Assert.StartsWith("Saga de Yara :", SagaTexte.Resume("Yara", 0, new Dictionary<string, int>(), 0, 0, 0));
        Assert.EndsWith("3 starred monsters killed (all with two stars)", SagaTexte.Resume("Egil", 0, causes, 0, 0, 3, false));
        Assert.EndsWith("3 starred monsters killed (1 of them with two stars)", SagaTexte.Resume("Egil", 0, causes, 0, 2, 1, false));
    }

    [Fact]
    public void DecouperEtTirerNeRedisentPasLaDerniereReplique()
    {
        // Decouper splits on bars, trims each piece and drops empty ones; null gives an empty
        // result.
        Assert.Equal(new[] { "a", "b" }, SagaTexte.Decouper(" a || b |"));
        Assert.Empty(SagaTexte.Decouper(null));
        var hasard = new Random(7);
        // With the previous line given as a, Tirer returns b in each of twenty seeded draws. A
        // lone line is still returned, and an empty list gives null.
        for (int i = 0; i < 20; i++)
            Assert.Equal("b", SagaTexte.Tirer(new[] { "a", "b", "a" }, hasard, "a"));
        Assert.Equal("a", SagaTexte.Tirer(new[] { "a" }, hasard, "a"));
        Assert.Null(SagaTexte.Tirer(new string[0], hasard, null));
    }

    [Fact]
    public void LesCompteursEtLaMigration()
    {
        // LireCompteur accepts only a whole, non-negative number that fits an int. Anything else,
        // null included, reads as 0.
        Assert.Equal(12, SagaTexte.LireCompteur("12"));
        foreach (string illisible in new[] { "-2", "1.5", "", "abc", "99999999999", null })
            Assert.Equal(0, SagaTexte.LireCompteur(illisible));
        // Migrer replaces a setting only while it still equals the old default.
        Assert.Equal("nouvelle", SagaTexte.Migrer("ancienne", "ancienne", "nouvelle"));
        Assert.Equal("la mienne", SagaTexte.Migrer("la mienne", "ancienne", "nouvelle"));
    }
}

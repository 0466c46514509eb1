/*
 * These tests cover SuiviEtoiles. It remembers hit monsters by id, name and level, and when a kill
 * message names a monster it waits for a hit monster of that name to leave the world, then returns
 * that monster's level. A HashSet stands for the world, Existe is the existence check passed in,
 * the float arguments are clock times, and the 5 given to the constructor is the wait in seconds.
 */
using System.Collections.Generic;
using SagaSixVikings;
using Xunit;

public class SuiviEtoilesTests
{
    private readonly HashSet<int> monde = new HashSet<int> { 1, 2, 3 };
    private readonly SuiviEtoiles<int> suivi = new SuiviEtoiles<int>(5f);

    private bool Existe(int id)
    {
        return monde.Contains(id);
    }

    [Fact]
    public void UneMortRendLeNiveauDeLaToucheDisparueDuMemeNom()
    {
        suivi.Noter(1, "Troll", 3);
        suivi.Noter(2, "Draugr", 2);
        suivi.Noter(3, "Troll", 2);
        monde.Remove(3);
        // The Troll already gone before the kill message is no candidate.
        Assert.Empty(suivi.Annoncer("Troll", Existe, 0f));
        Assert.True(suivi.EnAttente);
        monde.Remove(2);
        Assert.Empty(suivi.Regler(Existe, 1f));
        monde.Remove(1);
        Assert.Equal(new[] { 3 }, suivi.Regler(Existe, 2f));
        Assert.False(suivi.EnAttente);
        // Nothing of that name was hit: the kill is not tracked.
        Assert.Empty(suivi.Annoncer("Loup", Existe, 3f));
        Assert.False(suivi.EnAttente);
    }

    [Fact]
    public void UneAttenteTombeApresCinqSecondes()
    {
        suivi.Noter(1, "Troll", 3);
        suivi.Annoncer("Troll", Existe, 10f);
        Assert.Empty(suivi.Regler(Existe, 15f));
        Assert.True(suivi.EnAttente);
        // At 15 the wait started at 10 still holds; at 15.1 it is dropped, so the Troll's later
        // disappearance reports nothing.
        Assert.Empty(suivi.Regler(Existe, 15.1f));
        Assert.False(suivi.EnAttente);
        monde.Remove(1);
        Assert.Empty(suivi.Regler(Existe, 16f));
    }

    [Fact]
    public void UneToucheNeSertQuUneFois()
    {
        suivi.Noter(1, "Troll", 3);
        suivi.Noter(2, "Troll", 2);
        suivi.Annoncer("Troll", Existe, 0f);
        suivi.Annoncer("Troll", Existe, 0f);
        monde.Remove(1);
        Assert.Equal(new[] { 3 }, suivi.Regler(Existe, 1f));
        Assert.True(suivi.EnAttente);
        // A later kill message settles the earlier wait first.
        monde.Remove(2);
        Assert.Equal(new[] { 2 }, suivi.Annoncer("Troll", Existe, 2f));
        Assert.False(suivi.EnAttente);
    }
}

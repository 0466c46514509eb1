/*
 * Turns raw game identifiers into saga text in French or English, and builds the message strings
 * from them. A hit type goes through Cause to a French cause key, and Libelle turns that key into
 * a label in the chosen language. Lieu does the same for a biome. Valeurs packs name, rank, killer
 * and place into a token dictionary. Decouper splits a stored message list, Tirer picks one, and
 * Rendre fills its tokens and gender forms. Resume builds a one-line summary from death, boss and
 * starred-kill counts. All lookup tables are static dictionaries built once at type
 * initialisation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SagaSixVikings
{
    /// <summary>
    /// Les mots de la saga, sans aucune dépendance à Unity.
    /// Les causes de mort gardent leurs noms français comme clés ; seul le
    /// texte affiché s'adapte à la langue choisie.
    /// </summary>
    public static class SagaTexte
    {
        public const string CauseDefaut = "Defaut";
        public const string CauseMonstre = "Monstre";
        public const string CauseJoueur = "Joueur";
        public const string CauseSoiMeme = "SoiMeme";

        private const string Voyelles = "aeiouàáâäåæéèêëíîïóôöøœúùûüý";

        /// <summary>Le rang ("1re" / "2e" en français, "1st" / "2nd" / "3rd"
        /// en anglais). Un rang inférieur à un vaut un.</summary>
        public static string Ordinal(int n, bool francais = true)
        {
            // Zero or a negative rank is clamped, so it prints as "1re" or "1st".
            if (n < 1) n = 1;
            // In French only 1 takes the feminine "re"; 2 gives "2e" and 21 gives "21e".
            if (francais) return n == 1 ? "1re" : n.ToString() + "e";
            // In English, a number whose last two digits are 11 to 13 always takes "th": 112 gives
            // "112th", while 22 falls through to its last digit and gives "22nd".
            int dizaine = n % 100;
            if (dizaine >= 11 && dizaine <= 13) return n.ToString() + "th";
            switch (n % 10)
            {
                case 1: return n.ToString() + "st";
                case 2: return n.ToString() + "nd";
                case 3: return n.ToString() + "rd";
                default: return n.ToString() + "th";
            }
        }

        /// <summary>
        /// The lookup is exact and case-sensitive; for example "Fall" gives "Chute", and null or an
        /// unlisted hit type gives CauseDefaut.
        /// </summary>
        public static string Cause(string hitType)
        {
            string cause;
            return hitType != null && CauseParHitType.TryGetValue(hitType, out cause) ? cause : CauseDefaut;
        }

        /// <summary>
        /// An unknown key falls back to the CauseDefaut label ("mystère" / "mystery"), so both
        /// label tables must keep that entry or the indexer throws.
        /// </summary>
        public static string Libelle(string cause, bool francais = true)
        {
            IDictionary<string, string> table = francais ? Libelles : LibellesAnglais;
            string libelle;
            return cause != null && table.TryGetValue(cause, out libelle) ? libelle : table[CauseDefaut];
        }

        /// <summary>Le nom du défunt, étoiles comprises. Moins de deux
        /// niveaux, on écrit le nom nu.</summary>
        public static string NomAvecEtoiles(string nom, int niveau, bool francais = true)
        {
            // The star count is the level minus one: level 2 gives "(1 étoile)" and level 3 gives
            // "(2 stars)".
            if (niveau < 2) return nom;
            if (francais) return nom + " (" + (niveau - 1) + (niveau == 2 ? " étoile)" : " étoiles)");
            return nom + " (" + (niveau - 1) + (niveau == 2 ? " star)" : " stars)");
        }

        public static string Lieu(string biome, bool francais = true)
        {
            string lieu;
            // An unknown biome gives an empty string; Rendre later folds the double space that
            // this leaves in a template.
            return biome != null && (francais ? Lieux : LieuxAnglais).TryGetValue(biome, out lieu) ? lieu : "";
        }

        public static Dictionary<string, string> Valeurs(string nom, string rang, string tueur, string lieu)
        {
            // Each value is stored under both its French and English token names so that templates
            // in either language resolve; Rendre matches these keys without regard to case.
            return new Dictionary<string, string>
            {
                {"nom", nom}, {"name", nom},
                {"n", rang},
                {"tueur", tueur}, {"killer", tueur},
                {"lieu", lieu}, {"place", lieu}
            };
        }

        /// <summary>Remplace une ancienne valeur par sa forme réécrite ; ce qu'un
        /// joueur a lui-même écrit n'est jamais touché.</summary>
        public static string Migrer(string valeur, string ancienne, string nouvelle)
        {
            // Only an exact, case-sensitive match of the old text is replaced; any other value is
            // returned unchanged.
            return valeur == ancienne ? nouvelle : valeur;
        }

        public static List<string> Decouper(string liste)
        {
            List<string> resultat = new List<string>();
            if (liste == null) return resultat;
            // For example "a | |b" gives ["a", "b"]: pieces are trimmed and blank ones are
            // dropped.
            foreach (string brute in liste.Split('|'))
            {
                string courte = brute.Trim();
                if (courte.Length > 0) resultat.Add(courte);
            }
            return resultat;
        }

        /// <summary>Tire un message au sort en évitant de redire le précédent.</summary>
        public static string Tirer(IList<string> messages, Random hasard, string precedent)
        {
            if (messages == null || messages.Count == 0) return null;
            // Every copy equal to the previous message is removed, not only the first.
            var differents = messages.Where(m => m != precedent).ToList();
            // If every entry equals the previous one, the first is returned anyway, so a repeat is
            // possible only then.
            return differents.Count == 0 ? messages[0] : differents[hasard.Next(differents.Count)];
        }

        /// <summary>"{avant/avant-}" donne "avant" au masculin et "avant-" au
        /// féminin ; "{e}" ne s'écrit qu'au féminin.</summary>
        public static string Rendre(string modele, IDictionary<string, string> valeurs, bool feminin)
        {
            // Tokens are replaced first. Then runs of two or more whitespace characters become one
            // space, spaces before "." or "," are removed, and the result is trimmed. For example,
            // "{nom} est mort{e} {lieu}." with an empty place, masculine, becomes "Egil est mort
            // .", then "Egil est mort .", then "Egil est mort.".
            if (string.IsNullOrEmpty(modele)) return "";
            return Regex.Replace(Regex.Replace(
                Jeton.Replace(modele, delegate(Match m)
                {
                    string corps = m.Groups[1].Value;
                    int barre = corps.IndexOf('/');
                    // The split is at the first slash, and this test comes before the "e" case and
                    // the value lookup, so a body containing a slash is never read as a key.
                    if (barre >= 0) return feminin ? corps.Substring(barre + 1) : corps.Substring(0, barre);
                    // Because this check comes before the lookup, a value stored under the key "e"
                    // is never used.
                    if (corps == "e") return feminin ? "e" : "";
                    if (valeurs != null)
                    {
                        foreach (var valeur in valeurs)
                        {
                            // The first key in enumeration order that matches wins, and a null
                            // value renders as nothing.
                            if (string.Equals(valeur.Key, corps, StringComparison.OrdinalIgnoreCase)) return valeur.Value ?? "";
                        }
                    }
                    // Un jeton sans correspondance reste visible : il vaut mieux
                    // annoncer "{n}" que chuchoter ce qui n'était pas prévu.
                    return m.Value;
                }), @"\s{2,}", " "), @"\s+([.,])", "$1").Trim();
        }

        /// <summary>Ce qui n'est pas un entier positif vaut zéro.</summary>
        public static int LireCompteur(string valeur)
        {
            int n;
            // Parsing uses the invariant culture, so surrounding whitespace and a sign are
            // accepted; null, text, overflow, zero and negative numbers all give 0.
            return int.TryParse(valeur, System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture, out n) && n > 0 ? n : 0;
        }

        /// <summary>Le résumé de la saga. Les trois causes les plus fréquentes
        /// sont triées par nombre décroissant puis par ordre alphabétique.</summary>
        public static string Resume(string nom, int morts, IDictionary<string, int> mortsParCause,
            int boss, int etoiles1, int etoiles2, bool francais = true)
        {
            // Causes are ranked by their translated label, not by key. For example {Chute:2,
            // Feu:2, Monstre:5} in French gives "monstre x5, chute x2, feu x2": the tie between
            // chute and feu is broken by ordinal label order.
            String causes = String.Join(", ", mortsParCause
                .Where(p => p.Value > 0)
                .Select(p => new { Texte = Libelle(p.Key, francais), Nombre = p.Value })
                .OrderByDescending(p => p.Nombre)
                .ThenBy(p => p.Texte, StringComparer.Ordinal)
                .Take(3)
                .Select(p => p.Texte + " x" + p.Nombre)
                .ToArray());
            // etoiles2 counts the two-star kills, and the total adds them to the one-star kills.
            int etoiles = etoiles1 + etoiles2;
            if (!francais)
            {
                // The English suffix depends on the two-star share. For example 1 one-star and 2
                // two-star kills give "3 starred monsters killed (2 of them with two stars)", and
                // 0 and 3 give "(all with two stars)".
                return "Saga of " + nom + ": " + Compter(morts, "no deaths", "death", "deaths")
                    + (causes.Length > 0 ? " (" + causes + ")" : "") + " - "
                    + Compter(boss, "no bosses defeated", "boss defeated", "bosses defeated") + " - "
                    + Compter(etoiles, "no starred monsters killed", "starred monster killed", "starred monsters killed")
                    + (etoiles2 <= 0 ? "" : etoiles2 < etoiles ? " (" + etoiles2 + " of them with two stars)"
                        : etoiles == 1 ? " (with two stars)" : " (all with two stars)");
            }
            // The French suffix has a single form, "(dont n à deux étoiles)", whenever etoiles2 is
            // positive.
            return "Saga " + De(nom) + " : " + Compter(morts, "aucune mort", "mort", "morts")
                + (causes.Length > 0 ? " (" + causes + ")" : "") + " - "
                + Compter(boss, "aucun boss vaincu", "boss vaincu", "boss vaincus") + " - "
                + Compter(etoiles, "aucun monstre étoilé tué", "monstre étoilé tué", "monstres étoilés tués")
                + (etoiles2 > 0 ? " (dont " + etoiles2 + " à deux étoiles)" : "");
        }

        /// <summary>« d'Egil », « de Runolf ».</summary>
        private static string De(string nom)
        {
            // A null or empty name gives just "de ".
            if (string.IsNullOrEmpty(nom)) return "de " + nom;
            char premiere = char.ToLowerInvariant(nom[0]);
            // Elision happens before a listed vowel, or before 'y' followed by a non-vowel.
            // "Yngvar" gives "d'Yngvar", "Yann" gives "de Yann", and a lone "Y" gives "de Y".
            bool elision = Voyelles.IndexOf(premiere) >= 0
                || premiere == 'y' && nom.Length > 1 && Voyelles.IndexOf(char.ToLowerInvariant(nom[1])) < 0;
            return (elision ? "d'" : "de ") + nom;
        }

        private static string Compter(int n, string aucun, string un, string plusieurs)
        {
            // Zero or a negative count gives the "none" phrase; otherwise the number is followed
            // by the singular or plural word, as in 3 giving "3 morts".
            return n <= 0 ? aucun : n.ToString() + " " + (n == 1 ? un : plusieurs);
        }

        /// <summary>
        /// Causes copies this table's keys, and static initialisers run in text order, so this
        /// table must stay declared above it; the English table should keep the same keys.
        /// </summary>
        private static readonly Dictionary<string, string> Libelles = new Dictionary<string, string>
        {
            {CauseMonstre, "monstre"}, {CauseJoueur, "joueur"}, {"Chute", "chute"},
            {"Noyade", "noyade"}, {"Feu", "feu"}, {"Lave", "lave"},
            {"OceanBouillant", "océan bouillant"}, {"Froid", "froid"},
            {"Poison", "poison"}, {"Fumee", "fumée"}, {"Arbre", "arbre"},
            {"BordDuMonde", "bord du monde"}, {"Chariot", "chariot"},
            {"Bateau", "bateau"}, {"Ecrasement", "écrasement"},
            {"Stalactite", "stalactite"}, {"Baliste", "baliste"},
            {"Catapulte", "catapulte"}, {"PontLevis", "pont-levis"},
            {"Incinerateur", "incinérateur"}, {CauseSoiMeme, "soi-même"},
            {CauseDefaut, "mystère"}
        };

        private static readonly Dictionary<string, string> LibellesAnglais = new Dictionary<string, string>
        {
            {CauseMonstre, "monster"}, {CauseJoueur, "player"}, {"Chute", "fall"},
            {"Noyade", "drowning"}, {"Feu", "fire"}, {"Lave", "lava"},
            {"OceanBouillant", "boiling sea"}, {"Froid", "cold"}, {"Poison", "poison"},
            {"Fumee", "smoke"}, {"Arbre", "tree"}, {"BordDuMonde", "edge of the world"},
            {"Chariot", "cart"}, {"Bateau", "boat"}, {"Ecrasement", "crushed"},
            {"Stalactite", "stalactite"}, {"Baliste", "ballista"},
            {"Catapulte", "catapult"}, {"PontLevis", "drawbridge"},
            {"Incinerateur", "obliterator"}, {CauseSoiMeme, "self"},
            {CauseDefaut, "mystery"}
        };

        /// <summary>Toutes les causes connues de la saga.</summary>
        public static readonly string[] Causes = Libelles.Keys.ToArray();

        /// <summary>
        /// Several hit types share one cause: Burning and CinderFire both give Feu, and Impact and
        /// Structural both give Ecrasement.
        /// </summary>
        private static readonly Dictionary<string, string> CauseParHitType = new Dictionary<string, string>
        {
            {"EnemyHit", CauseMonstre}, {"PlayerHit", CauseJoueur}, {"Fall", "Chute"},
            {"Drowning", "Noyade"}, {"Burning", "Feu"}, {"CinderFire", "Feu"},
            {"AshlandsLava", "Lave"}, {"AshlandsOcean", "OceanBouillant"},
            {"Freezing", "Froid"}, {"Poisoned", "Poison"}, {"Smoke", "Fumee"},
            {"Tree", "Arbre"}, {"EdgeOfWorld", "BordDuMonde"}, {"Cart", "Chariot"},
            {"Boat", "Bateau"}, {"Impact", "Ecrasement"}, {"Structural", "Ecrasement"},
            {"Stalagtite", "Stalactite"}, {"Turret", "Baliste"},
            {"Catapult", "Catapulte"}, {"DrawBridge", "PontLevis"},
            {"Incinerator", "Incinerateur"}, {"Self", CauseSoiMeme}
        };

        /// <summary>
        /// Each phrase carries its own preposition ("en pleine mer"), so templates write "{lieu}"
        /// bare.
        /// </summary>
        private static readonly Dictionary<string, string> Lieux = new Dictionary<string, string>
        {
            {"Meadows", "dans les Prairies"}, {"Swamp", "dans les Marais"},
            {"Mountain", "en Montagne"}, {"BlackForest", "dans la Forêt noire"},
            {"Plains", "dans les Plaines"}, {"AshLands", "dans les Terres de cendres"},
            {"DeepNorth", "dans le Grand Nord"}, {"Ocean", "en pleine mer"},
            {"Mistlands", "dans les Terres brumeuses"}
        };

        private static readonly Dictionary<string, string> LieuxAnglais = new Dictionary<string, string>
        {
            {"Meadows", "in the Meadows"}, {"Swamp", "in the Swamp"},
            {"Mountain", "in the Mountains"}, {"BlackForest", "in the Black Forest"},
            {"Plains", "on the Plains"}, {"AshLands", "in the Ashlands"},
            {"DeepNorth", "in the Deep North"}, {"Ocean", "out at sea"},
            {"Mistlands", "in the Mistlands"}
        };

        /// <summary>
        /// The pattern matches braces with no nested brace inside. "{}" matches with an empty body,
        /// which is left as it is unless a value has an empty key.
        /// </summary>
        private static readonly Regex Jeton = new Regex(@"\{([^{}]*)\}");
    }
}

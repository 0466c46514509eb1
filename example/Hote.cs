// The start: the host's part and no more. BepInEx's part loads the plugin once; Unity's part runs one
// frame a line (Update, with Time.time moved on); the game's part is a world and the events of the
// lines typed on standard input, each through the stand-ins' own flow so that the patches see it.
using System;
using System.Collections.Generic;
using System.Globalization;
using SagaSixVikings;
using UnityEngine;

namespace Example
{
    public class Hote
    {
        // BepInEx's object, which outlives every world.
        private static readonly GameObject Chargeur = new GameObject();
        private const float Image = 0.02f;

        private readonly Terminal console = new Terminal();
        // One monster a name, until it dies.
        private readonly Dictionary<string, Character> monstres = new Dictionary<string, Character>();

        public static void Main()
        {
            Charger();
            var hote = new Hote();
            string ligne;
            while ((ligne = Console.ReadLine()) != null)
                hote.Jouer(ligne);
        }

        /// <summary>BepInEx's part: the plugin is added as a component and its Awake runs.</summary>
        public static Plugin Charger()
        {
            return Chargeur.AddComponent<Plugin>();
        }

        /// <summary>A new world, with its chat and no character yet.</summary>
        public Hote()
        {
            ZDOMan.instance = new ZDOMan(1L);
            Game.instance = new Game(new PlayerProfile(""));
            Chat.instance = new Chat();
            Player.m_localPlayer = null;
        }

        /// <summary>One line is one frame: its action, then the clock moves on and Update runs.</summary>
        public void Jouer(string ligne)
        {
            float duree = Image;
            try
            {
                duree += Agir(ligne.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), ligne);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is InvalidOperationException)
            {
                Console.Error.WriteLine("Ligne illisible, ignorée : " + ligne + " (" + e.Message + ")");
            }
            Time.Advance(duree);
            Chargeur.RunFrame();
        }

        private float Agir(string[] mots, string ligne)
        {
            switch (mots.Length > 0 ? mots[0] : "")
            {
                case "langue":
                    Localization.instance = new Localization(mots[1]);
                    break;
                case "perso":
                    Game.instance = new Game(new PlayerProfile(mots[1]));
                    Player.m_localPlayer = new Player(mots[1], int.Parse(mots[2]), Lire<Heightmap.Biome>(mots[3]));
                    break;
                case "touche":
                    Frapper(Monstre(mots[1], int.Parse(mots[2])), 1f, HitData.HitType.PlayerHit, Player.m_localPlayer);
                    break;
                case "tue":
                    Character monstre = Monstre(mots[1], 1);
                    monstre.m_bossNumber = mots.Length > 2 ? int.Parse(mots[2]) : 0;
                    monstres.Remove(mots[1]);
                    Frapper(monstre, monstre.m_health, HitData.HitType.PlayerHit, Player.m_localPlayer);
                    break;
                case "mort":
                    Player perso = Player.m_localPlayer;
                    if (perso == null)
                        throw new InvalidOperationException("aucun personnage");
                    HitData.HitType type = Lire<HitData.HitType>(mots[1]);
                    Character tueur = mots.Length < 3 ? null
                        : mots[2] == "moi" ? perso
                        : mots[2] == "joueur" ? new Player(mots[3], 0, Heightmap.Biome.None)
                        : Monstre(mots[2], int.Parse(mots[3]));
                    float sante = perso.m_health;
                    Frapper(perso, sante, type, tueur);
                    // The character rises again.
                    perso.m_health = sante;
                    break;
                case "attendre":
                    return float.Parse(mots[1], CultureInfo.InvariantCulture);
                case "saga":
                    console.TryRunCommand(ligne);
                    break;
                default:
                    throw new FormatException("action inconnue");
            }
            return 0f;
        }

        private Character Monstre(string nom, int niveau)
        {
            Character monstre;
            if (!monstres.TryGetValue(nom, out monstre))
                monstres[nom] = monstre = new Character(nom, niveau);
            return monstre;
        }

        public static void Frapper(Character cible, float degats, HitData.HitType type, Character attaquant)
        {
            var coup = new HitData { m_hitType = type, m_damage = degats };
            coup.SetAttacker(attaquant);
            cible.Damage(coup);
        }

        private static T Lire<T>(string nom) where T : struct
        {
            T valeur;
            if (!Enum.TryParse(nom, out valeur) || !Enum.IsDefined(typeof(T), valeur))
                throw new FormatException(nom + " n'est pas un " + typeof(T).Name);
            return valeur;
        }
    }
}

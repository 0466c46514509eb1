/*
 * Announces the local player's deaths in chat, using configurable lines for each cause, and keeps
 * a per-character count of one-star and two-star monsters that player has killed. Harmony patches
 * feed it. The death patch compares the death stat before and after Player.OnDeath. The damage
 * patch records starred targets the local player hits. The kill patch passes a killed monster's
 * name to a SuiviEtoiles tracker. While anything is pending, Update settles the tracker each frame
 * and adds the resulting levels to the player's custom data, which the "saga" console command
 * later reads back with the profile's death stats.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using SixVikings;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace SagaSixVikings
{
    /// <summary>
    /// On commente la mort d'un personnage sans bloquer pour autant le jeu.
    /// </summary>
    [BepInPlugin(ModGuid, ModNom, ModVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.NotEnforced, VersionStrictness.None)]
    public partial class Plugin : BaseUnityPlugin
    {
        public const string ModGuid = "sixvikings.saga";
        public const string ModNom = "Saga des Six Vikings";
        public const string ModVersion = "1.1.0";

        /// <summary>
        /// Keys in the player's m_customData that hold the one-star and two-star kill counts,
        /// stored as invariant-culture integer strings.
        /// </summary>
        private const string CleEtoiles1 = "SagaSixVikings.Etoiles1";
        private const string CleEtoiles2 = "SagaSixVikings.Etoiles2";

        /// <summary>
        /// Appended to each French line's config description; the English section uses
        /// AideJetonsAnglais instead.
        /// </summary>
        private const string AideJetons = "Jetons : {nom}, {n} (ex. 14e), {lieu} (ex. dans les Marais), {tueur} ; {e} ajoute un e au féminin ; {il/elle} choisit selon le genre du personnage.";
        private const string AideJetonsAnglais = "Tokens: {name}, {n} (e.g. 14th), {place} (e.g. in the Swamp), {killer}; {he/she}, {his/her}, {him/her} pick by the character's gender.";
        private const string SectionAnglaise = "Messages (English)";

        /// <summary>
        /// Set in Awake so the static Harmony patch classes and the console command can reach this
        /// instance's config and trackers.
        /// </summary>
        private static Plugin instance;

        private ConfigEntry<bool> annonces;
        private ConfigEntry<bool> sagaPourTous;

        /// <summary>
        /// Last line shouted, passed to SagaTexte.Tirer so that the next pick can take it into
        /// account.
        /// </summary>
        private string derniereReplique;
        /// <summary>
        /// Keyed by every cause in SagaTexte.Causes; AnnoncerMort indexes this with the cause it
        /// picks, so that cause must be one of those bound in Awake.
        /// </summary>
        private readonly Dictionary<string, ConfigEntry<string>> repliques = new Dictionary<string, ConfigEntry<string>>();
        private readonly Dictionary<string, ConfigEntry<string>> repliquesAnglaises = new Dictionary<string, ConfigEntry<string>>();
        private readonly System.Random hasard = new System.Random();

        /// <summary>
        /// Hits on starred monsters, keyed by network id; a kill waits up to 5 units of Time.time
        /// (seconds) for a hit monster of that name to leave the world.
        /// </summary>
        private readonly SuiviEtoiles<ZDOID> etoiles = new SuiviEtoiles<ZDOID>(5f);
        private readonly int[] etoilesDues = new int[2]; // à verser au personnage

        /// <summary>
        /// The ZDOMan seen on the last check; a different instance makes the stored ids stale, so
        /// the tracker is cleared.
        /// </summary>
        private ZDOMan partieConnue;

        private void Awake()
        {
            instance = this;

            annonces = Config.Bind("General", "Annonces", true, Langue.Reglage(
                "Announce my deaths in chat, with a shout every player sees.",
                "Annoncer mes morts dans le chat, par un cri que tous les joueurs voient."));
            sagaPourTous = Config.Bind("General", "SagaVisibleParTous", true, Langue.Reglage(
                "true: /saga shouts my stats to everyone. false: only I see them.",
                "true : /saga crie mes stats à tout le monde. false : je suis seul à les voir."));

            foreach (string cause in SagaTexte.Causes)
            {
                repliques[cause] = Config.Bind("Messages", cause, SagaMessages.Francais[cause], Langue.Reglage(
                    "French lines for the cause \"" + SagaTexte.Libelle(cause, false) + "\", separated by |. Used when the game is in French.",
                    "Répliques pour la cause « " + SagaTexte.Libelle(cause, true) + " », séparées par |. " + AideJetons));

                // Migrer receives the stored value, the SagaMessages.Anciennes entry and the
                // current French default; the entry is only assigned when the result differs from
                // what is stored.
                string migree = SagaTexte.Migrer(repliques[cause].Value, SagaMessages.Anciennes[cause], SagaMessages.Francais[cause]);
                if (migree != repliques[cause].Value)
                    repliques[cause].Value = migree;

                repliquesAnglaises[cause] = Config.Bind(SectionAnglaise, cause, SagaMessages.Anglais[cause], Langue.Reglage(
                    "Lines for the cause \"" + SagaTexte.Libelle(cause, false) + "\", separated by |. Used when the game is in any language but French. " + AideJetonsAnglais,
                    "Répliques anglaises pour la cause « " + SagaTexte.Libelle(cause, true) + " », quand le jeu n'est pas en français."));
            }

            CommandManager.Instance.AddConsoleCommand(new CommandeSaga());

            // PatchAll applies every [HarmonyPatch] class in this assembly, including the nested
            // death, damage and kill patches below.
            new Harmony(ModGuid).PatchAll(typeof(Plugin).Assembly);
        }

        private void AnnoncerMort(Player joueur, HitData coup, int morts)
        {
            // Nothing is shouted when announcements are turned off or no chat instance exists.
            if (!annonces.Value || Chat.instance == null)
                return;

            // Livrées dans la langue du joueur.
            bool francais = Langue.Francais;
            var textes = francais ? repliques : repliquesAnglaises;

            // A null hit passes a null type to SagaTexte.Cause and leaves the attacker null.
            string cause = SagaTexte.Cause(coup != null ? coup.m_hitType.ToString() : null);
            Character assaillant = coup != null ? coup.GetAttacker() : null;

            string nomTueur = "";
            // Dying by one's own hit overrides whatever cause the hit type gave.
            if (assaillant == joueur)
                cause = SagaTexte.CauseSoiMeme;
            else if (assaillant != null)
            {
                Player tueur = assaillant as Player;
                // Other players keep their own name; monsters get their localized hover name,
                // which NomAvecEtoiles combines with their level.
                nomTueur = tueur != null
                    ? tueur.GetPlayerName()
                    : SagaTexte.NomAvecEtoiles(Localization.instance.Localize(assaillant.GetHoverName()), assaillant.GetLevel(), francais);
            }

            // A monster or player cause with no killer name falls back to the default cause.
            if (nomTueur.Length == 0 && (cause == SagaTexte.CauseMonstre || cause == SagaTexte.CauseJoueur))
                cause = SagaTexte.CauseDefaut;

            // The configured value is split by Decouper; a cause whose entry yields no lines uses
            // the default cause's lines.
            List<string> lignes = SagaTexte.Decouper(textes[cause].Value);
            if (lignes.Count == 0)
                lignes = SagaTexte.Decouper(textes[SagaTexte.CauseDefaut].Value);

            string replique = SagaTexte.Tirer(lignes, hasard, derniereReplique);
            // A null pick ends the announcement without shouting and leaves derniereReplique
            // unchanged.
            if (replique == null)
                return;
            derniereReplique = replique;

            // {n} is the ordinal of the new death count, for example 14 deaths gives "14e" in
            // French, and {lieu} comes from the current biome.
            var valeurs = SagaTexte.Valeurs(NomDe(joueur), SagaTexte.Ordinal(morts, francais), nomTueur,
                SagaTexte.Lieu(joueur.GetCurrentBiome().ToString(), francais));

            // The last argument to Rendre is true only when GetPlayerModel returns 1.
            Crier(SagaTexte.Rendre(replique, valeurs, joueur.GetPlayerModel() == 1));
        }

        private static void Crier(string texte)
        {
            // Every dollar sign is stripped from the text before it is sent as a shout.
            Chat.instance.SendText(Talker.Type.Shout, texte.Replace("$", ""));
        }

        // Le nom du personnage, repris du profil quand le jeu ne le donne pas encore.
        private static string NomDe(Player joueur)
        {
            // An empty name or the literal "..." is replaced by the profile's name when a profile
            // exists; otherwise it is returned as is.
            string nom = joueur.GetPlayerName();
            if (string.IsNullOrEmpty(nom) || nom == "...")
            {
                PlayerProfile profil = Game.instance != null ? Game.instance.GetPlayerProfile() : null;
                if (profil != null)
                    nom = profil.GetName();
            }
            return nom;
        }

        private class CommandeSaga : ConsoleCommand
        {
            public override string Name { get { return "saga"; } }
            public override string Help
            {
                get
                {
                    return Langue.T(
                        "Affiche la saga de mon personnage : morts, boss vaincus, monstres étoilés tués.",
                        "Shows my character's saga: deaths, bosses defeated, starred monsters killed.");
                }
            }
            public override void Run(string[] args, Terminal context)
            {
                // Exceptions are logged instead of being passed on to the console.
                try { instance.AfficherSaga(context); }
                catch (Exception e) { instance.Logger.LogError(e); }
            }
        }

        [HarmonyPatch(typeof(Player), "OnDeath")]
        private static class MortDuJoueur
        {
            private static void Prefix(Player __instance, out int __state)
            {
                // __state carries the death count from before OnDeath to the postfix; -1 marks any
                // player other than the local one, so only local deaths are announced.
                __state = __instance == Player.m_localPlayer ? Stat(PlayerStatType.Deaths) : -1;
            }

            private static void Postfix(Player __instance, HitData ___m_lastHit, int __state)
            {
                try
                {
                    int morts = Stat(PlayerStatType.Deaths);
                    // A death is announced only if the stat rose during OnDeath: 13 before and 14
                    // after announces the 14th death, while no rise shouts nothing.
                    if (__state >= 0 && morts > __state)
                        instance.AnnoncerMort(__instance, ___m_lastHit, morts);
                }
                catch (Exception e) { instance.Logger.LogError(e); }
            }
        }

        /// <summary>
        /// Targets the Damage overload that takes a single HitData.
        /// </summary>
        [HarmonyPatch(typeof(Character), "Damage", new Type[] { typeof(HitData) })]
        private static class CoupPorte
        {
            private static void Prefix(Character __instance, HitData hit)
            {
                try { instance.NoterTouche(__instance, hit); }
                catch (Exception e) { instance.Logger.LogError(e); }
            }
        }

        private void NoterTouche(Character cible, HitData coup)
        {
            // Only targets of level 2 or above that are neither players nor tamed, and that the
            // local player hit, are noted.
            if (cible.GetLevel() < 2 || cible.IsPlayer() || cible.IsTamed())
                return;
            Player joueur = Player.m_localPlayer;
            if (joueur == null || coup == null || coup.GetAttacker() != joueur)
                return;

            // Stale ids from a previous ZDOMan are dropped before this one is added.
            OublierSiNouvellePartie();

            ZDOID id = cible.GetZDOID();
            // A target without a network id could never be matched to a kill, so it is skipped.
            if (id != ZDOID.None)
                etoiles.Noter(id, cible.m_name, cible.GetLevel());
        }

        /// <summary>
        /// La mort du monstre : elle ne dit pas si elle vient du joueur, seulement le nom et le numéro du boss.
        /// </summary>
        [HarmonyPatch(typeof(Game), "RPC_RegisterKill")]
        private static class MonstreTue
        {
            private static void Postfix(string enemyName, int bossNumber)
            {
                try { instance.NoterMort(enemyName, bossNumber); }
                catch (Exception e) { instance.Logger.LogError(e); }
            }
        }

        private void NoterMort(string nomEnnemi, int numeroBoss)
        {
            OublierSiNouvellePartie();
            // Kills with a non-zero boss number are not counted. Annoncer also settles any earlier
            // waits, and the levels it returns become owed.
            if (numeroBoss == 0 && ZDOMan.instance != null)
                Devoir(etoiles.Annoncer(nomEnnemi, Existe, Time.time));
        }

        private void Update()
        {
            // Early exit on every frame when nothing is waiting and nothing is owed.
            if (!etoiles.EnAttente && etoilesDues[0] + etoilesDues[1] == 0)
                return;

            try
            {
                // Without a running game or ZDOMan, all pending waits and owed stars are dropped
                // instead of being credited later.
                if (Game.instance == null || Game.instance.IsShuttingDown() || ZDOMan.instance == null)
                {
                    EffacerArdoise();
                    return;
                }
                OublierSiNouvellePartie();

                // Levels of monsters that vanished since the last frame become owed, then are
                // credited at once if a local player exists; otherwise they stay owed for a later
                // frame.
                Devoir(etoiles.Regler(Existe, Time.time));
                Crediter();
            }
            catch (Exception e)
            {
                // After an error, the tracker and the owed counts are cleared and the error is
                // logged.
                EffacerArdoise();
                Logger.LogError(e);
            }
        }

        private static bool Existe(ZDOID id)
        {
            // A monster counts as present while ZDOMan still has its ZDO; SuiviEtoiles treats its
            // disappearance as the kill.
            return ZDOMan.instance.GetZDO(id) != null;
        }

        private void Devoir(List<int> niveaux)
        {
            // Level 2 (one star) is owed under CleEtoiles1, level 3 and up (two stars) under CleEtoiles2.
            foreach (int niveau in niveaux)
                etoilesDues[niveau >= 3 ? 1 : 0]++;
        }

        private void Crediter()
        {
            Player joueur = Player.m_localPlayer;
            if (joueur == null)
                return;
            // Both owed counts are added to the character's custom data, then reset to zero.
            Ajouter(joueur.m_customData, CleEtoiles1, etoilesDues[0]);
            Ajouter(joueur.m_customData, CleEtoiles2, etoilesDues[1]);
            etoilesDues[0] = etoilesDues[1] = 0;
        }

        private static void Ajouter(Dictionary<string, string> donnees, string cle, int combien)
        {
            // A count of zero writes nothing and leaves the key absent; otherwise the stored count
            // (0 if missing) is increased, so "3" plus 2 stores "5".
            if (combien > 0)
                donnees[cle] = (Compteur(donnees, cle) + combien)
                    .ToString(CultureInfo.InvariantCulture);
        }

        private void EffacerArdoise()
        {
            etoiles.Oublier();
            etoilesDues[0] = etoilesDues[1] = 0;
        }

        private void OublierSiNouvellePartie()
        {
            // Compares references: any other ZDOMan instance clears tracked hits and waits, but
            // leaves etoilesDues untouched.
            if (ReferenceEquals(ZDOMan.instance, partieConnue))
                return;
            partieConnue = ZDOMan.instance;
            etoiles.Oublier();
        }

        private void AfficherSaga(Terminal terminal)
        {
            Player joueur = Player.m_localPlayer;
            if (joueur == null)
            {
                if (terminal != null)
                {
                    terminal.AddString(Langue.T(
                        "La saga se consulte en jeu, avec un personnage.",
                        "The saga can only be read in game, with a character."));
                }
                return;
            }

            bool francais = Langue.Francais;

            // Several hit types can map to the same cause, so their stats are summed. A hit type
            // with no PlayerStatType named "DeathBy" plus its name is skipped.
            var parCause = new Dictionary<string, int>();
            foreach (string nom in Enum.GetNames(typeof(HitData.HitType)))
            {
                PlayerStatType stat;
                if (!Enum.TryParse("DeathBy" + nom, out stat))
                    continue;
                string cause = SagaTexte.Cause(nom);
                int morts;
                parCause.TryGetValue(cause, out morts);
                parCause[cause] = morts + Stat(stat);
            }

            string resume = SagaTexte.Resume(
                NomDe(joueur),
                Stat(PlayerStatType.Deaths),
                parCause,
                Stat(PlayerStatType.BossKills),
                Compteur(joueur.m_customData, CleEtoiles1),
                Compteur(joueur.m_customData, CleEtoiles2),
                francais);

            // With sagaPourTous on and a chat present, the summary is shouted; otherwise it is
            // written to the terminal, if there is one.
            if (sagaPourTous.Value && Chat.instance != null)
                Crier(resume);
            else if (terminal != null)
                terminal.AddString(resume);
        }

        private static int Stat(PlayerStatType type)
        {
            PlayerProfile profil = Game.instance != null ? Game.instance.GetPlayerProfile() : null;
            float valeur;
            // Reads the first stats entry of the profile; a missing profile or stat gives 0, and
            // the float value is truncated to an int.
            return profil == null || !profil.m_playerStats[0].m_stats.TryGetValue(type, out valeur) ? 0 : (int)valeur;
        }

        private static int Compteur(Dictionary<string, string> donnees, string cle)
        {
            string valeur;
            // A missing key gives 0; a stored value is parsed by SagaTexte.LireCompteur.
            return donnees.TryGetValue(cle, out valeur) ? SagaTexte.LireCompteur(valeur) : 0;
        }
    }
}

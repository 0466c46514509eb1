using System;

namespace SixVikings
{
    /// <summary>
    /// Les textes du mod, une langue à la fois : le français quand le jeu est en français, l'anglais sinon,
    /// et aussi quand la langue du jeu ne peut pas encore être lue.
    /// </summary>
    internal static class Langue
    {
        // « French » est le nom du jeu ; le reste sert de repli à l'anglais.
        internal static bool Francais
        {
            // Any exception, such as localization not being ready yet, falls back to English, so
            // reading the language never fails.
            get
            {
                try { return Localization.instance.GetSelectedLanguage() == "French"; }
                catch (Exception) { return false; }
            }
        }

        // Le texte dans la langue du jeu.
        internal static string T(string francais, string anglais)
        {
            return Francais ? francais : anglais;
        }

        // La description d'un réglage : l'anglais, puis le français sur une seconde ligne.
        internal static string Reglage(string anglais, string francais)
        {
            // English always comes first, whatever the game language, because the description is
            // fixed once when the setting is bound.
            return anglais + "\nFR : " + francais;
        }
    }
}

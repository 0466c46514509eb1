// Stand-in for BepInEx, the plug-in loader: the plugin attributes, BaseUnityPlugin with its Config and
// Logger, and a settings file in the plain layout ([Section], "## " description lines, Key = Value).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BepInEx.Configuration;
using BepInEx.Logging;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = Version;
        }

        public string GUID { get; private set; }
        public string Name { get; private set; }
        public string Version { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public BepInDependency(string DependencyGUID)
        {
            this.DependencyGUID = DependencyGUID;
        }

        public string DependencyGUID { get; private set; }
    }

    /// <summary>
    /// ConfigPath has a public setter in this stub, so the tests can point it at a temporary folder
    /// before loading the plugin; in BepInEx it cannot be set from outside.
    /// </summary>
    public static class Paths
    {
        /// <summary>The settings folder: BepInEx/config under the current folder, unless the host points it elsewhere.</summary>
        public static string ConfigPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "BepInEx", "config");
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            BepInPlugin infos = GetType().GetCustomAttribute<BepInPlugin>();
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, infos.GUID + ".cfg"));
            Logger = new ManualLogSource(infos.Name);
        }

        public ConfigFile Config { get; private set; }
        protected ManualLogSource Logger { get; private set; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        private readonly string source;

        public ManualLogSource(string source)
        {
            this.source = source;
        }

        public void LogError(object donnee)
        {
            // This stub writes straight to standard error, while BepInEx sends log events to its
            // registered listeners.
            Console.Error.WriteLine("[Error  :" + source + "] " + donnee);
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly string chemin;
        // What the file held when it was opened, by section then key.
        private readonly Dictionary<string, Dictionary<string, string>> lus = new Dictionary<string, Dictionary<string, string>>();
        private readonly List<ConfigEntryBase> entrees = new List<ConfigEntryBase>();

        public ConfigFile(string configPath)
        {
            chemin = configPath;
            if (!File.Exists(chemin))
                return;
            Dictionary<string, string> section = null;
            foreach (string brute in File.ReadAllLines(chemin, Encoding.UTF8))
            {
                string ligne = brute.Trim();
                if (ligne.StartsWith("[") && ligne.EndsWith("]"))
                {
                    string nom = ligne.Substring(1, ligne.Length - 2).Trim();
                    if (!lus.TryGetValue(nom, out section))
                        lus[nom] = section = new Dictionary<string, string>();
                }
                else if (section != null && !ligne.StartsWith("#") && ligne.IndexOf('=') > 0)
                {
                    int egal = ligne.IndexOf('=');
                    section[ligne.Substring(0, egal).Trim()] = ligne.Substring(egal + 1).Trim();
                }
            }
        }

        /// <summary>A value already in the file wins over the default; a setting the file lacks is written to it.</summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            ConfigEntry<T> entree = entrees.OfType<ConfigEntry<T>>().FirstOrDefault(e => e.Section == section && e.Key == key);
            if (entree != null)
                return entree;
            entree = new ConfigEntry<T>(this, section, key, defaultValue, description);
            Dictionary<string, string> valeurs;
            string texte;
            entrees.Add(entree);
            // BepInEx saves after every new binding, but this stub writes the file only when the
            // section or key is missing from it.
            if (lus.TryGetValue(section, out valeurs) && valeurs.TryGetValue(key, out texte))
            {
                try { entree.Lire(texte); }
                catch (FormatException) { }
            }
            else
                Save();
            return entree;
        }

        /// <summary>
        /// This stub writes no file header and no setting-type or default-value comment lines,
        /// which BepInEx adds above each entry; it writes only the "## " description lines and Key
        /// = Value.
        /// </summary>
        public void Save()
        {
            var texte = new StringBuilder();
            var sections = entrees.Select(e => e.Section).Concat(lus.Keys).Distinct();
            foreach (string section in sections)
            {
                texte.Append('[').Append(section).Append("]\n\n");
                foreach (ConfigEntryBase entree in entrees.Where(e => e.Section == section))
                {
                    foreach (string ligne in (entree.Description ?? "").Split('\n'))
                        texte.Append("## ").Append(ligne).Append('\n');
                    texte.Append(entree.Key).Append(" = ").Append(entree.Ecrire()).Append("\n\n");
                }
                // Settings the file holds that nothing bound yet are kept as they are.
                Dictionary<string, string> valeurs;
                if (lus.TryGetValue(section, out valeurs))
                {
                    foreach (var valeur in valeurs.Where(v => !entrees.Any(e => e.Section == section && e.Key == v.Key)))
                        texte.Append(valeur.Key).Append(" = ").Append(valeur.Value).Append("\n\n");
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(chemin)));
            File.WriteAllText(chemin, texte.ToString(), new UTF8Encoding(false));
        }
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(ConfigFile configFile, string section, string key, string description)
        {
            ConfigFile = configFile;
            Section = section;
            Key = key;
            Description = description;
        }

        public ConfigFile ConfigFile { get; private set; }
        public string Section { get; private set; }
        public string Key { get; private set; }
        public string Description { get; private set; }

        internal abstract void Lire(string texte);
        internal abstract string Ecrire();
    }

    public class ConfigEntry<T> : ConfigEntryBase
    {
        private T valeur;

        internal ConfigEntry(ConfigFile configFile, string section, string key, T defaultValue, string description)
            : base(configFile, section, key, description)
        {
            valeur = defaultValue;
        }

        /// <summary>Setting the value writes the file.</summary>
        public T Value
        {
            get { return valeur; }
            set
            {
                valeur = value;
                ConfigFile.Save();
            }
        }

        internal override void Lire(string texte)
        {
            valeur = (T)Convert.ChangeType(texte, typeof(T), CultureInfo.InvariantCulture);
        }

        internal override string Ecrire()
        {
            object boite = valeur;
            return boite is bool ? ((bool)boite ? "true" : "false") : Convert.ToString(boite, CultureInfo.InvariantCulture);
        }
    }
}

// Stand-in for Jotunn, the modding library: its GUID, the network compatibility attribute, console
// commands and the manager that keeps them for the game's console.
using System;
using System.Collections.Generic;

namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel
    {
        NotEnforced
    }

    public enum VersionStrictness
    {
        None
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkCompatibilityAttribute : Attribute
    {
        public NetworkCompatibilityAttribute(CompatibilityLevel enforce, VersionStrictness strictness)
        {
            EnforceModOnClients = enforce;
            EnforceSameVersion = strictness;
        }

        public CompatibilityLevel EnforceModOnClients { get; private set; }
        public VersionStrictness EnforceSameVersion { get; private set; }
    }
}

namespace Jotunn.Entities
{
    public abstract class ConsoleCommand
    {
        public abstract string Name { get; }
        public abstract string Help { get; }
        public abstract void Run(string[] args, Terminal context);
    }
}

namespace Jotunn.Managers
{
    public class CommandManager
    {
        private readonly Dictionary<string, Entities.ConsoleCommand> commandes = new Dictionary<string, Entities.ConsoleCommand>();

        public static CommandManager Instance { get; } = new CommandManager();

        public void AddConsoleCommand(Entities.ConsoleCommand commande)
        {
            commandes[commande.Name] = commande;
        }

        /// <summary>The command a line typed in the game's console names, or null.</summary>
        internal Entities.ConsoleCommand Trouver(string nom)
        {
            Entities.ConsoleCommand commande;
            return commandes.TryGetValue(nom, out commande) ? commande : null;
        }
    }
}

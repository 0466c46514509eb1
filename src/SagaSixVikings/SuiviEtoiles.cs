/*
 * Links kill announcements, which carry only a monster's name, to the level of a hit monster with
 * that name. Noter records each hit id's name and level. Annoncer opens a wait listing the hit ids
 * of that name that still exist, with a deadline delai after the given time. Regler closes a wait
 * once one of its candidates no longer exists, returning that candidate's level and forgetting it.
 * Callers supply the existence test and the current time on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SagaSixVikings
{
    /// <summary>
    /// Les monstres étoilés touchés par le joueur. Une mort annoncée sous un nom attend, le temps du délai,
    /// qu'une des touches de ce nom disparaisse du monde ; son niveau est alors rendu.
    /// </summary>
    public class SuiviEtoiles<TId>
    {
        /// <summary>
        /// Length of a wait, in the same time units the caller passes as maintenant.
        /// </summary>
        private readonly float delai;
        /// <summary>
        /// One entry per id; noting the same id again replaces its name and level.
        /// </summary>
        private readonly Dictionary<TId, Touche> touches = new Dictionary<TId, Touche>();
        private readonly List<Attente> attentes = new List<Attente>();

        public SuiviEtoiles(float delai)
        {
            this.delai = delai;
        }

        public bool EnAttente
        {
            get { return attentes.Count > 0; }
        }

        public void Noter(TId id, string nom, int niveau)
        {
            touches[id] = new Touche { Nom = nom, Niveau = niveau };
        }

        public List<int> Annoncer(string nom, Func<TId, bool> existe, float maintenant)
        {
            // Earlier waits are settled first, and their levels returned, before the new wait
            // opens.
            List<int> niveaux = Regler(existe, maintenant);
            // Only hit monsters of that name that still exist are candidates; with none, the kill
            // opens no wait and is never counted.
            List<TId> candidats = touches
                .Where(touche => touche.Value.Nom == nom && existe(touche.Key))
                .Select(touche => touche.Key)
                .ToList();
            if (candidats.Count > 0)
                attentes.Add(new Attente { Candidats = candidats, Limite = maintenant + delai });
            return niveaux;
        }

        public List<int> Regler(Func<TId, bool> existe, float maintenant)
        {
            var niveaux = new List<int>();
            int i = 0;
            // The index advances only when a wait is kept, because RemoveAt shifts the next wait
            // into slot i.
            while (i < attentes.Count)
            {
                Attente attente = attentes[i];
                // Vanished candidates are checked before the deadline. For example, a wait opened
                // at 10 with delai 5 closes with a level if a candidate is gone at any check, even
                // after 15. If all candidates still exist after 15, the wait is dropped with
                // nothing.
                int trouve = attente.Candidats.FindIndex(candidat => touches.ContainsKey(candidat) && !existe(candidat));
                if (trouve >= 0)
                {
                    TId disparu = attente.Candidats[trouve];
                    niveaux.Add(touches[disparu].Niveau);
                    // Removing the matched hit keeps it from settling a second wait for the same
                    // name.
                    touches.Remove(disparu);
                    attentes.RemoveAt(i);
                }
                else if (maintenant > attente.Limite)
                    attentes.RemoveAt(i);
                else
                    i++;
            }
            return niveaux;
        }

        public void Oublier()
        {
            touches.Clear();
            attentes.Clear();
        }

        private class Attente
        {
            public List<TId> Candidats;
            public float Limite;
        }

        private struct Touche
        {
            public string Nom;
            public int Niveau;
        }
    }
}

/*
 * Builds a plain-text summary of an explored state space of a coloured Petri net. MakeReport seeds
 * per-place records and the set of transition names from the net. It then walks the listed states
 * once, gathering counts, fired transitions and the largest token lists per place. Finally it
 * writes a header, the statistics, the value ranges, the end-state list and the transitions that
 * never fired.
 */
namespace CPNStateTool
{
    using System;
    using System.Collections.Generic;
    using NordaVan;
    using System.Text;
    using Structures;

    public class Reporter
    {

        /// <summary>
        /// Vytvoří report dle projetého stavového prostoru.
        /// </summary>
        /// <param name="CPNet">Síť, ke které stavový prostor patří.</param>
        /// <param name="listed">Výpis stavového prostoru.</param>
        /// <param name="CPName">Název, který se má jmenovat v reportu, může být null,
        /// v tom případě se nevypisuje</param>
        /// <returns>Report k danému stavovému prostoru.</returns>
        /// <remarks>Stavové změny se počítají pouze u stavů, které nejsou koncové, a vypíšou se
        /// i koncové stavy, které nevyšly korektně.</remarks>
        public string MakeReport(ICPN CPNet, IList<IStateInfo> listed, string CPName)
        {
            // Maps each place ID to the largest token count seen so far and the text of the value
            // lists with that count; every place starts at zero with the text "empty".
            IDictionary<int, Pair<int, string>> mistoInfo =
                new Dictionary<int, Pair<int, string>>();
            var emptyDef = new Pair<int, string>(0, "empty");

            foreach (IMisto m in CPNet.Mista)
            {
                mistoInfo.Add(m.ID, emptyDef);
            }

            // Starts with every transition name and loses each name fired by a successor of a
            // non-end state, so the names left never fired; the set also drops duplicate names.
            ISet<string> nevypaleno = new SortedSet<string>();

            foreach (IPrechod t in CPNet.Prechody)
            {
                nevypaleno.Add(t.Nazev);
            }

            int poctStavuZacatecnich = 0, poctKoncovychStavu = 0,
                poctKoncovychStavuNekorektnich = 0, poctStavuZmen = 0;

            // Zacatek pro tvorbu výpisu koncových stavů
            var koncoveStavy = new StringBuilder("");
            bool prvniKoncovy = true;
            foreach (var w in listed)
            {

                if (w.IsBeginState())
                    poctStavuZacatecnich++;
                if (w.IsEndState())
                {
                    poctKoncovychStavu++;
                    // A separator goes before all but the first entry, and improper end states are
                    // wrapped in underscores, so states 3, 7 and 9 with 7 improper give "3, _7_,
                    // 9".
                    koncoveStavy.Append(prvniKoncovy ? String.Empty : ", ");
                    if (!w.IsProperEndState())
                    {
                        poctKoncovychStavuNekorektnich++;
                        koncoveStavy.Append("_" + w.StateNumber + "_");
                    }
                    else
                        koncoveStavy.Append(w.StateNumber);
                    prvniKoncovy = false;
                }
                else
                {
                    // Successors are read only for non-end states; each one adds one state change.
                    foreach (IStateChangeInfo s in w.GetNextStates())
                    {
                        nevypaleno.Remove(s.FiredTransitionName);
                        poctStavuZmen++;
                    }
                }

                // Every place ID in the token values must be a key seeded from the net's places,
                // or the dictionary lookups below throw.
                var states = w.State.GetTokenValues();
                var vyraz = new StringBuilder();
                foreach (var id in states.Keys)
                {
                    // A token list whose size equals the current maximum is added, unless the
                    // same values are already listed, so each distinct value set appears once,
                    // with the first state that holds it.
                    if (mistoInfo[id].first == states[id].second.Count)
                    {
                        vyraz.Clear();
                        bool vlozil = true;
                        foreach (var tmp in states[id].second)
                        {
                            vyraz.Append((vlozil ? String.Empty : ", ") + tmp);
                            vlozil = false;
                        }
                        // Every listed value set starts after a tab and ends before its state.
                        string hodnoty = "\t" + vyraz.ToString() + "   (ve stavu ";
                        vyraz.AppendLine("   (ve stavu " + w.StateNumber + ");");
                        // The leading tab lets the search also match the first entry, which is
                        // stored without one. The "   (ve stavu " suffix anchors the end, so "1,
                        // 2" does not match a stored "1, 23".
                        if (("\t" + mistoInfo[id].second).IndexOf(hodnoty) < 0)
                        {
                            mistoInfo[id] = new Pair<int, string>(states[id].second.Count, mistoInfo[id].second + "\t\t" + vyraz.ToString());
                        }
                    }
                    // A larger count replaces the record with this state's list alone. The
                    // equal-count branch above never raises the count, so at most one branch
                    // changes a place per state. Example: counts 1 in state 1, then 2 in state 2,
                    // then 2 with the same values in state 3 leave maximum 2 with only the line
                    // from state 2.
                    if (mistoInfo[id].first < states[id].second.Count)
                    {
                        vyraz.Clear();
                        bool vlozil = true;
                        foreach (var tmp in states[id].second)
                        {
                            vyraz.Append((vlozil ? String.Empty : ", ") + tmp);
                            vlozil = false;
                        }
                        vyraz.AppendLine("   (ve stavu " + w.StateNumber + ");");
                        mistoInfo[id] = new Pair<int, string>(states[id].second.Count, vyraz.ToString());
                    }
                }   
            }

            var vysledek = new StringBuilder();
            vysledek.AppendLine("Přehled stavového prostoru sítě CPN");

            if (CPName != null)
            {
                vysledek.AppendLine(CPName);
            }

            // The "F" format writes the current local date and time in the full pattern of the
            // current culture.
            vysledek.AppendFormat("{0:F}", DateTime.Now);
            vysledek.AppendLine();
            vysledek.AppendLine();
            vysledek.AppendLine();

            vysledek.AppendLine("\t Statistika:");
            vysledek.AppendLine(String.Format("Počet stavových vektorů: {0}", listed.Count));
            vysledek.AppendLine(String.Format("Počet stavových změn: {0}", poctStavuZmen));
            vysledek.AppendLine(String.Format("Počet vstupních stavů: {0}", poctStavuZacatecnich));
            vysledek.AppendLine(String.Format("Počet koncových stavů: {0}", poctKoncovychStavu));
            vysledek.AppendLine(String.Format("- z toho nekorektních: {0}",
                poctKoncovychStavuNekorektnich));
            vysledek.AppendLine();
            vysledek.AppendLine("\t Rozmezí hodnot:");
            vysledek.AppendLine("Místo\tMaximum\tHodnoty");
            foreach(var id in mistoInfo.Keys) 
                {
                // NajdiMisto throws ArgumentException when the ID is not a place; value texts
                // written by the loop already end in a line break.
                vysledek.Append(CPNet.NajdiMisto(id).Nazev + "\t" +mistoInfo[id].first + "\t" + mistoInfo[id].second);
                }
            vysledek.AppendLine();
            vysledek.AppendLine("\t Informace o živosti:");
            vysledek.AppendLine("Koncové stavy (nekorektní jsou označeny podtržítky):");
            vysledek.AppendLine("\t\t[" + koncoveStavy.ToString() + "]");
            vysledek.AppendLine(); //vynechání řádku
            vysledek.AppendLine("Neodpálené přechody: ");
            vysledek.Append("\t");
            bool prvni = true;
            // Names come out in the set's sorted order, comma-separated.
            foreach (var t in nevypaleno)
            {
                vysledek.Append((prvni ? String.Empty : ", ") + t);
                prvni = false;
            }
            vysledek.AppendLine();
             vysledek.AppendLine(); //vynechání řádku


            return vysledek.ToString();
        }
    }
}

/*
 * Checks a net of places, transitions and arcs, together with its declared colour sets, variables
 * and constants, and returns the problems found as Czech messages. Kontrola runs five stages in a
 * fixed order: declared names, places, transitions, arcs, and then a depth-first search for
 * cycles. All stages append to one shared list. Along the way the stages set the verification
 * flags on places, transitions and arcs, write Stav strings on the vertices, and refill the
 * identity dictionary. Two public helpers check whether a text uses only allowed characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace NordaVan
{
    public static class VerifStateSpace
    {
        /// <summary>
        /// An empty array means no stage found a problem. The order matters for the flags:
        /// VerifikaceMist and VerifikacePrechodu reset the place and transition flags to true, and
        /// VerifikaceHran resets the flags of the three arc kinds it checks. Only after that can
        /// ZjisteniAcyklicnosti clear the flags of the vertices and arcs on a cycle, so those marks
        /// survive. The identity dictionary passed in is cleared and refilled as a side effect.
        /// </summary>
        public static string[] Kontrola(ICPN sit, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, Dictionary<string, char> identity)
        {
            // vytvarime kolekci chyb
            List<string> chyby = new List<string>();

            // VERIFIKACE DEKLARACE (duplicitni nazvy)
            chyby = VerifikaceNazvuVDeklaraci(chyby, barvy, promenne, konstanty, identity);

            // VERIFIKACE MIST (mnoziny barev, pocty a stav hran, nalezeni HM)
            chyby = VerifikaceMist(chyby, sit, barvy);

            // VERIFIKACE PRECHODU (pocty a stav hran)
            chyby = VerifikacePrechodu(chyby, sit);

            // VERIFIKACE HRAN (stav hran)
            chyby = VerifikaceHran(chyby, sit, barvy, promenne, konstanty);

            // ZJISTENI ACYKLICNOSTI
            chyby = ZjisteniAcyklicnosti(chyby, sit);

            // vratime chyby
            return chyby.ToArray();
        }

        #region Algoritmus pro kontrolu acykličnosti
        /// <summary>
        /// Runs an iterative depth-first search from each input place, with three vertex states:
        /// fresh, open and closed. An arc that leads back to an open vertex closes a cycle.
        /// Vertices that no input place reaches are never visited, so cycles among them are not
        /// reported.
        /// </summary>
        private static List<string> ZjisteniAcyklicnosti(List<string> chyby, ICPN sit)
        {
            List<IVrchol> vrcholy = new List<IVrchol>();
            List<IVrchol> pocatek = new List<IVrchol>();

            // pruchod do hloubky ze vstupnich mist (do promennych vrcholy a pocatek)
            foreach (IMisto m in sit.Mista)
            {
                // Input places are the roots of the search; every other place and every transition
                // starts fresh.
                if (m.Druh == DruhMista.vstupni)
                    pocatek.Add(m);

                // The states are stored on the vertices themselves, so resetting every vertex to
                // fresh wipes out any Stav left by an earlier run.
                m.Stav = "fresh";
            }
            foreach (IPrechod p in sit.Prechody)
                p.Stav = "fresh";

            // Each root starts a separate pass. Every pass ends with an empty stack, so all the
            // vertices it reached end up closed.
            while (pocatek.Count > 0)
            {
                // precteni prvni polozky a ulozeni (jako pocatecni vrchol)
                pocatek[0].Stav = "open";
                vrcholy.Add(pocatek[0]);
                pocatek.RemoveAt(0); // smazani

                // vrcholy is the stack of the current path from the root. A vertex is open exactly
                // while it is on this stack, because it is marked open when pushed and closed just
                // before it is popped.
                while (vrcholy.Count > 0)
                {
                    IVrchol akt = vrcholy[vrcholy.Count - 1];

                    // inicializace promennych
                    int i;
                    IVrchol pk;
                    bool pridal = false;

                    // A vertex with no outgoing arcs, such as the output place, is closed at once.
                    if (akt.VychoziHrany.Length != 0)
                    {
                        // prvni dosud nenavstiveny naslednik se prida jako aktualni
                        for (i = 0; i < akt.VychoziHrany.Length; i++)
                        {
                            pk = akt.VychoziHrany[i].CilovyVrchol;
                            if (pk.Stav == "fresh")
                            {
                                pk.Stav = "open";
                                vrcholy.Add(pk);
                                pridal = true;
                                break;
                            }
                        }

                        // No fresh successor is left, so the top vertex is finished.
                        // uzavriPotrebneVrcholy closes it, together with any ancestors that are
                        // also exhausted.
                        if (!pridal)
                            chyby = uzavriPotrebneVrcholy(chyby, vrcholy);
                    }
                    else
                        chyby = uzavriPotrebneVrcholy(chyby, vrcholy);
                }
            }

            // ukonceni metody
            return chyby;
        }
        /// <summary>
        /// Pops vertices off the stack while the top one has no fresh successor, marking each one
        /// closed and reporting its cycles. It stops at the first vertex that still has a fresh
        /// successor and leaves it on the stack for the caller to expand. It also stops when the
        /// stack becomes empty.
        /// </summary>
        private static List<string> uzavriPotrebneVrcholy(List<string> chyby, List<IVrchol> vrcholy)
        {
            int i;
            bool neprosel;

            do
            {
                // The stack empties once the root itself has been closed.
                if (vrcholy.Count == 0)
                    break;

                IVrchol akt = vrcholy[vrcholy.Count - 1];
                neprosel = true;

                // Every arc is inspected, with no early exit; neprosel stays true only when no
                // target is fresh.
                foreach (IHrana h in akt.VychoziHrany)
                {
                    if (h.CilovyVrchol.Stav == "fresh")
                        neprosel = false;
                }

                if (neprosel)
                {
                    akt.Stav = "closed";
                    for (i = 0; i < akt.VychoziHrany.Length; i++)
                    {
                        // An open target is an ancestor on the current path, so this arc closes a
                        // cycle. A closed target was finished earlier, which only means two paths
                        // share a descendant, and no cycle is reported for it.
                        if (akt.VychoziHrany[i].CilovyVrchol.Stav == "open")
                        {
                            chyby = pridejChybuCyklu(chyby, vrcholy, i);
                        }
                    }
                    // The pop must come after the cycle report, because pridejChybuCyklu reads the
                    // current vertex from the top of the stack.
                    vrcholy.RemoveAt(vrcholy.Count - 1);
                }

            } while (neprosel);
            // metoda konci
            return chyby;
        }
        /// <summary>
        /// Lists the vertices from konec up to the top of the stack, then konec again, and clears
        /// the flag of each of these vertices and of each arc joining one to the next, including
        /// the closing arc back to konec. Example: with the stack [P1, T1, P2, T2] and an arc from
        /// T2 to P2, startCyklu is 2 and the message is Nalezen cyklus: P2, T2, P2.
        /// </summary>
        private static List<string> pridejChybuCyklu(List<string> chyby, List<IVrchol> vrcholy, int indexHrany)
        {
            IVrchol akt = vrcholy[vrcholy.Count - 1];
            IVrchol konec = akt.VychoziHrany[indexHrany].CilovyVrchol;
            String cyklus = "";
            // konec is open, so it is on the stack, and IndexOf finds where the cycle starts.
            int startCyklu = vrcholy.IndexOf(konec);
            bool stridani = false;

            // stridani chooses whether the current vertex is cast to a place or to a transition.
            // The casts assume the path alternates between the two kinds, starting with the kind
            // of konec.
            if (konec is IMisto)
                stridani = true;

            for (int i = startCyklu; i < vrcholy.Count; i++)
            {
                if (stridani)
                {
                    cyklus += (vrcholy[i] as IMisto).Nazev + ", ";
                    (vrcholy[i] as IMisto).ProsloVerifikaci = false;
                }
                else
                {
                    cyklus += (vrcholy[i] as IPrechod).Nazev + ", ";
                    (vrcholy[i] as IPrechod).ProselVerifikaci = false;
                }
                stridani = !stridani;

                if ((i + 1) < vrcholy.Count)
                {
                    foreach (IHrana h in vrcholy[i].VychoziHrany)
                    {
                        // Only arcs that lead to the next vertex on the path are flagged. If there
                        // are parallel arcs to that vertex, all of them are flagged.
                        if (h.CilovyVrchol == vrcholy[i + 1])
                            h.ProslaVerifikaci = false;
                    }
                }
                else
                {
                    foreach (IHrana h in vrcholy[i].VychoziHrany)
                    {
                        if (h.CilovyVrchol == konec)
                            h.ProslaVerifikaci = false;
                    }
                }
            }

            // When the kinds alternate the cycle has an even number of vertices, so stridani is
            // back at its starting value and the cast matches the kind of konec.
            if (stridani)
                cyklus += (konec as IMisto).Nazev;
            else
                cyklus += (konec as IPrechod).Nazev;

            // One message is added for each arc that closes a cycle, so a vertex with two such
            // arcs produces two messages.
            chyby.Add("Nalezen cyklus: " + cyklus);

            return chyby;
        }
        #endregion // algoritmy pro kontrolu acykličnosti

        #region Pomocne verifikacni podmetody
        // verifikace deklarace
        private static List<string> VerifikaceNazvuVDeklaraci(List<string> chyby, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, Dictionary<string, char> identity)
        {
            // melo by byt fresh..
            identity.Clear();
            // identity maps every declared name to a letter for its kind: m for a colour set, b
            // for a colour, p for a variable and k for a constant. Dictionary.Add throws when the
            // key is already present, so a second use of any name, across all four kinds, becomes
            // a duplicate message, and the first kind stays recorded. Example: a colour set Auto
            // and a variable Auto give one message, and identity keeps Auto as m.
            foreach (IMnozinaBarev m in barvy.Mnoziny)
            {
                // zkoumame duplicitni nazvy v mnozine
                try
                {
                    identity.Add(m.Nazev, 'm');
                }
                catch (Exception)
                {
                    chyby.Add("Duplicita názvu \"" + m.Nazev + "\" v deklaraci.");
                }

                // zkoumame prazdnost mnoziny barev
                if (m.PocetBarev == 0)
                    chyby.Add("Množina barev \"" + m.Nazev + "\" je prázdná.");

                // The colours of every set share one dictionary, so the same colour declared in
                // two sets counts as a duplicate too.
                foreach (String s in m.Barvy)
                {
                    // zkoumame duplicitni nazvy v mnozine barev
                    try
                    {
                        identity.Add(s, 'b');
                    }
                    catch (Exception)
                    {
                        chyby.Add("Duplicita názvu \"" + s + "\" v deklaraci.");
                    }
                }
            }
            foreach (IPromenna p in promenne.Promenne)
            {
                // zkoumame duplicitni nazvy v promennych
                try
                {
                    identity.Add(p.Nazev, 'p');
                }
                catch (Exception)
                {
                    chyby.Add("Duplicita názvu \"" + p.Nazev + "\" v deklaraci.");
                }
            }
            foreach (IKonstanta k in konstanty.Konstanty)
            {
                // zkoumame duplicitni nazvy v konstantach
                try
                {
                    identity.Add(k.Nazev, 'k');
                }
                catch (Exception)
                {
                    chyby.Add("Duplicita názvu \"" + k.Nazev + "\" v deklaraci.");
                }
            }

            // kontrolujeme rezervovane nazvy
            if (identity.ContainsKey("empty"))
                chyby.Add("Deklarace obsahuje klíčové slovo \"empty\".");
            // The reserved words are checked only after every name has been added, so each one is
            // reported at most once, however many declarations use it. The word empty is compared
            // against the then and else values in VerifikaceRozhodovaciHrany.
            if (identity.ContainsKey("if"))
                chyby.Add("Deklarace obsahuje klíčové slovo \"if\".");
            if (identity.ContainsKey("then"))
                chyby.Add("Deklarace obsahuje klíčové slovo \"then\".");
            if (identity.ContainsKey("else"))
                chyby.Add("Deklarace obsahuje klíčové slovo \"else\".");

            // ukoncujeme metodu
            return chyby;
        }


        // verifikace mist
        private static List<string> VerifikaceMist(List<string> chyby, ICPN sit, IKolekceMnozinBarev barvy)
        {
            // Counts the input and output places; the net must end up with exactly one of each.
            int vstup = 0, vystup = 0;

            // Each place's flag is reset to true first and then cleared by any check that fails.
            // Several checks can add messages for the same place.
            foreach (IMisto m in sit.Mista)
            {
                // inicializace promennych
                m.ProsloVerifikaci = true;

                // zkoumame mnozinu barev
                if (m.MnozinaBarev == null)
                {
                    chyby.Add("Místo " + m.Nazev + " nemá přidělenu množinu barev.");
                    m.ProsloVerifikaci = false;
                }
                else if (barvy.ZpristupniMnozinu(m.MnozinaBarev) == null)
                {
                    // A colour-set name that is set but not declared is reported here. A null name
                    // is reported by the branch above, and this lookup is skipped.
                    chyby.Add("Místo " + m.Nazev + " obsahuje neznámou množinu barev " + m.MnozinaBarev + ".");
                    m.ProsloVerifikaci = false;
                }

                // smimo vystupniho mista jen jeden vychozi vrchol
                if ((m.VychoziHrany.Length != 1) && (m.Druh != DruhMista.vystupni))
                {
                    // Every place except the output place needs exactly one outgoing arc, so an
                    // input place with none fails here as well.
                    chyby.Add("Z místa " + m.Nazev + " nevychází právě jedna hrana.");
                    m.ProsloVerifikaci = false;
                }

                // smimo vstupniho mista ma kazde misto aspon jeden cilovy vrchol
                if ((m.PrichoziHrany.Length == 0) && (m.Druh != DruhMista.vstupni))
                {
                    // Every place except the input place needs at least one incoming arc.
                    chyby.Add("Do místa " + m.Nazev + " neústí žádná hrana.");
                    m.ProsloVerifikaci = false;
                }

                // pocitame vstupni mista, do nich nesmi ustit hrany
                if (m.Druh == DruhMista.vstupni)
                {
                    ++vstup;

                    if (m.PrichoziHrany.Length > 0)
                    {
                        chyby.Add("Do vstupního místa " + m.Nazev + " ústí hrany.");
                        m.ProsloVerifikaci = false;
                    }
                }
                
                if (m.Druh == DruhMista.vystupni)
                {
                    // The output place may not have outgoing arcs. It is exempt from the
                    // exactly-one rule above, so this is its only check on outgoing arcs.
                    ++vystup;

                    // z vystupniho mista nesmi vychazet hrany
                    if (m.VychoziHrany.Length > 0)
                    {
                        chyby.Add("Z výstupního místa " + m.Nazev + " vycházejí hrany.");
                        m.ProsloVerifikaci = false;
                    }
                }
            }

            // kontrola poctu vstupnich a vystupnich mist
            if (vstup == 0)
                chyby.Add("Síť neobsahuje žádné vstupní místo.");
            // The counts are checked once after the loop. Example: three input places give a
            // single message that there is more than one, not one message per place.
            if (vstup > 1)
                chyby.Add("Síť obsahuje více než jedno vstupní místo.");
            if (vystup == 0)
                chyby.Add("Síť neobsahuje žádné výstupní místo.");
            if (vystup > 1)
                chyby.Add("Síť obsahuje více než jedno výstupní místo.");
            
            // ukonceni metody
            return chyby;
        }


        // verifikace prechodu
        private static List<string> VerifikacePrechodu(List<string> chyby, ICPN sit)
        {
            // Each transition's flag is reset to true first and then cleared by any check that
            // fails.
            foreach (IPrechod p in sit.Prechody)
            {
                // inicializace promennych
                p.ProselVerifikaci = true;

                // kontrolujeme vychozi hrany u rozhodovacich prechodu
                if (p.Druh == DruhPrechodu.rozhodovaci)
                {
                    // The loop stops at the first arc that is not a decision arc, so the message
                    // appears once, however many arcs break the rule.
                    foreach (IHrana h in p.VychoziHrany)
                    {
                        if (h.Druh != DruhyHrany.rozhodovaci)
                        {
                            chyby.Add("Z rozhodovacího přechodu " + p.Nazev + " nevychází jen rozhodovací hrany.");
                            p.ProselVerifikaci = false;
                            break;
                        }
                    }
                }

                // do kazdeho prechodu musi ustit hrana, do vybranych druhu prave jedna
                if (p.PrichoziHrany.Length == 0)
                {
                    chyby.Add("Do přechodu " + p.Nazev + " neústí žádná hrana.");
                    p.ProselVerifikaci = false;
                }
                // Assistance, decision and sending transitions may have at most one incoming arc.
                // A transition of any other kind may have several.
                if (p.PrichoziHrany.Length > 1)
                {
                    if (p.Druh == DruhPrechodu.asistencni)
                    {
                        chyby.Add("Do asistenčního přechodu " + p.Nazev + " ústí více jak jedna hrana.");
                        p.ProselVerifikaci = false;
                    }
                    else if (p.Druh == DruhPrechodu.rozhodovaci)
                    {
                        chyby.Add("Do rozhodovacího přechodu " + p.Nazev + " ústí více jak jedna hrana.");
                        p.ProselVerifikaci = false;
                    }
                    else if (p.Druh == DruhPrechodu.odesilaci)
                    {
                        chyby.Add("Do odesílacího přechodu " + p.Nazev + " ústí více jak jedna hrana.");
                        p.ProselVerifikaci = false;
                    }
                }

                // rozhodovaci i odesilaci prechod musi mit aspon jednu vychozi hranu
                if (p.VychoziHrany.Length == 0)
                {
                    // Only decision and sending transitions need an outgoing arc; transitions of
                    // other kinds may have none.
                    if (p.Druh == DruhPrechodu.rozhodovaci)
                    {
                        chyby.Add("Z rozhodovacího přechodu " + p.Nazev + " nevychází žádná hrana.");
                        p.ProselVerifikaci = false;
                    }
                    else if (p.Druh == DruhPrechodu.odesilaci)
                    {
                        chyby.Add("Z odesílacího přechodu " + p.Nazev + " nevychází žádná hrana.");
                        p.ProselVerifikaci = false;
                    }
                }
            }

            // ukonceni metody
            return chyby;
        }


        // verifikace hran
        private static List<string> VerifikaceHran(List<string> chyby, ICPN sit, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty)
        {
            // inicializace promennych
            IMisto inM;
            IPrechod inP;
            string vychozi, cilovy;

            // Each arc is assumed to join a place and a transition. The kind of the source vertex
            // decides which end is the place and which is the transition, and the names of both
            // ends go into every message.
            foreach (IHrana h in sit.Hrany)
            {
                // inicializace promennych
                inM = null;
                inP = null;

                // urceni druhu vrcholu u hrany
                if (h.VychoziVrchol is IMisto)
                {
                    inM = h.VychoziVrchol as IMisto;
                    inP = h.CilovyVrchol as IPrechod;
                    vychozi = inM.Nazev;
                    cilovy = inP.Nazev;
                }
                else
                {
                    inP = h.VychoziVrchol as IPrechod;
                    inM = h.CilovyVrchol as IMisto;
                    vychozi = inP.Nazev;
                    cilovy = inM.Nazev;
                }

                // zkoumame urcite druhy hran
                if (h.Druh == DruhyHrany.rozhodovaci)
                    chyby = VerifikaceRozhodovaciHrany(chyby, barvy, promenne, konstanty, h, inM, inP, vychozi, cilovy);
                // The kinds are tested separately, and each arc matches at most one. An arc of any
                // other kind is not checked here and keeps its previous flag.
                if (h.Druh == DruhyHrany.elementarni)
                    chyby = VerifikaceElementarniHrany(chyby, promenne, h, inM, vychozi, cilovy);
                if (h.Druh == DruhyHrany.konstantni)
                    chyby = VerifikaceKonstantniHrany(chyby, barvy, promenne, konstanty, h, inM, vychozi, cilovy);
            }

            // ukonceni metody
            return chyby;
        }

        /// Elementární
        private static List<string> VerifikaceElementarniHrany(List<string> chyby, IKolekcePromennych promenne, IHrana hrana, IMisto inM, string vychozi, string cilovy)
        {
            // predpokladame, ze vsechno probehne v poradku
            hrana.ProslaVerifikaci = true;

            // zkoumame prazdnost hrany
            if (hrana.Text.Obsah == "")
            {
                // An empty expression is reported, and the variable is not looked up.
                chyby.Add("Elementární hrana " + vychozi + " -> " + cilovy + " nedisponuje žádným hranovým výrazem.");
                hrana.ProslaVerifikaci = false;
            }
            else
            {
                // zkoumame typ incidentnich vrcholu a promennou na hrane
                IPromenna pro = promenne.ZpristupniPromennou(hrana.Var);
                // hrana.Var names the variable on the arc. It must be declared, and its Typ must
                // equal the colour-set name of the place. When the place has no colour set, the
                // type check is skipped, because VerifikaceMist has already reported that place.
                if (pro == null)
                {
                    chyby.Add("Výraz elementární hrany " + vychozi + " -> " + cilovy + " nabývá neznámé hodnoty " + hrana.Var + ".");
                    hrana.ProslaVerifikaci = false;
                }
                else if (inM.MnozinaBarev != null && (pro.Typ != inM.MnozinaBarev))
                {
                    chyby.Add("Výraz elementární hrany " + vychozi + " -> " + cilovy + " obsahuje proměnnou, která nespadá pod množinu barev incidentního místa " + inM.Nazev + ".");
                    hrana.ProslaVerifikaci = false;
                }
            }

            // ukonceni metody
            return chyby;
        }

        /// Kostantní
        private static List<string> VerifikaceKonstantniHrany(List<string> chyby, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, IHrana hrana, IMisto inM, string vychozi, string cilovy)
        {
            // predpokladame, ze vsechno probehne v poradku
            hrana.ProslaVerifikaci = true;

            // zkoumame prazdnost hrany
            if (hrana.Text.Obsah == "")
            {
                chyby.Add("Konstantní hrana " + vychozi + " -> " + cilovy + " nedisponuje žádným hranovým výrazem.");
                hrana.ProslaVerifikaci = false;
            }
            else
            {
                // zkoumame typ a hodnotu incidentnich vrcholu a konstantu/barvu na hrane
                if (hrana.Val != null)
                {
                    // When Val is set, the arc carries a named constant and Col is ignored.
                    // Otherwise Col is treated as the name of a colour.
                    IKonstanta kon = konstanty.ZpristupniKonstantu(hrana.Val);
                    if (kon == null)
                    {
                        chyby.Add("Výraz konstantní hrany " + vychozi + " -> " + cilovy + " nabývá neznámé hodnoty " + hrana.Val + ".");
                        hrana.ProslaVerifikaci = false;
                    }
                    else if (inM.MnozinaBarev != null && (kon.Typ != inM.MnozinaBarev))
                    {
                        chyby.Add("Výraz konstantní hrany " + vychozi + " -> " + cilovy + " obsahuje konstantu, která nespadá pod množinu barev incidentního místa " + inM.Nazev + ".");
                        hrana.ProslaVerifikaci = false;
                    }
                }
                else
                {
                    // hledame nazev mnoziny barev
                    bool nalezena = false;
                    string mnozBarev = "";
                    // The search looks for the first colour set, in declaration order, that
                    // contains Col. Example: Col red found in the set Barva, on an arc whose place
                    // uses the set Auto, gives the message that the colour does not belong to the
                    // place's colour set.
                    foreach (IMnozinaBarev m in barvy.Mnoziny)
                    {
                        foreach (string s in m.Barvy)
                        {
                            if (hrana.Col == s)
                            {
                                nalezena = true;
                                mnozBarev = m.Nazev;
                                break;
                            }
                        }

                        if (nalezena)
                            break;
                    }

                    if (!nalezena)
                    {
                        chyby.Add("Výraz konstantní hrany " + vychozi + " -> " + cilovy + " nabývá neznámé hodnoty " + hrana.Col + ".");
                        hrana.ProslaVerifikaci = false;
                    }
                    else if (inM.MnozinaBarev != null && (mnozBarev != inM.MnozinaBarev))
                    {
                        chyby.Add("Výraz konstantní hrany " + vychozi + " -> " + cilovy + " obsahuje barvu, která nespadá pod množinu barev incidentního místa " + inM.Nazev + ".");
                        hrana.ProslaVerifikaci = false;
                    }
                }
            }

            // ukonceni metody
            return chyby;
        }

        // rozhodovací
        private static List<string> VerifikaceRozhodovaciHrany(List<string> chyby, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, IHrana hrana, IMisto inM, IPrechod inP, string vychozi, string cilovy)
        {
            // predpokladame, ze je vse v poradku
            hrana.ProslaVerifikaci = true;

            // zkoumame prechod, ze ktereho hrana vychazi
            if (hrana.VychoziVrchol is IPrechod)
            {
                // The message is added, but the expression below is still checked, so one arc can
                // collect several messages.
                if (((hrana.VychoziVrchol as IPrechod).Druh) != DruhPrechodu.rozhodovaci)
                {
                    chyby.Add("Rozhodovací hrana " + vychozi + " -> " + cilovy + " nevychází z rozhodovacího přechodu.");
                    hrana.ProslaVerifikaci = false;
                }

                // zkoumame podminku hrany
                if (hrana.Text.Obsah == "")
                {
                    chyby.Add("Rozhodovací hrana " + vychozi + " -> " + cilovy + " nedisponuje žádným hranovým výrazem.");
                    hrana.ProslaVerifikaci = false;
                }
                else
                {
                    // existence promenne ve vstupu prechodu a nalezeni nazvu mnoziny jejiho typu
                    bool nalezena = false;
                    // hrana.Prom is the condition variable. It must appear as Var on an incoming
                    // arc of the same transition and must also be declared. Example: if the
                    // transition's input arc carries x, a condition on x passes, while a condition
                    // on y fails even when y is declared.
                    foreach (IHrana v in inP.PrichoziHrany)
                    {
                        if (v.Var == hrana.Prom)
                        {
                            if (promenne.ZpristupniPromennou(v.Var) != null)
                            {
                                nalezena = true;
                                break;
                            }
                        }
                    }
                    if (!nalezena)
                    {
                        chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " neobsahuje proměnnou ze vstupu incidentního přechodu " + inP.Nazev + ".");
                        hrana.ProslaVerifikaci = false;
                    }
                    else 
                    {
                        // The Kdyz value must be a colour of the condition variable's type,
                        // otherwise the condition can never hold.
                        // An undeclared type has no colours, and the condition is reported.
                        IMnozinaBarev m = barvy.ZpristupniMnozinu(promenne.ZpristupniPromennou(hrana.Prom).Typ);
                        // The variable lookup just above finds hrana.Prom, because the loop has
                        // shown that it is declared. nalezena is then reused for the Kdyz colour.
                        nalezena = false;
                        if (m != null)
                        foreach (string s in m.Barvy)
                        {
                            if (s == hrana.Kdyz)
                            {
                                nalezena = true;
                                break;
                            }
                        }

                        if (!nalezena)
                        {
                            chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " obsahuje nesplnitelnou podmínku.");
                            hrana.ProslaVerifikaci = false;
                        }
                    }

                    // zkoumame jmena v potom/jinak
                    if ((hrana.Potom == "empty") && (hrana.Jinak == "empty"))
                    {
                        // Only the case where both branches are empty is reported. A single empty
                        // branch is allowed, and the unknown-value checks further down skip it.
                        chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" i \"else\" hodnoty empty.");
                        hrana.ProslaVerifikaci = false;
                    }

                    // Each of the then and else values is matched in a fixed order: variables
                    // first, then constants, then colours. The first match wins, and its type must
                    // equal the colour set of inM. Once a branch is resolved it is not matched
                    // again, and the later searches run only while a branch is still unresolved.
                    // Example: if then is a variable x of type Auto and the place uses Auto, then
                    // passes.
                    bool potom = false, jinak = false;
                    foreach (IPromenna p in promenne.Promenne)
                    {
                        if (!potom && (p.Nazev == hrana.Potom))
                        {
                            potom = true;
                            if (inM.MnozinaBarev != null && (inM.MnozinaBarev != p.Typ))
                            {
                                chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" proměnné, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                                hrana.ProslaVerifikaci = false;
                            }
                        }
                        if (!jinak && (p.Nazev == hrana.Jinak))
                        {
                            jinak = true;
                            if (inM.MnozinaBarev != null && (inM.MnozinaBarev != p.Typ))
                            {
                                chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"else\" proměnné, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                                hrana.ProslaVerifikaci = false;
                            }
                        }

                        if (potom && jinak)
                            break;
                    }
                    if (!potom || !jinak)
                    {
                        foreach (IKonstanta k in konstanty.Konstanty)
                        {
                            if (!potom && (k.Nazev == hrana.Potom))
                            {
                                potom = true;
                                if (inM.MnozinaBarev != null && (inM.MnozinaBarev != k.Typ))
                                {
                                    chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" konstanty, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                                    hrana.ProslaVerifikaci = false;
                                }
                            }
                            if (!jinak && (k.Nazev == hrana.Jinak))
                            {
                                jinak = true;
                                if (inM.MnozinaBarev != null && (inM.MnozinaBarev != k.Typ))
                                {
                                    chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"else\" konstanty, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                                    hrana.ProslaVerifikaci = false;
                                }
                            }

                            if (potom && jinak)
                                break;
                        }
                    }
                    if (!potom || !jinak)
                    {
                        foreach (IMnozinaBarev m in barvy.Mnoziny)
                        {
                            foreach (string s in m.Barvy)
                            {
                                if (!potom && (s == hrana.Potom))
                                {
                                    potom = true;
                                    // The colour branches compare types only when the place's
                                    // colour set is declared. The variable and constant branches
                                    // need it only to be non-null, so a place with an undeclared
                                    // set skips this comparison alone.
                                    if (barvy.ZpristupniMnozinu(inM.MnozinaBarev) != null && (inM.MnozinaBarev != m.Nazev))
                                    {
                                        chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" barvy, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                                        hrana.ProslaVerifikaci = false;
                                    }
                                }
                                if (!jinak && (s == hrana.Jinak))
                                {
                                    jinak = true;
                                    if (barvy.ZpristupniMnozinu(inM.MnozinaBarev) != null && (inM.MnozinaBarev != m.Nazev))
                                    {
                                        chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"else\" barvy, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                                        hrana.ProslaVerifikaci = false;
                                    }
                                }

                                if (potom && jinak)
                                    break;
                            }

                            if (potom && jinak)
                                break;
                        }
                    }
                    // A value found in none of the three lists is reported as unknown, unless it
                    // is the literal empty.
                    if (!potom && (hrana.Potom != "empty"))
                    {
                        chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" neznámé hodnoty " + hrana.Potom + ".");
                        hrana.ProslaVerifikaci = false;
                    }
                    if (!jinak && (hrana.Jinak != "empty"))
                    {
                        chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"else\" neznámé hodnoty " + hrana.Jinak + ".");
                        hrana.ProslaVerifikaci = false;
                    }
                }
            }
            else
            {
                // A decision arc that leaves a place cannot come from a decision transition, so
                // its expression is not checked at all.
                chyby.Add("Rozhodovací hrana " + vychozi + " -> " + cilovy + " nevychází z rozhodovacího přechodu.");
                hrana.ProslaVerifikaci = false;
            }

            // ukonceni metody
            return chyby;
        }
        #endregion

        /// Metody kontroler
        /// Metoda maximalne kontroluje povolene znaky v textu
        public static bool KontrolaPovolenychZnaku(string text)
        {
            // Returns true when text contains only ASCII letters, digits and underscores. Any
            // other character, including a space or a letter with a diacritic, makes it false.
            return !Regex.IsMatch(text, @"[^a-zA-Z0-9_]");
        }

        /// Metoda mene omezena na povolene znaky v textu
        public static bool SlabsiKontrolaPovolenychZnaku(string text)
        {
            // Also allows spaces, tabs, line breaks, both quote marks and the punctuation listed
            // in the character class. Example: x = 1 returns false, because the equals sign is not
            // in the class.
            return !Regex.IsMatch(text, @"[^a-zA-Z0-9_ \r\t\n\""\'\^\.,!\?+\*/\(\){}<>~`@#$%&\*]");
        }
    }
}

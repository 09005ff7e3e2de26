using System;
using System.Collections.Generic;
using System.Linq;

namespace NordaVan
 {
  /// Třída s metodami zajišťujícími veškeré validační pravidla pro deklaraci námi podporované Coloured Petri Net (včetně hranových výrazů) a pro jí patřičný syntaktický strom.
  public static class Verifikace
   {
    /// Hlavní metoda verifikace; provádí kompletní kontrolu deklarace Coloured Petri Net (včetně hranových výrazů) a jí patřičnému syntaktickému stromu.
    /// Podrobnosti týkající se těla metody jsou obsáhle komentovány v nadpisech jednotlivých metod.
    /// <param name="sit"> Datová struktura ukládající Coloured Petri Net.</param>
    /// <param name="barvy"> Datová struktura uchovávající aktuální stav deklarace barev.</param>
    /// <param name="promenne"> Datová struktura uchovávající aktuální stav deklarace proměnných.</param>
    /// <param name="konstanty"> Datová struktura uchovávající aktuální stav deklarace konstant.</param>
    /// <param name="identity"> Slovník používaný pro vyhledání duplicit v deklaraci, klíčem je identifikační řetězec a hodnotou znak vystihující typ instance v deklaraci.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    public static String[] Kontrola(ICPN sit, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, Dictionary<String, char> identity)
     {
      //inicializace pole pro výpis chyb, a provádění dílčích částí verifikace 
      List<String> chyby = new List<string>();
      // Order matters: VerifikaceNazvuVDeklaraci rebuilds the identity dictionary first, and
      // VerifikaceMist and VerifikacePrechodu set the ProsloVerifikaci and ProselVerifikaci flags
      // to true before the cycle search may clear them again.
      chyby = VerifikaceNazvuVDeklaraci(chyby, barvy, promenne, konstanty, identity); 
      chyby = VerifikaceMist(chyby, sit, barvy); 
      // Each step appends to the same list, so the messages come out grouped by check in this
      // order.
      chyby = VerifikacePrechodu(chyby, sit); 
      chyby = VerifikaceHran(chyby, sit, barvy, promenne, konstanty); 
      // Cycle detection runs last so that its false flags on places, transitions and edges are not
      // overwritten by the earlier passes, which start by setting the flags to true.
      chyby = ZjisteniAcyklicnosti(chyby, sit);
      return chyby.ToArray();
     }

    /// Metoda prohledávající do hloubky graf definující Coloured Petri Net, přičemž detekuje a zaznamenává nalezené cykly do pole chyb.
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="sit"> Datová struktura ukládající Coloured Petri Net.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> ZjisteniAcyklicnosti(List<String> chyby, ICPN sit)
     {
      //inicializace dvou zásobníků
      List<IVrchol> zasobnikIds = new List<IVrchol>(); 
      // zasobnikStarych holds the start vertices still to process, and zasobnikIds is the
      // depth-first stack of the current search.
      List<IVrchol> zasobnikStarych = new List<IVrchol>();

      //jako startovací vrcholy použijeme všechna vstupní místa
      foreach (IMisto misto in sit.Mista)
       {
        // Only input places start a search, so a cycle that no input place can reach is never
        // reported.
        if (misto.Druh == DruhMista.vstupni)
          zasobnikStarych.Add(misto);
        // Every vertex is reset to fresh here, so state left over from an earlier run cannot hide
        // a cycle.
        misto.Stav = "fresh";
       }
      //inicializace uzlů Coloured Petri Net pro potřeby verifikace
      foreach (IPrechod prechod in sit.Prechody)
       {
        prechod.Stav = "fresh";
       }

      //zpracování přes zásobník s kontrolou všech uzlů
      while (zasobnikStarych.Count > 0)
       {
        //vzítí první start uzel a dáme ho na první místo v dalším zásobníku tj. na zásobník ids 
        zasobnikStarych[0].Stav = "open";
        // A start vertex already reached from an earlier input place is pushed again anyway, and
        // its closed outgoing targets are not searched again.
        zasobnikIds.Add(zasobnikStarych[0]);
        //odstraní starý z jeho zásobníku
        zasobnikStarych.RemoveAt(0);
        while (zasobnikIds.Count > 0)
         {
          //vezme se vrchní prvek na zásobníku
          IVrchol lastStartVrchol = zasobnikIds[zasobnikIds.Count - 1];
          // A vertex is closed only when none of its outgoing edges leads to a fresh vertex; an
          // edge to a vertex that is still open is a back edge, which means a cycle.
          if (lastStartVrchol.VychoziHrany.Length > 0)
           {
            bool nasel = false;
            //projdou se všechny hrany vycházející z tohoto uzlu, dokud se nenajde cílový vrchol dosud nenavštívený (fresh)
            foreach (IHrana herka in lastStartVrchol.VychoziHrany)
             {
              IVrchol konec = herka.CilovyVrchol;
              if (konec.Stav == "fresh")
               {
                konec.Stav = "open";
                zasobnikIds.Add(konec);
                nasel = true;
                // Only one fresh successor is pushed per step; the rest are picked up when this
                // vertex comes back to the top of the stack.
                break;
               }
             }
            if (!nasel)//nenašel jdeme se vrátit, a končíme 
              chyby = uzavriPotrebneVrcholy(chyby, zasobnikIds);
           }
          else
           {//neexistuje cesta kam dál jdeme, takže uzel má hodnotu closed
            chyby = uzavriPotrebneVrcholy(chyby, zasobnikIds);
           }
         }
       }
      return chyby;
     }
    
    /// Metoda zabezpečující návrat z metody ZjisteniAcyklicnosti a uzavření vrcholů, z nichž již nevede hrana do nenavštíveného vrcholu.
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="vrcholy"> Zásobník s procházeným vrcholy.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> uzavriPotrebneVrcholy(List<String> chyby, List<IVrchol> vrcholy)
     {
      bool konec;
      do
       {
        // Stops once the stack is empty, so the outer while loop then ends.
        if (vrcholy.Count == 0) 
          break; 
        IVrchol kandidat = vrcholy[vrcholy.Count - 1];
        // Pops and closes vertices from the top of the stack while they have no fresh successor,
        // and stops at the first vertex that still has one.
        konec = true;
        foreach (IHrana herka in kandidat.VychoziHrany)
         {
          if (herka.CilovyVrchol.Stav == "fresh")
            konec = false;
         }

        if (konec)
         {
          kandidat.Stav = "closed";
          for (int i = 0; i < kandidat.VychoziHrany.Length; i++)
           {
            // The target of an edge is open only while it is on the stack, so this edge closes a
            // cycle that runs from the target up to the candidate.
            if (kandidat.VychoziHrany[i].CilovyVrchol.Stav == "open")
             {
              chyby = pridejChybuCyklu(chyby, vrcholy, i);
             }
           }
          // The candidate is removed only after the cycle is reported, because pridejChybuCyklu
          // reads the path from this stack.
          vrcholy.RemoveAt(vrcholy.Count - 1);
         }
       } while (konec);
      return chyby;
     }

    /// Metoda pro vložení chybového výpisu z verifikace nalezeného cyklu v Coloured Petri Net.
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="vrcholy"> Zásobník s procházeným vrcholy.</param>
    /// <param name="indexHrany"> Index poslední hrany vedoucí ke konci cyklu.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> pridejChybuCyklu(List<String> chyby, List<IVrchol> vrcholy, int indexHrany)
     {
      //inicializace proměnných a načtení posledního vrcholu na zásobníku s procházenými vrcholy
      IVrchol aktualniVrchol = vrcholy[vrcholy.Count - 1];
      // The cycle is the part of the stack from the target vertex to the top, and the edge with
      // this index leads back to the target.
      IVrchol cilVrchol = aktualniVrchol.VychoziHrany[indexHrany].CilovyVrchol;
      String cyklus = "";
      // IndexOf finds the target because only vertices on the stack are open.
      int start = vrcholy.IndexOf(cilVrchol);
      bool jeMisto = false;
      //cílový vrchol je již na zásobníku => je otevřený, jedná se tedy o cyklus
      //nyní nám jde o zjištění jeho typu a následný výpis pro chybu
      if (cilVrchol is IMisto)
        jeMisto = true;
      // Places and transitions alternate on the path, so the type is toggled at each step,
      // starting from the type of the target.
      for (int i = start; i < vrcholy.Count; i++)
       {
        if (jeMisto)
         {
          cyklus = cyklus + (vrcholy[i] as IMisto).Nazev + ", ";
          (vrcholy[i] as IMisto).ProsloVerifikaci = false;
         }
        else
         {
          cyklus = cyklus + (vrcholy[i] as IPrechod).Nazev + ", ";
          (vrcholy[i] as IPrechod).ProselVerifikaci = false;
         }
        jeMisto = !jeMisto;
        //projdeme hrany cyklu a nastavíme neoprávněné
        if (i+1 < vrcholy.Count)
         {
          foreach (IHrana hrana in vrcholy[i].VychoziHrany)
           {
            // Each edge between neighbouring stack entries is marked as failed.
            if (hrana.CilovyVrchol == vrcholy[i + 1])
             {
              hrana.ProslaVerifikaci = false;
             }
           }
         }
        else
         {
          // For the top vertex, the closing edge is the one that leads back to the start of the
          // cycle.
          foreach (IHrana hrana in vrcholy[i].VychoziHrany)
           {
            if (hrana.CilovyVrchol == cilVrchol)
             {
              hrana.ProslaVerifikaci = false;
             }
           }
         }
       }
      // After the loop, jeMisto has toggled back to the type the closing target needs only when
      // the cycle has an even length. For example, place-transition-place-transition gives 4
      // toggles.
      if (jeMisto)
        cyklus = cyklus + (cilVrchol as IMisto).Nazev;
      else
        cyklus = cyklus + (cilVrchol as IPrechod).Nazev;
      // The message repeats the first name at the end, for example "P1, T1, P2, T2, P1".
      chyby.Add("Nalezen cyklus: " + cyklus);
      return chyby;
     }

    /// Metoda zajišťující verifikace z pohledu "Deklarace barev, proměnných a konstant".
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="barvy"> Datová struktura uchovávající aktuální stav deklarace barev.</param>
    /// <param name="promenne"> Datová struktura uchovávající aktuální stav deklarace proměnných.</param>
    /// <param name="konstanty"> Datová struktura uchovávající aktuální stav deklarace konstant.</param>
    /// <param name="identity"> Slovník používaný pro vyhledání duplicit v deklaraci, klíčem je identifikační řetězec a hodnotou znak vystihující typ instance v deklaraci.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> VerifikaceNazvuVDeklaraci(List<String> chyby, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, Dictionary<String, char> identity)
     {
      //vyčistíme slovník pro důležité operace identifikací
      identity.Clear();
      //projdeme všechny množiny barev a přidáme je do slovníku (při neoprávněnosti dojde k zachycení chyby ve formě výjimky a zaznamenání vhodného chybového výstupu)
      foreach (IMnozinaBarev mnozina in barvy.Mnoziny)
       {
        // Dictionary.Add throws on a duplicate key, so a name used by two declaration items is
        // caught here whatever kind each item is.
        try
         {
          identity.Add(mnozina.Nazev, 'm');
         }
        catch (Exception) { chyby.Add("Duplicita názvu \"" + mnozina.Nazev + "\" v deklaraci."); }
        
        // The empty-set check still runs when the name is a duplicate, because the catch does not
        // skip the rest of the loop body.
        if (mnozina.PocetBarev == 0)
          chyby.Add("Množina barev \"" + mnozina.Nazev + "\" je prázdná.");

        foreach (String barva in mnozina.Barvy)
         {
          try
           {
            identity.Add(barva, 'b');
           }
          catch (Exception) { chyby.Add("Duplicita názvu \"" + barva + "\" v deklaraci."); }
         }
       }
      //to samé teď pro proměnné a konstanty
      foreach (IPromenna promenna in promenne.Promenne)
       {
        try
         {
          identity.Add(promenna.Nazev, 'p');
         }
        catch (Exception) { chyby.Add("Duplicita názvu \"" + promenna.Nazev + "\" v deklaraci."); }
       }
      foreach (IKonstanta konstanta in konstanty.Konstanty)
       {
        try
         {
          identity.Add(konstanta.Nazev, 'k');
         }
        catch (Exception) { chyby.Add("Duplicita názvu \"" + konstanta.Nazev + "\" v deklaraci."); }
       }
      //verifikace překrytí klíčových slov výrazu
      if (identity.ContainsKey("empty"))
        chyby.Add("Deklarace obsahuje klíčové slovo \"empty\".");
      // These words are keywords of the arc expressions, so a declared name equal to one of them
      // would make the expression ambiguous.
      if (identity.ContainsKey("if"))
        chyby.Add("Deklarace obsahuje klíčové slovo \"if\".");
      if (identity.ContainsKey("then"))
        chyby.Add("Deklarace obsahuje klíčové slovo \"then\".");
      if (identity.ContainsKey("else"))
        chyby.Add("Deklarace obsahuje klíčové slovo \"else\".");
      return chyby;
     }

    /// Metoda zajišťující verifikace z pohledu "Místa".
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="sit"> Datová struktura ukládající Coloured Petri Net.</param>
    /// <param name="barvy"> Datová struktura uchovávající aktuální stav deklarace barev.</param> 
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> VerifikaceMist(List<String> chyby, ICPN sit, IKolekceMnozinBarev barvy)
     {
      int vstupni = 0, vystupni = 0;
      //projdeme všechny mista v síti
      foreach (IMisto misto in sit.Mista)
       {
        // Starts as passed, and any failed rule below sets the flag to false.
        misto.ProsloVerifikaci = true;
        //pokud místo nemá přiřazenou množinu barev, je to chyba
        //a zároveň, pokud nelze danou množinu barev zpřístupnit, je to chyba
        if (misto.MnozinaBarev == null)
         {
          chyby.Add("Místo " + misto.Nazev + " nemá přidělenu množinu barev."); 
          misto.ProsloVerifikaci = false; 
         }
        else if (barvy.ZpristupniMnozinu(misto.MnozinaBarev) == null) 
         { 
          chyby.Add("Místo " + misto.Nazev + " obsahuje neznámou množinu barev " + misto.MnozinaBarev + "."); 
          misto.ProsloVerifikaci = false;
         }

        // Every place except an output place must have exactly one outgoing edge.
        if (misto.VychoziHrany.Length != 1 && misto.Druh != DruhMista.vystupni)
         {
          chyby.Add("Z místa " + misto.Nazev + " nevychází právě jedna hrana.");
          misto.ProsloVerifikaci = false;
         }

        // Every place except an input place must have at least one incoming edge.
        if (misto.PrichoziHrany.Length == 0 && misto.Druh != DruhMista.vstupni)
         {
          chyby.Add("Do místa " + misto.Nazev + " neústí žádná hrana.");
          misto.ProsloVerifikaci = false;
         }
        //verifikace vstupních míst
        if (misto.Druh == DruhMista.vstupni)
         {
          vstupni++;
          
          if (misto.PrichoziHrany.Length > 0)
           {
            chyby.Add("Do vstupního místa " + misto.Nazev + " ústí hrany.");
            misto.ProsloVerifikaci = false;
           }

          if (misto.Znacky.Count == 0)
           {
            chyby.Add("Vstupní místo " + misto.Nazev + " neobsahuje žádnou inicializační značku.");
            misto.ProsloVerifikaci = false;
           }
          if (misto.Znacky.Count > 1)
           {
            chyby.Add("Vstupní místo " + misto.Nazev + " obsahuje více než jednu inicializační značku.");
            misto.ProsloVerifikaci = false;
           }

          // Runs even when the set is unknown; m is then null and the token check is skipped.
          IMnozinaBarev m = barvy.ZpristupniMnozinu(misto.MnozinaBarev);
          if (m != null)
           {
            foreach (String znacka in misto.Znacky)
             {
              if (!m.Obsahuje(znacka))
               {
                chyby.Add("Vstupní místo " + misto.Nazev + " obsahuje inicializační značku " + znacka + ", která nespadá do množiny barev tohoto místa"); 
                misto.ProsloVerifikaci = false; 
               }
             }
           }

         }
        //verifikace výstupních míst
        if (misto.Druh == DruhMista.vystupni)
         {
          vystupni++;
          if (misto.VychoziHrany.Length > 0)
           {
            chyby.Add("Z výstupního místa " + misto.Nazev + " vycházejí hrany.");
            misto.ProsloVerifikaci = false;
           }
         }
       }
      //provedení verifikace míst závislé na součtech
      if (vstupni == 0)
        chyby.Add("Síť neobsahuje žádné vstupní místo."); 
      // The counts allow exactly one input place and exactly one output place in the net.
      if (vstupni > 1)
        chyby.Add("Síť obsahuje více než jedno vstupní místo.");
      if (vystupni == 0)
        chyby.Add("Síť neobsahuje žádné výstupní místo."); 
      if (vystupni > 1)
        chyby.Add("Síť obsahuje více než jedno výstupní místo.");
      return chyby;
     }

    /// Metoda zajišťující verifikace z pohledu "Přechody".
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="sit"> Datová struktura ukládající Coloured Petri Net.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> VerifikacePrechodu(List<String> chyby, ICPN sit)
     {
      
      foreach (IPrechod prechod in sit.Prechody)
       {
        // Starts as passed, and a failed rule below sets the flag to false.
        prechod.ProselVerifikaci = true;
        //z rozhodovacího přechodu smí vycházet pouze rozhodovací hrany
        if (prechod.Druh == DruhPrechodu.rozhodovaci)
         {
          foreach (IHrana herka in prechod.VychoziHrany)
           {
            if (herka.Druh != DruhyHrany.rozhodovaci)
             {
              chyby.Add("Z rozhodovacího přechodu " + prechod.Nazev + " nevychází jen rozhodovací hrany.");
              prechod.ProselVerifikaci = false;
              // One message per transition is enough, so the loop stops at the first edge that is
              // not a decision edge.
              break;
             }
           }
         }

        if (prechod.PrichoziHrany.Length == 0)
         {
          chyby.Add("Do přechodu " + prechod.Nazev + " neústí žádná hrana.");
          prechod.ProselVerifikaci = false;
         }
        //v asistenčním, rozhodovacím a odesílacím přechodu může ústit jen jedna hrana
        if (prechod.PrichoziHrany.Length > 1)
         {
          if (prechod.Druh == DruhPrechodu.asistencni)
           {
            chyby.Add("Do asistenčního přechodu " + prechod.Nazev + " ústí více jak jedna hrana.");
            prechod.ProselVerifikaci = false;
           }
          else if (prechod.Druh == DruhPrechodu.rozhodovaci)
           {
            chyby.Add("Do rozhodovacího přechodu " + prechod.Nazev + " ústí více jak jedna hrana.");
            prechod.ProselVerifikaci = false;
           }
          else if (prechod.Druh == DruhPrechodu.odesilaci)
           {
            chyby.Add("Do odesílacího přechodu " + prechod.Nazev + " ústí více jak jedna hrana.");
            prechod.ProselVerifikaci = false;
           }
         }
        //z rozhodovacího a odesílacího přechodu musí vycházet alespoň jedna hrana
        if (prechod.VychoziHrany.Length == 0)
         {
          if (prechod.Druh == DruhPrechodu.rozhodovaci)
           {
            chyby.Add("Z rozhodovacího přechodu " + prechod.Nazev + " nevychází žádná hrana.");
            prechod.ProselVerifikaci = false;
           }
          else if (prechod.Druh == DruhPrechodu.odesilaci)
           {
            chyby.Add("Z odesílacího přechodu " + prechod.Nazev + " nevychází žádná hrana.");
            prechod.ProselVerifikaci = false;
           }
         }
       }
      return chyby;
     }

    /// Metoda zajišťující verifikace hranových výrazů - vyvolá dílčí verifikační metody dle typu hranového výrazu. 
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="sit"> Datová struktura ukládající Coloured Petri Net.</param>
    /// <param name="barvy"> Datová struktura uchovávající aktuální stav deklarace barev.</param>
    /// <param name="promenne"> Datová struktura uchovávající aktuální stav deklarace proměnných.</param>
    /// <param name="konstanty"> Datová struktura uchovávající aktuální stav deklarace konstant.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> VerifikaceHran(List<String> chyby, ICPN sit, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty)
     {
      foreach (IHrana herka in sit.Hrany)
       {
        //definice prvků hrany z pohledu její orientace, hlavně pro minimalizaci kódu 
        IMisto inM = null;
        IPrechod inP = null;
        String vychozi, cilovy;
        // Each edge joins a place and a transition, so the other endpoint is cast to the opposite
        // type.
        if (herka.VychoziVrchol is Misto)
         {
          inM = herka.VychoziVrchol as IMisto;
          inP = herka.CilovyVrchol as IPrechod;
          vychozi = inM.Nazev;
          cilovy = inP.Nazev;
         }
        else
         {
          inP = herka.VychoziVrchol as Prechod;
          inM = herka.CilovyVrchol as Misto;
          vychozi = inP.Nazev;
          cilovy = inM.Nazev;
         }
        //provedení verifikace pro rozhodovací hranu
        if (herka.Druh == DruhyHrany.rozhodovaci)
         {
          // The kinds are tested separately; an edge of any other kind gets no expression check
          // here.
          chyby = VerifikaceRozhodovaciHrany(chyby, barvy, promenne, konstanty, herka, inM, inP, vychozi, cilovy);
         }
        //provedení verifikace pro elementární hranu
        if (herka.Druh == DruhyHrany.elementarni)
         {
          chyby = VerifikaceElementarniHrany(chyby, promenne, herka, inM, vychozi, cilovy);
         }
        //provedení verifikace pro konstantní hranu
        if (herka.Druh == DruhyHrany.konstantni)
         {
          chyby = VerifikaceKonstantniHrany(chyby, barvy, promenne, konstanty, herka, inM, vychozi, cilovy);
         }
       }
      return chyby;
     }

    /// Metoda zajišťující verifikaci elementární hrany.
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="promenne"> Datová struktura uchovávající aktuální stav deklarace proměnných.</param>
    /// <param name="hrana"> Datová struktura ukládající Coloured Petri Net typu hrana, jelikož příjde verifikovat pouze hrana typu "elementární", můžeme zde rovnou zadávat tuto implementaci.</param>
    /// <param name="inM"> Datová struktura určující místo incidentní s hranou.</param>
    /// <param name="vychozi"> Název uzlu, ze kterého hrana vychází.</param>
    /// <param name="cilovy"> Název uzlu, do kterého hrana ústí.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> VerifikaceElementarniHrany(List<String> chyby, IKolekcePromennych promenne, IHrana hrana, IMisto inM, String vychozi, String cilovy)
     {
      hrana.ProslaVerifikaci = true;
      //nedefinování hranového výrazu sným z nejzákladnějších chyb
      if (hrana.Text.Obsah == "")
       {
        chyby.Add("Elementární hrana " + vychozi + " -> " + cilovy + " nedisponuje žádným hranovým výrazem.");
        hrana.ProslaVerifikaci = false;
       }
      else
       {
        IPromenna promenna = promenne.ZpristupniPromennou(hrana.Var);
        if (promenna == null)//pokud proměnná není v deklaraci
         {
          chyby.Add("Výraz elementární hrany " + vychozi + " -> " + cilovy + " nabývá neznámé hodnoty " + hrana.Var + ".");
          hrana.ProslaVerifikaci = false;
         }
        else//pokud proměnnou lze zpřístupnit zbývá otestovat, zda nemá špatnou barvu vzhledem k množině na incidentním místě
         {
          // The type is compared only when the place has a colour set; a missing set is already
          // reported by VerifikaceMist.
          if (inM.MnozinaBarev != null && promenna.Typ != inM.MnozinaBarev)
           {
            chyby.Add("Výraz elementární hrany " + vychozi + " -> " + cilovy + " obsahuje proměnnou, která nespadá pod množinu barev incidentního místa " + inM.Nazev + ".");
            hrana.ProslaVerifikaci = false;
           }
         }
       }
      return chyby;
     }

    /// Metoda zajišťující verifikaci konstantní hrany.
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="barvy"> Datová struktura uchovávající aktuální stav deklarace barev.</param>
    /// <param name="promenne"> Datová struktura uchovávající aktuální stav deklarace proměnných.</param>
    /// <param name="konstanty"> Datová struktura uchovávající aktuální stav deklarace konstant.</param>
    /// <param name="hrana"> Datová struktura ukládající Coloured Petri Net typu hrana, jelikož příjde verifikovat pouze hrana typu "konstantní", můžeme zde rovnou zadávat tuto implementaci.</param>
    /// <param name="inM"> Datová struktura určující místo incidentní s hranou.</param>
    /// <param name="vychozi"> Název uzlu, ze kterého hrana vychází.</param>
    /// <param name="cilovy"> Název uzlu, do kterého hrana ústí.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> VerifikaceKonstantniHrany(List<String> chyby, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, IHrana hrana, IMisto inM, String vychozi, String cilovy)
     {
      hrana.ProslaVerifikaci = true;
      //nejdříve verifikace konstant - nejdříve nedefinování hranového výrazu, jednoduchá nejzákladnější chyba
      if (hrana.Text.Obsah == "")
       {
        chyby.Add("Konstantní hrana " + vychozi + " -> " + cilovy + " nedisponuje žádným hranovým výrazem.");
        hrana.ProslaVerifikaci = false;
       }
      // jeli konstanta definována v hranovém výrazu, klasická překontrola jejího jména...
      else if (hrana.Val != null)
       {
        IKonstanta konstanta = konstanty.ZpristupniKonstantu(hrana.Val);
        if (konstanta == null)//pokud konstanta není v deklaraci
         {
          chyby.Add("Výraz konstantní hrany " + vychozi + " -> " + cilovy + " nabývá neznámé hodnoty " + hrana.Val + ".");
          hrana.ProslaVerifikaci = false;
         }
        else//pokud konstantu lze zpřístupnit zbývá otestovat, zda nemá špatnou barvu vzhledem k množině na incidentním místě
         {
          if (inM.MnozinaBarev != null && konstanta.Typ != inM.MnozinaBarev)
           {
            chyby.Add("Výraz konstantní hrany " + vychozi + " -> " + cilovy + " obsahuje konstantu, která nespadá pod množinu barev incidentního místa " + inM.Nazev + ".");
            hrana.ProslaVerifikaci = false;
           }
         }
       }
      //...pokud ne, je v hranovém výrazu barva - hledáme množinu barev, do které patří
      else
       {
        bool nasel = false;
        String noveMisto = "";
        // The first colour set that holds the colour decides its type; duplicate colour names are
        // reported in the declaration check.
        foreach (IMnozinaBarev mnozina in barvy.Mnoziny)
         {
          foreach (String str in mnozina.Barvy)
           {
            if (hrana.Col == str)
             {
              nasel = true;
              noveMisto = mnozina.Nazev;
              break;
             }
           }
          if (nasel)
           {
            break;
           }
         }
        if (!nasel)
         {
          chyby.Add("Výraz konstantní hrany " + vychozi + " -> " + cilovy + " nabývá neznámé hodnoty " + hrana.Col + ".");
          hrana.ProslaVerifikaci = false;
         }
        else
         {
          if (inM.MnozinaBarev != null && noveMisto != inM.MnozinaBarev)
           {
            chyby.Add("Výraz konstantní hrany " + vychozi + " -> " + cilovy + " obsahuje barvu, která nespadá pod množinu barev incidentního místa " + inM.Nazev + ".");
            hrana.ProslaVerifikaci = false;
           }
         }
       }

      return chyby;
     }

    /// Metoda zajišťující verifikaci rozhodovací hrany.
    /// <param name="chyby"> Textové pole, do kterého zapisujeme výpisy chyb.</param>
    /// <param name="barvy"> Datová struktura uchovávající aktuální stav deklarace barev.</param>
    /// <param name="promenne"> Datová struktura uchovávající aktuální stav deklarace proměnných.</param>
    /// <param name="konstanty"> Datová struktura uchovávající aktuální stav deklarace konstant.</param>
    /// <param name="hrana"> Datová struktura ukládající Coloured Petri Net typu hrana, jelikož příjde verifikovat pouze hrana typu "rozhodovací", můžeme zde rovnou zadávat tuto implementaci.</param>
    /// <param name="inM"> Datová struktura určující místo, do kterého hrana ústí.</param>
    /// <param name="inP"> Datová struktura určující přechod, ze kterého hrana vychází.</param>
    /// <param name="vychozi"> Název uzlu, ze kterého hrana vychází.</param>
    /// <param name="cilovy"> Název uzlu, do kterého hrana ústí.</param>
    /// <returns> Vrací textové pole řetězců plných chybových výpisů</returns>
    private static List<String> VerifikaceRozhodovaciHrany(List<String> chyby, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, IHrana hrana, IMisto inM, IPrechod inP, String vychozi, String cilovy)
     {
      hrana.ProslaVerifikaci = true;
      //vrchol ze kterého hrana vychází musí být přechod
      if (hrana.VychoziVrchol is IPrechod)
       {
        //rozhodovací hrana rovněž musí vycházet z rozhodovacího přechodu
        if ((hrana.VychoziVrchol as IPrechod).Druh != DruhPrechodu.rozhodovaci)
         {
          chyby.Add("Rozhodovací hrana " + vychozi + " -> " + cilovy + " nevychází z rozhodovacího přechodu.");
          hrana.ProslaVerifikaci = false;
         }

        if (hrana.Text.Obsah == "")
         {
          chyby.Add("Rozhodovací hrana " + vychozi + " -> " + cilovy + " nedisponuje žádným hranovým výrazem.");
          hrana.ProslaVerifikaci = false;
         }
        else
         {
          //zde je to zajimavější jelikož proměnná musí vstupovat do incidentního přechodu
          bool nasel = false;
          // The condition variable counts only if it arrives on an incoming edge of this
          // transition and is declared.
          foreach (IHrana herka in inP.PrichoziHrany)
           {
            if (herka.Var == hrana.Prom)
             {
              if (promenne.ZpristupniPromennou(herka.Var) == null)
               {
               }
              else
               {
                nasel = true;
                break;
               }
             }
           }
          if (!nasel)
           {
            chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " neobsahuje proměnnou ze vstupu incidentního přechodu " + inP.Nazev + ".");
            hrana.ProslaVerifikaci = false;
           }
          else//pokud proměnná existuje a incidentně vstupuje do přechodu.. kontrola pokračuje uložením barvy pro test "když"
           {
            // ZpristupniMnozinu returns null for an undeclared type, which has no colours, so the
            // condition is reported.
            IMnozinaBarev barva = barvy.ZpristupniMnozinu(promenne.ZpristupniPromennou(hrana.Prom).Typ);
            nasel = false;
            // The Kdyz value must be a colour of the variable's type, otherwise the condition can
            // never be true.
            if (barva != null)
            foreach (String str in barva.Barvy)
             {
              if (str == hrana.Kdyz)
               {
                nasel = true;
                break;
               }
             }
            if (!nasel)
             {
              chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " obsahuje nesplnitelnou podmínku.");
              hrana.ProslaVerifikaci = false;
             }
           }
          // Both branches being empty is reported even though each branch alone passes the test
          // below.
          if (hrana.Potom == "empty" && hrana.Jinak == "empty")//pokud obě větve výrazu nabývají hodnoty empty
           {
            chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" i \"else\" hodnoty empty.");
            hrana.ProslaVerifikaci = false;
           }
          //test pro potom a jinak - zjišťuje, zda proměnné nebo konstanty existují, pokud ne zjišťuje zda je to barva
          bool nasel1 = false, nasel2 = false;
          // The then and else values are looked up first among variables, then among constants,
          // then among colours; the first match decides the type used for the check.
          foreach (IPromenna promenna in promenne.Promenne)
           {
            if (!nasel1)
             {
              if (promenna.Nazev == hrana.Potom)
               {
                nasel1 = true;
                if (inM.MnozinaBarev != null && inM.MnozinaBarev != promenna.Typ)
                 {
                  chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" proměnné, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                  hrana.ProslaVerifikaci = false;
                 }
               }
             }
            if (!nasel2)
             {
              if (promenna.Nazev == hrana.Jinak)
               {
                nasel2 = true;
                if (inM.MnozinaBarev != null && inM.MnozinaBarev != promenna.Typ)
                 {
                  chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"else\" proměnné, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                  hrana.ProslaVerifikaci = false;
                 }
               }
             }
            if (nasel1 && nasel2)
             {
              break;
             }
           }
          if (!nasel1 || !nasel2)
           {
            foreach (IKonstanta konstanta in konstanty.Konstanty)
             {
              if (!nasel1)
               {
                if (konstanta.Nazev == hrana.Potom)
                 {
                  nasel1 = true;
                  if (inM.MnozinaBarev != null && inM.MnozinaBarev != konstanta.Typ)
                   {
                    chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" konstanty, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                    hrana.ProslaVerifikaci = false;
                   }
                 }
               }
              if (!nasel2)
               {
                if (konstanta.Nazev == hrana.Jinak)
                 {
                  nasel2 = true;
                  if (inM.MnozinaBarev != null && inM.MnozinaBarev != konstanta.Typ)
                   {
                    chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"else\" konstanty, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                    hrana.ProslaVerifikaci = false;
                   }
                 }
               }
              if (nasel1 && nasel2)
               {
                break;
               }
             }
           }
          if (!nasel1 || !nasel2)
           {
            foreach (IMnozinaBarev mnozina in barvy.Mnoziny)
             {
              foreach (String str in mnozina.Barvy)
               {
                if (!nasel1)
                 {
                  if (str == hrana.Potom)
                   {
                    nasel1 = true;
                    //porovnání má smysl jen tehdy, lze-li množinu barev incidentního místa zpřístupnit
                    if (barvy.ZpristupniMnozinu(inM.MnozinaBarev) != null && inM.MnozinaBarev != mnozina.Nazev)
                     {
                      chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" barvy, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                      hrana.ProslaVerifikaci = false;
                     }
                   }
                 }
                if (!nasel2)
                 {
                  if (str == hrana.Jinak)
                   {
                    nasel2 = true;
                    if (barvy.ZpristupniMnozinu(inM.MnozinaBarev) != null && inM.MnozinaBarev != mnozina.Nazev)
                     {
                      chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"else\" barvy, která nespadá do množiny barev incidentního místa " + cilovy + ".");
                      hrana.ProslaVerifikaci = false;
                     }
                   }
                 }
                if (nasel1 && nasel2)
                 {
                  break;
                 }
               }
              if (nasel1 && nasel2)
               {
                break;
               }
             }
           }
          //hodnota pro "then" či "else" nebyla nalezena v deklaraci a není ani empty
          if (!nasel1 && hrana.Potom != "empty")
           {
            chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"then\" neznámé hodnoty " + hrana.Potom + ".");
            hrana.ProslaVerifikaci = false;
           }

          if (!nasel2 && hrana.Jinak != "empty")
           {
            chyby.Add("Výraz rozhodovací hrany " + vychozi + " -> " + cilovy + " nabývá pro \"else\" neznámé hodnoty " + hrana.Jinak + ".");
            hrana.ProslaVerifikaci = false;
           }
         }
       }
      else
       {
        chyby.Add("Rozhodovací hrana " + vychozi + " -> " + cilovy + " nevychází z rozhodovacího přechodu.");
        hrana.ProslaVerifikaci = false;
       }
      return chyby;
     }
    public static bool KontrolaPovolenychZnaku(String text)
     {
      // Allows only ASCII letters, digits and underscore. An empty string passes because nothing
      // fails the match.
      return !System.Text.RegularExpressions.Regex.IsMatch(text, @"[^a-zA-Z0-9_]");
     }

    public static bool SlabsiKontrolaPovolenychZnaku(String text)
     {
      // Same as above, but also allows whitespace, quotes and a fixed set of punctuation
      // characters.
      return !System.Text.RegularExpressions.Regex.IsMatch(text, @"[^a-zA-Z0-9_ \r\t\n\x22\x27\x5E\x2E\x2C\x21\x3F\x2B\x2A\x2F\x28\x29\x7B\x7D\x3C\x3E\x7E\x60\x40\x23\x24\x25\x26\x2A]");
     }
   }
 }

using System;
using System.Collections.Generic;
using System.Drawing;

namespace NordaVan
{
    /// <summary>
    /// Akce, kterou uzivatel prave provadi v diagramu.
    /// </summary>
    public enum Akce
    {
        /// <summary>
        /// zadna akce
        /// </summary>
        None = 0,

        /// <summary>
        /// vlozeni mista
        /// </summary>
        VlozMisto = 1,

        /// <summary>
        /// vlozeni prechodu
        /// </summary>
        VlozPrechod = 2,

        /// <summary>
        /// vlozeni hrany
        /// </summary>
        VlozHranu = 3,

        /// <summary>
        /// vlozeni horizontalniho voditka
        /// </summary>
        VlozHorVoditko = 4,

        /// <summary>
        /// vlozeni vertikalniho voditka
        /// </summary>
        VlozVerVoditko = 5,

        /// <summary>
        /// vlozeni textove poznamky
        /// </summary>
        VlozTextPoznamku = 6,

        /// <summary>
        /// odebrani elementu
        /// </summary>
        OdeberElement = 7,

        /// <summary>
        /// posun elementu
        /// </summary>
        PosunElementu = 8,

        /// <summary>
        /// posun plochy
        /// </summary>
        PosunPlochy = 9
    }

    /// <summary>
    /// Delegat volany pri provedeni akce.
    /// </summary>
    public delegate void AkceCallBack();

    /// <summary>
    /// Delegat, ktery vraci seznam chyb.
    /// </summary>
    /// <returns>pole textu chyb</returns>
    public delegate string[] ChybyCallBack();

    /// <summary>
    /// Druhy mist.
    /// </summary>
    public enum DruhMista
    {
        /// <summary>
        /// vstupni misto
        /// </summary>
        vstupni = 0,

        /// <summary>
        /// vystupni misto
        /// </summary>
        vystupni = 1,

        /// <summary>
        /// interni misto
        /// </summary>
        interni = 2
    }

    /// <summary>
    /// Druhy prechodu.
    /// </summary>
    public enum DruhPrechodu
    {
        /// <summary>
        /// rozhodovaci prechod
        /// </summary>
        rozhodovaci = 0,

        /// <summary>
        /// asistencni prechod
        /// </summary>
        asistencni = 1,

        /// <summary>
        /// odesilaci prechod
        /// </summary>
        odesilaci = 2,

        /// <summary>
        /// standardni prechod
        /// </summary>
        standardni = 3
    }

    /// <summary>
    /// Druhy hran.
    /// </summary>
    public enum DruhyHrany
    {
        /// <summary>
        /// rozhodovaci hrana
        /// </summary>
        rozhodovaci = 0,

        /// <summary>
        /// elementarni hrana
        /// </summary>
        elementarni = 1,

        /// <summary>
        /// konstantni hrana
        /// </summary>
        konstantni = 2
    }

    /// <summary>
    /// Potrebna rozhrani pro zabezpeceni funkcionality site.
    /// </summary>
    public interface ICPN
    {
        /// <summary>
        /// vlastnost pro ziskani poctu mist
        /// </summary>
        int PocetMist { get; }

        /// <summary>
        /// vlastnost pro ziskani poctu prechodu
        /// </summary>
        int PocetPrechodu { get; }

        /// <summary>
        /// vlastnost pro ziskani poctu hran
        /// </summary>
        int PocetHran { get; }

        /// <summary>
        /// metoda pro vlozeni hrany do site
        /// </summary>
        /// <param name="hrana">hrana, ktera ma byt vlozena</param>
        void VlozHranu(IHrana hrana);

        /// <summary>
        /// metoda pro vlozeni mista do site
        /// </summary>
        /// <param name="misto">misto, ktere ma byt vlozeno</param>
        void VlozMisto(IMisto misto);

        /// <summary>
        /// metoda pro vlozeni prechodu do site
        /// </summary>
        /// <param name="prechod">prechod, ktery ma byt vlozen</param>
        void VlozPrechod(IPrechod prechod);

        /// <summary>
        /// metoda pro nalezeni hrany podle id
        /// </summary>
        /// <param name="idHrany">id hledane hrany</param>
        /// <returns></returns>
        IHrana NajdiHranu(int idHrany);

        /// <summary>
        /// metoda pro nalezeni mista podle id
        /// </summary>
        /// <param name="idMista">id hledaneho mista</param>
        /// <returns></returns>
        IMisto NajdiMisto(int idMista);

        /// <summary>
        /// metoda pro nalezeni prechodu podle id
        /// </summary>
        /// <param name="idPrechodu">id hledaneho prechodu</param>
        /// <returns></returns>
        IPrechod NajdiPrechod(int idPrechodu);

        /// <summary>
        /// metoda pro odebrani hrany ze site
        /// </summary>
        /// <param name="hrana">hrana, ktera ma byt odebrana</param>
        void OdeberHranu(IHrana hrana);

        /// <summary>
        /// metoda pro odebrani mista ze site
        /// </summary>
        /// <param name="misto">misto, ktere ma byt odebrano</param>
        void OdeberMisto(IMisto misto);

        /// <summary>
        /// metoda pro odebrani prechodu ze site
        /// </summary>
        /// <param name="prechod">prechod, ktery ma byt odebran</param>
        void OdeberPrechod(IPrechod prechod);

        /// <summary>
        /// vlastnost pro ziskani mist
        /// </summary>
        System.Collections.IEnumerable Mista { get; }

        /// <summary>
        /// vlastnost pro ziskani prechodu
        /// </summary>
        System.Collections.IEnumerable Prechody { get; }

        /// <summary>
        /// vlastnost pro ziskani hran
        /// </summary>
        System.Collections.IEnumerable Hrany { get; }
    }

    /// <summary>
    /// Potrebna rozhranni pro zabezpeceni funkcionality Vrcholu.
    /// </summary>
    public interface IVrchol
    {

        /// <summary>
        /// vlastnost pro ziskani a nastaveni souradnice x
        /// </summary>
        int X { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni souradnice y
        /// </summary>
        int Y { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni vychozich hran
        /// </summary>
        IHrana[] VychoziHrany { get; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni prichozich hran
        /// </summary>
        IHrana[] PrichoziHrany { get; }

        /// <summary>
        /// Metoda, pro ziistani prusecik dvou primek
        /// </summary>
        /// <param name="a">koeficient a primky  <code>ax+by+c=0</code></param>
        /// <param name="b">koeficient b primky  <code>ax+by+c=0</code></param>
        /// <param name="c">koeficient c primky  <code>ax+by+c=0</code></param>
        /// <param name="vychoziX">x-ova souradnice vychoziho bodu primky</param>
        /// <param name="vychoziY">y-ova souradnice vychoziho bodu primky</param>
        /// <returns></returns>
        Point DejPrusecik(double a, double b, double c, int vychoziX, int vychoziY);

        /// <summary>
        /// vlastnost pro ziskani a nastaveni textu reprezentujici stav prechodu nebo mista
        /// </summary>
        string Stav { get; set; }

    }

    /// <summary>
    /// Potrebna rozhranni pro zabezpeceni funkcionality Prechodu.
    /// </summary>
    public interface IPrechod : IVrchol, IElementObrazu
    {
        /// <summary>
        /// vlastnost pro ziskani a nastaveni id prechodu
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni názvu
        /// </summary>
        string Nazev { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni barvy písma
        /// </summary>
        Color BarvaPisma { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni barvy prechodu
        /// </summary>
        Color BarvaPrechodu { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni vyplnení prechodu
        /// </summary>
        bool Vyplnit { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni sirky prechodu
        /// </summary>
        int Sirka{ get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni vysky prechodu
        /// </summary>
        int Vyska{ get; set; }

        /// <summary>
        /// vlastnost pro nastavení a ziskani schopnosti provedení prechodu ve Stavovém prostur 
        /// </summary>
        bool Proveditelny { get; set; }

        /// <summary>
        /// vlastnost pro ziskani informace zapseni a verifikace
        /// </summary>
        bool ProselVerifikaci { get; set; }
        
        /// <summary>
        /// vlastnost pro ziskani a nastaveni druhu prechodu
        /// </summary>
        DruhPrechodu Druh { get; set; }        

        /// <summary>
        /// Metoda, pro vykresleni pri vyberu vice elementu
        /// </summary>
        /// <param name="gr">kam se bude vykreslovat prechod</param>
        /// <param name="bod">bod, kam se bude vykreslovat prechod</param>
        /// <param name="zoom">faktor zvetseni</param>
        void VykresliXor(Graphics gr, Point bod, float zoom);
    }

    /// <summary>
    /// Potrebna rozhrani pro zabezpeceni funkcionality Mista.
    /// </summary>
    public interface IMisto : IVrchol, IElementObrazu, IVlastnikTextu
    {
        /// <summary>
        /// vlastnost pro ziskani a nastaveni id Mista
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni textu
        /// </summary>
        Text Text { get; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni znacky
        /// </summary>
        Text TextZnacky { get; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni mnoziny barev
        /// </summary>
        string MnozinaBarev { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni znacek
        /// </summary>
        List<string> Znacky { get; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni nazvu
        /// </summary>
        string Nazev { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni barvy pisma
        /// </summary>
        Color BarvaPisma { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni barvy mista
        /// </summary>
        Color BarvaMista { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni vyplneni mista
        /// </summary>
        bool Vyplnit { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni polomeru
        /// </summary>
        int Polomer { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni druhu mista
        /// </summary>
        DruhMista Druh { get; set; }

        /// <summary>
        /// vlastnost, ktera urcuje, zda misto uspesne proslo verifikaci.
        /// </summary>
        bool ProsloVerifikaci { get; set; }

        /// <summary>
        /// Metoda, ktera se pouziva pro vykreslovani mist pri vyberu zvlastnich elementu.
        /// </summary>
        /// <param name="gr">kde se bude objekt vykreslovat</param>
        /// <param name="bod">bod, v kterem se bude objekt vykreslovat</param>
        /// <param name="zoom">faktor zvetseni</param>
        void VykresliXor(Graphics gr, Point bod, float zoom);

        /// <summary>
        /// Metoda, pro pridani znacky
        /// </summary>
        /// <param name="znacka">znacka, ktera se pridava</param>
        void PridejZnacku(string znacka);

        /// <summary>
        /// Metoda, pro odebirani znacky
        /// </summary>
        /// <param name="znacka">znacka, ktera se odebira</param>
        void OdeberZnacku(string znacka);
        
        /// <summary>
        /// Metoda, ktera smaze vsechny znacky.
        /// </summary>
        void SmazZnacky();
        
        /// <summary>
        /// Metoda pro aktualizaci nazvu textu znacky.
        /// </summary>
        void AktualizaceVypisuZnacek();
    }

    /// <summary>
    /// Potrebna rozhrani pro zabezpeceni funkce IHrana.
    /// </summary>
    public interface IHrana : IElementObrazu, IVlastnikTextu
    {
        /// <summary>
        /// vlastnost pro ziskani a nastaveni textu
        /// </summary>
        Text Text { get; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni id hrany
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni druhu
        /// </summary>
        DruhyHrany Druh { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni sirky
        /// </summary>
        int Sirka { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni barvy
        /// </summary>
        Color BarvaHrany { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni vnitřních bodu Hrany
        /// </summary>
        List<VnitrniBod> VnitrniBody { get; set; }

        /// <summary>
        /// vlastnost pro ziskaní a nastaveni promenne inskripce
        /// </summary>
        string Prom { get; set; }

        /// <summary>
        /// vlastnost pro ziskaní a nastaveni bool podminky inskripce
        /// </summary>
        string Kdyz { get; set; }

        /// <summary>
        /// vlastnost pro ziskaní a nastaveni inskripce pro bool podminku na true
        /// </summary>
        string Potom { get; set; }

        /// <summary>
        /// vlastnost pro ziskaní a nastaveni inskripce pro bool podminku na false
        /// </summary>
        string Jinak { get; set; }

        /// <summary>
        /// vlastnost pro ziskaní a nastaveni inskripci do promenne
        /// </summary>
        string Var { get; set; }

        /// <summary>
        /// vlastnost pro ziskaní a nastaveni hodnoty do promenne
        /// </summary>
        string Val { get; set; }

        /// <summary>
        /// vlastnost pro ziskaní a nastaveni mnoziny barev, ze ktere se ma vzit hodnota
        /// </summary>
        string Col { get; set; }

        /// <summary>
        /// Metoda, ktera nalezne prusecik s vrcholem ve vektoru
        /// </summary>
        void NajdiSiPrusecik();

        /// <summary>
        /// Metoda, ktera slouzi pro vykreslovani hran pri vyberu vice elementu
        /// </summary>
        /// <param name="gr">kam se bude objekt vykreslovat</param>
        /// <param name="bod">bod, kam se bude objekt vykreslovat</param>
        /// <param name="posunX">pocetPOsunuX</param>
        /// <param name="posunY">pocetPosunuY</param>
        /// <param name="zoom">faktor zvetseni</param>
        void VykresliXor(Graphics gr, Point bod, int posunX, int posunY, float zoom);

        /// <summary>
        /// vlastnost pro ziskani a nastaveni vychoziho vrcholu
        /// </summary>
        IVrchol VychoziVrchol { get; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni cileho vrcholu
        /// </summary>
        IVrchol CilovyVrchol { get; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni, zda hrana prosla verifikaci
        /// </summary>
        bool ProslaVerifikaci { get; set; }

        /// <summary>
        /// Metoda pro pridani vnitrniho bodu
        /// </summary>
        /// <param name="bod">bod, ktery se prida do vnitrniho bodu</param>
        void PridejVnitrniBod(Point bod);

        /// <summary>
        /// Metoda pro posouvani bodu
        /// </summary>
        /// <param name="v">voditko, na kterem je bod umisten</param>
        /// <param name="novaPozice">bod, kterému se ma zmenit pozice</param>
        void PosunBoduDleVoditka(Voditko v, Point novaPozice);
        
        /// <summary>
        /// metoda, ktera aktualizuje text 
        /// </summary>
        void AktualizaceVypisu();

        
    }

    /// <summary>
    /// Potrebna rozhrani pro zabezpecenio funkci IElementObrazu.
    /// </summary>
    public interface IElementObrazu : IComparable
    {
        /// <summary>
        /// vlastnost pro ziskani a nastaveni poradi vykresleni
        /// </summary>
        int PoradiVykresleni { get; }
        
        /// <summary>
        /// Metoda ObsahujeBod, ktera slouzi pro zjisteni, zdali myssi misto na diagramu lezi na elementu
        /// </summary>
        /// <param name="bod">bod, na kterem se hodnota zjistuje</param>
        /// <returns>navratova hodnota typu bool</returns>
        bool ObsahujeBod(Point bod);

        /// <summary>
        /// metoda pro kresleni prvku
        /// </summary>
        /// <param name="gr">na jake misto se ma vykreslit</param>
        void Vykresli(Graphics gr);        
        /// <summary>
        /// Draws a highlight of the element in the given colour. Prechod draws a fading frame
        /// around its outline.
        /// </summary>
        void Zvyrazni(Graphics gr, Color barva);

    }

    /// <summary>
    /// Potrebna rozhrani pro zabezpecenio funkci IPromenna.
    /// </summary>
    public interface IPromenna
    {
        /// <summary>
        /// vlastnost pro ziskani a nastaveni nazev
        /// </summary>
        string Nazev { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni typu
        /// </summary>
        string Typ { get; set; }
    }

    /// <summary>
    /// Potrebna rozhrani pro zabezpeceni funkci tridy Kolekce promennych
    /// </summary>
    public interface IKolekcePromennych
    {
        /// <summary>
        /// vlastnost pro ziskani poctu promennych
        /// </summary>
        int PocetPromennych { get; }

        /// <summary>
        /// Metoda, pro zjisteni pripadne obashujici promenna
        /// </summary>
        /// <param name="promenna">promenna, ktera hledana v kolekci</param>
        /// <returns></returns>
        bool Obsahuje(IPromenna promenna);

        /// <summary>
        /// Metoda, pro vlozeni promenne do kolekce
        /// </summary>
        /// <param name="promenna">promenna, ktera ma byt vlozena</param>
        void VlozPromennou(IPromenna promenna);

        /// <summary>
        /// Metoda, pro odebrani promenne z kolekce
        /// </summary>
        /// <param name="promenna">promenna, ktera ma byt odebrana</param>
        void OdeberPromennou(IPromenna promenna);

        /// <summary>
        /// Metoda, pro ziskani reference na pozadovanou promennou
        /// </summary>
        /// <param name="nazev">nazev promenne, kterou hledame</param>
        /// <returns></returns>
        IPromenna ZpristupniPromennou(string nazev);

        /// <summary>
        /// vlastnost pro ziskani promennych
        /// </summary>
        System.Collections.IEnumerable Promenne { get; }

    }

    /// <summary>
    /// Potrebna rozhrani pro zabezpeceni funkce IKonstanta.
    /// </summary>
    public interface IKonstanta
    {
        /// <summary>
        /// vlastnost pro ziskani a nastaveni nazvu konstanty
        /// </summary>
        string Nazev { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni typu konstanty
        /// </summary>
        string Typ { get; set; }

        /// <summary>
        /// vlastnost pro ziskani a nastaveni hodnoty konstanty
        /// </summary>
        string Hodnota { get; set; }

    }

    /// <summary>
    /// Potrebna rozhraní pro zabezpeceni obsluhy kolekce konstant.
    /// </summary>
    public interface IKolekceKonstant
    {
        /// <summary>
        /// vlastnost pro ziskani poctu konstant
        /// </summary>
        int PocetKonstant { get;}

        /// <summary>
        /// metoda pro zjisteni pripadne obsahujici konstanta
        /// </summary>
        /// <param name="konstana">konstanta, ktera je hledana v kolekci</param>
        /// <returns></returns>
        bool Obsahuje(IKonstanta konstana);

        /// <summary>
        /// metoda pro vlozeni konstanty do kolekce
        /// </summary>
        /// <param name="konstana">konstanta, ktera ma byt vlozena</param>
        void VlozKonstantu(IKonstanta konstana);

        /// <summary>
        /// metoda pro odebrani konstanty z kolekce
        /// </summary>
        /// <param name="konstana">konstanta, ktera ma byt odebrana</param>
        void OdeberKonstantu(IKonstanta konstana);

        /// <summary>
        /// metoda pro ziskani reference na konstantu, kterou hledame
        /// </summary>
        /// <param name="nazev">nazev konstanty, kterou hledame</param>
        /// <returns></returns>
        IKonstanta ZpristupniKonstantu(string nazev);

        /// <summary>
        /// vlastnost pro ziskani konstanty
        /// </summary>
        System.Collections.IEnumerable Konstanty { get; }
    }

    /// <summary>
    /// Potrebna rozhraní pro zajisteni funkci tridy MnozinaBarev
    /// </summary>
    public interface IMnozinaBarev
    {
        /// <summary>
        /// vlastnost pro ziskani poctu barev
        /// </summary>
        int PocetBarev { get; }

        /// <summary>
        /// vlastnost pro ziskani nazvu
        /// </summary>
        string Nazev { get;}

        /// <summary>
        /// metoda pro zjisteni zdali zmnozina nova barva
        /// </summary>
        /// <param name="barva">barva pro kterou se hleda</param>
        /// <returns></returns>
        bool Obsahuje(string barva);

        /// <summary>
        /// metoda pro vlozeni barvy
        /// </summary>
        /// <param name="barva">barva pro vlozeni</param>
        void VlozBarvu(string barva);

        /// <summary>
        /// metoda pro odebrani barvy
        /// </summary>
        /// <param name="barva">barva pro odebrani</param>
        void OdeberBarvu(string barva);

        /// <summary>
        /// vlastnost pro ziskani barev
        /// </summary>
        System.Collections.IEnumerable Barvy { get; }

        /// <summary>
        /// vlastnost pro ziskani barvy na danem indexu
        /// </summary>
        /// <param name="index">index barvy</param>
        /// <returns></returns>
        string this[int index] { get; }

    }

    /// <summary>
    /// Potrebna rozhraní pro zabezpeceni obsluhy kolekce mnozin barev
    /// </summary>
    public interface IKolekceMnozinBarev
    {
        /// <summary>
        /// vlastnost pro ziskani poctu mnozin
        /// </summary>
        int PocetMnozin { get; }

        /// <summary>
        /// metoda pro zjisteni pripadne obsahujici mnoziny
        /// </summary>
        /// <param name="mnozina">mnozina, ktera ma byt hledana v kolekci</param>
        /// <returns></returns>
        bool Obsahuje(IMnozinaBarev mnozina);

        /// <summary>
        /// metoda pro vlozeni mnoziny do kolekce
        /// </summary>
        /// <param name="mnozina">mnozina, ktera ma byt vlozena</param>
        void VlozMnozinu(IMnozinaBarev mnozina);

        /// <summary>
        /// metoda pro odebrani mnoziny do kolekce
        /// </summary>
        /// <param name="mnozina">mnozina, ktera ma byt odebrana</param>
        void OdeberMnozinu(IMnozinaBarev mnozina);

        /// <summary>
        /// metoda pro ziskani reference pozadovanou mnoziny
        /// </summary>
        /// <param name="nazevMnoziny">nazev mnoziny, kterou hledame</param>
        /// <returns></returns>
        IMnozinaBarev ZpristupniMnozinu(string nazevMnoziny);

        /// <summary>
        /// vlastnost pro ziskani dostupnych mnozin
        /// </summary>
        System.Collections.IEnumerable Mnoziny { get; }

    }

    /// <summary>
    /// Uchovava text, ktery je pripojen k jinemu elementu.
    /// </summary>
    public interface IVlastnikTextu
    {
        /// <summary>
        /// vlastnost pro ziskani a nastaveni referencniho bodu.
        /// </summary>
        Point ReferencniBod { get; }
    }

    /// <summary>
    /// Delegat udalosti noveho oznaceni.
    /// </summary>
    public delegate void NoveOznaceniEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegat udalosti ukonceni evoluce.
    /// </summary>
    public delegate void UkonceniEvoluceEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegat udalosti zruseni oznaceni.
    /// </summary>
    public delegate void ZadneOznaceniEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegat udalosti zmeny stavu site.
    /// </summary>
    public delegate void ZmenaStavuSiteEventHandler(object sender, EventArgs e);
}

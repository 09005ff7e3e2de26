/*
 * Serialises the editor's net into an XML workspace document through a caller-supplied
 * XmlTextWriter. Uloz writes the fixed outer skeleton and calls one private writer per element
 * kind. The global declarations come first (colour sets, variables, constants), then places,
 * transitions, arcs, guidelines and free text notes on a single page, then a view block holding
 * pan and zoom. Every element writer uses the shared helpers for position, fill, line, text
 * attributes and text content, so attribute formats match across kinds. Numbers are written with
 * the en-US culture and six decimals, editor Y coordinates are negated, and ids are "ID" plus a
 * ten-digit zero-padded number that arcs and guidelines reuse to point at places and transitions.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;

namespace NordaVan
{
    /// <summary>
    /// Třída implementující ukládání sítě z editoru zpět do .cpn.
    /// </summary>
    public static class Ukladani
    {
        /// <summary>
        /// Metoda ukládající sít do .cpn.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="sit">CPN.</param>
        /// <param name="elementyObrazu">Elementy obrazu a vodítka.</param>
        /// <param name="barvy">Kolekce množin barev.</param>
        /// <param name="promenne">Kolekce proměnných.</param>
        /// <param name="konstanty">Kolekce konstant.</param>
        /// <param name="pozice">Pozice obrazovky.</param>
        /// <param name="zoom">Zoom obrazovky.</param>
        public static void Uloz(XmlTextWriter xw, ICPN sit, ElementyObrazu elementyObrazu, IKolekceMnozinBarev barvy, IKolekcePromennych promenne, IKolekceKonstant konstanty, PointF pozice, float zoom)
        {
            // Indentation has to be set before anything is written. The writer stays owned by the
            // caller: it is neither flushed nor closed here.
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();

            // The doctype names the root element written next, with empty public and system ids
            // and no internal subset.
            xw.WriteDocType("workspaceElements", "", "", null);
            xw.WriteStartElement("workspaceElements"); // <workspaceElements>

            xw.WriteStartElement("generator"); // <generator>
            xw.WriteAttributeString("tool", "OBVETOR-CPN Editor");
            xw.WriteAttributeString("version", "1.0.0");
            xw.WriteAttributeString("format", "6");
            xw.WriteEndElement(); // </generator>

            xw.WriteStartElement("cpnet"); // <cpnet>

            xw.WriteStartElement("globbox"); // <globbox>
            // Colour sets, variables and constants are written in this order, so every colour set
            // comes before any variable whose Typ names it.
            foreach (IMnozinaBarev mb in barvy.Mnoziny)
            {
                UlozMnozinuBarev(xw, mb);
            }
            foreach (IPromenna p in promenne.Promenne)
            {
                UlozPromennou(xw, p);
            }
            foreach (IKonstanta k in konstanty.Konstanty)
            {
                UlozKonstantu(xw, k);
            }
            xw.WriteEndElement(); // </globbox>

            xw.WriteStartElement("page"); // <page>
            // The page id is a literal that the instance element further down refers to, so both
            // strings must stay equal.
            xw.WriteAttributeString("id", "ID6");

            xw.WriteStartElement("pageattr"); // <pageattr>
            xw.WriteAttributeString("name", "New Page");
            xw.WriteEndElement(); // </pageattr>

            // Places and transitions are written before arcs and guidelines, whose idref
            // attributes point back at their ids.
            foreach (IMisto m in sit.Mista)
            {
                UlozMisto(xw, m);
            }
            foreach (IPrechod p in sit.Prechody)
            {
                UlozPrechod(xw, p);
            }
            foreach (IHrana h in sit.Hrany)
            {
                UlozHranu(xw, h);
            }
            // Each guideline picks its writer by orientation. Both writers list every place and
            // transition lying exactly on the guideline's coordinate.
            foreach (Voditko voditko in elementyObrazu.Voditka)
            {
                if (voditko.Horizontalni)
                {
                    UlozHVoditko(xw, sit, voditko);
                }
                else
                {
                    UlozVVoditko(xw, sit, voditko);
                }
            }
            foreach (IElementObrazu eo in elementyObrazu.Elementy)
            {
                // Only texts without an owner are saved here as free notes. Places and arcs write
                // their own labels from their text properties, so owned texts are skipped to avoid
                // writing them twice.
                if (eo is Text && (eo as Text).Vlastnik == null)
                {
                    UlozTPoznamku(xw, eo as Text);
                }
            }

            xw.WriteEndElement(); // </page>

            xw.WriteStartElement("instances"); // <instances>
            xw.WriteStartElement("instance"); // <instance>
            // Links this instance to the page id written above. The sheet's instance attribute
            // below repeats this instance id, so the two literals must match.
            xw.WriteAttributeString("page", "ID6");
            xw.WriteAttributeString("id", "ID2149");
            xw.WriteEndElement(); // </instance>
            xw.WriteEndElement(); // </instances>

            xw.WriteStartElement("options"); // <options>
            xw.WriteEndElement(); // </options>

            xw.WriteStartElement("binders"); // <binders>
            xw.WriteStartElement("cpnbinder"); // <cpnbinder>
            xw.WriteAttributeString("id", "ID2222");
            xw.WriteAttributeString("x", "257");
            xw.WriteAttributeString("y", "122");
            xw.WriteAttributeString("width", "800");
            xw.WriteAttributeString("height", "600");

            xw.WriteStartElement("sheets"); // <sheets>
            xw.WriteStartElement("cpnsheet"); // <cpnsheet>
            xw.WriteAttributeString("id", "ID2215");
            // The en-US culture makes "." the decimal separator whatever the user's culture is,
            // and F6 gives exactly six decimals.
            CultureInfo ci = new CultureInfo("en-us");
            // Pan is stored scaled by the zoom. For example, a position of (10, -5) at zoom 1.5 is
            // written as 15.000000 and -7.500000.
            xw.WriteAttributeString("panx", (pozice.X * zoom).ToString("F6", ci));
            xw.WriteAttributeString("pany", (pozice.Y * zoom).ToString("F6", ci));
            xw.WriteAttributeString("zoom", zoom.ToString("F6", ci));
            xw.WriteAttributeString("instance", "ID2149");

            xw.WriteStartElement("zorder"); // <zorder>
            xw.WriteStartElement("position"); // <position>
            xw.WriteAttributeString("value", "0");
            xw.WriteEndElement(); // </position>
            xw.WriteEndElement(); // </zorder>

            xw.WriteEndElement(); // </cpnsheet>
            xw.WriteEndElement(); // </sheets>

            xw.WriteStartElement("zorder"); // <zorder>
            xw.WriteStartElement("position"); // <position>
            xw.WriteAttributeString("value", "0");
            xw.WriteEndElement(); // </position>
            xw.WriteEndElement(); // </zorder>

            xw.WriteEndElement(); // </cpnbinder>
            xw.WriteEndElement(); // </binders>

            xw.WriteStartElement("monitorblock"); // <monitorblock>
            xw.WriteAttributeString("name", "Monitors");
            xw.WriteEndElement(); // </monitorblock>

            xw.WriteStartElement("IndexNode"); // <IndexNode>
            xw.WriteAttributeString("expanded", "true");
            xw.WriteEndElement(); // </IndexNode>

            xw.WriteEndElement(); // </cpnet>
            xw.WriteEndElement(); // </workspaceElements>
        }

        /// <summary>
        /// Metoda ukládající množinu barev.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="mnozina">Množina barev.</param>
        private static void UlozMnozinuBarev(XmlTextWriter xw, IMnozinaBarev mnozina)
        {
            // A colour set becomes a color element holding its name, an enum list of its colours
            // and a textual layout declaration.
            xw.WriteStartElement("color"); // <color>
            xw.WriteElementString("id", mnozina.Nazev);
            xw.WriteStartElement("enum"); // <enum>
            foreach (string s in mnozina.Barvy)
            {
                xw.WriteElementString("id", s);
            }
            xw.WriteEndElement(); // </enum>

            string layout = "";
            // The first colour gets "= with" and the loop from i = 1 prefixes "|" to each further
            // one. A set Barvy with colours r and g gives "colset Barvy = with r|g;", and an empty
            // set gives just "colset Barvy;".
            if (mnozina.PocetBarev != 0)
            {
                layout = "colset " + mnozina.Nazev + " = with " + mnozina[0];
            }
            else
            {
                layout = "colset " + mnozina.Nazev;
            }
            for (int i = 1; i < mnozina.PocetBarev; i++)
            {
                layout += "|" + mnozina[i];
            }
            layout += ";";

            xw.WriteElementString("layout", layout);
            xw.WriteEndElement(); // </color>
        }

        /// <summary>
        /// Metoda ukládající proměnnou.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="promenna">Proměnná.</param>
        private static void UlozPromennou(XmlTextWriter xw, IPromenna promenna)
        {
            // The type is referenced by colour-set name, and the layout repeats both as "var
            // name:type;". For example, name x of type Barvy gives "var x:Barvy;".
            xw.WriteStartElement("var"); // <var>

            xw.WriteStartElement("type"); // <type>
            xw.WriteElementString("id", promenna.Typ);
            xw.WriteEndElement(); // </type>

            xw.WriteElementString("id", promenna.Nazev);
            xw.WriteElementString("layout", "var " + promenna.Nazev + ":" + promenna.Typ + ";");

            xw.WriteEndElement(); // </var>
        }

        /// <summary>
        /// Metoda ukládající konstantu.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="konstanta">Konstanta.</param>
        private static void UlozKonstantu(XmlTextWriter xw, IKonstanta konstanta)
        {
            xw.WriteStartElement("ml"); // <ml>
            // The same declaration, such as "val n=5;" for name n and value 5, is written both as
            // the element's text content and inside its layout child. The constant's Typ is not
            // written.
            xw.WriteValue("val " + konstanta.Nazev + "=" + konstanta.Hodnota + ";");
            xw.WriteElementString("layout", "val " + konstanta.Nazev + "=" + konstanta.Hodnota + ";");

            xw.WriteEndElement(); // </ml>
        }

        /// <summary>
        /// Metoda ukládající místo.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="misto">Místo.</param>
        private static void UlozMisto(XmlTextWriter xw, IMisto misto)
        {
            xw.WriteStartElement("place"); // <place>
            // The D10 format zero-pads the id to ten digits, so id 42 becomes ID0000000042. Arcs
            // and guidelines rebuild the same string to refer to this place.
            xw.WriteAttributeString("id", "ID" + misto.ID.ToString("D" + 10));

            // Y is negated, so an editor point at (100, 50) is written as x 100.000000 and y
            // -50.000000.
            UlozPosattr(xw, misto.X, -misto.Y);

            // A filled place uses its own colour for the fill. An unfilled one writes White with
            // filled set to False.
            if (misto.Vyplnit)
            {
                // The colour is written by its known-colour name, such as Red for Color.Red.
                UlozFillattr(xw, misto.BarvaMista.ToKnownColor().ToString(), "", true);
            }
            else
            {
                UlozFillattr(xw, "White", "", false);
            }

            UlozLineattr(xw, misto.BarvaMista.ToKnownColor().ToString(), 1, "solid");
            UlozTextattr(xw, misto.BarvaPisma.ToKnownColor().ToString(), false);
            UlozText(xw, misto.Nazev);

            xw.WriteStartElement("ellipse"); // <ellipse>
            CultureInfo ci = new CultureInfo("en-us");
            // Width and height are both the diameter, so radius 20 gives 40.000000 for each.
            xw.WriteAttributeString("w", (misto.Polomer * 2).ToString("F6", ci));
            xw.WriteAttributeString("h", (misto.Polomer * 2).ToString("F6", ci));
            xw.WriteEndElement(); // </ellipse>

            xw.WriteStartElement("token"); // <token>
            // The token and marking offsets are fixed literals and are not derived from the place.
            xw.WriteAttributeString("x", "-10.000000");
            xw.WriteAttributeString("y", "-0.000000");
            xw.WriteEndElement(); // </token>

            xw.WriteStartElement("marking"); // <marking>
            xw.WriteAttributeString("x", "-0.000000");
            xw.WriteAttributeString("y", "-0.000000");
            xw.WriteAttributeString("hidden", "false");
            xw.WriteEndElement(); // </marking>

            xw.WriteStartElement("type"); // <type>
            // The type label is placed at the place's Text label and carries the place's
            // colour-set name as its text.
            UlozPosattr(xw, misto.Text.X, -misto.Text.Y);
            UlozFillattr(xw, "White", "", false);
            UlozLineattr(xw, "Black", 1, "Solid");
            UlozTextattr(xw, misto.Text.Barva.ToKnownColor().ToString(), false);
            UlozText(xw, "OBVETOR-CPN Editor", "1.0.0", misto.MnozinaBarev);
            xw.WriteEndElement(); // </type>

            xw.WriteStartElement("initmark"); // <initmark>
            // The initial marking uses the position and colour of the TextZnacky label, and its
            // text is built from Znacky below.
            UlozPosattr(xw, misto.TextZnacky.X, -misto.TextZnacky.Y);
            UlozFillattr(xw, "White", "", false);
            UlozLineattr(xw, "Black", 1, "solid");
            UlozTextattr(xw, misto.TextZnacky.Barva.ToKnownColor().ToString(), false);
            string zn = "";
            // One token is saved as its colour; several as "n`colour" parts joined by "++", one
            // part per colour, in the order the colours first appear in Znacky.
            if (misto.Znacky.Count == 1)
            {
                zn = misto.Znacky[0];
            }
            else
            {
                // For Znacky [a, b, a], i = 0 writes 2`a and i = 1 appends ++1`b. At i = 2,
                // IndexOf finds a first at 0, so it is skipped, giving 2`a++1`b. An empty list
                // leaves zn empty.
                for (int i = 0; i < misto.Znacky.Count; i++)
                {
                    string barva = misto.Znacky[i];
                    if (misto.Znacky.IndexOf(barva) == i)
                    {
                        // FindAll scans the whole list for each distinct colour, so the count
                        // includes occurrences both before and after i.
                        zn += (zn == "" ? "" : "++") + misto.Znacky.FindAll(b => b == barva).Count + "`" + barva;
                    }
                }
            }
            UlozText(xw, "OBVETOR-CPN Editor", "1.0.0", zn);
            xw.WriteEndElement(); // </initmark>

            xw.WriteEndElement(); // </place>
        }

        /// <summary>
        /// Metoda ukládající přechod.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="prechod">Přechod.</param>
        private static void UlozPrechod(XmlTextWriter xw, IPrechod prechod)
        {
            xw.WriteStartElement("trans"); // <trans>
            // Uses the same ID-plus-ten-digit form as places, so places and transitions share one
            // id space in the file.
            xw.WriteAttributeString("id", "ID" + prechod.ID.ToString("D" + 10));

            UlozPosattr(xw, prechod.X, -prechod.Y);

            if (prechod.Vyplnit)
            {
                UlozFillattr(xw, prechod.BarvaPrechodu.ToKnownColor().ToString(), "", true);
            }
            else
            {
                UlozFillattr(xw, "White", "", false);
            }

            UlozLineattr(xw, prechod.BarvaPrechodu.ToKnownColor().ToString(), 1, "solid");
            UlozTextattr(xw, prechod.BarvaPisma.ToKnownColor().ToString(), false);

            UlozText(xw, prechod.Nazev);

            xw.WriteStartElement("box"); // <box>
            CultureInfo ci = new CultureInfo("en-us");
            // Width and height are taken as they are, unlike a place, whose radius is doubled.
            xw.WriteAttributeString("w", prechod.Sirka.ToString("F6", ci));
            xw.WriteAttributeString("h", prechod.Vyska.ToString("F6", ci));
            xw.WriteEndElement(); // </box>

            // The binding, guard, time, code and channel inscriptions are always written as empty
            // elements.
            xw.WriteElementString("binding", "");
            xw.WriteElementString("cond", "");
            xw.WriteElementString("time", "");
            xw.WriteElementString("code", "");
            xw.WriteElementString("channel", "");

            xw.WriteEndElement(); // </trans>
        }

        /// <summary>
        /// Metoda ukládající hranu.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="hrana">Hrana.</param>
        private static void UlozHranu(XmlTextWriter xw, IHrana hrana)
        {
            xw.WriteStartElement("arc"); // <arc>
            xw.WriteAttributeString("id", "ID" + hrana.ID.ToString("D" + 10));

            // An arc whose source is a place runs place to transition (PtoT). Any other source is
            // treated as a transition (TtoP).
            if (hrana.VychoziVrchol is IMisto)
            {
                xw.WriteAttributeString("orientation", "PtoT");
            }
            else
            {
                xw.WriteAttributeString("orientation", "TtoP");
            }

            xw.WriteAttributeString("order", "1");

            // Position and fill are written as empty elements. Line and text colour both come from
            // the arc colour, and the line thickness comes from Sirka.
            xw.WriteElementString("posattr", "");
            xw.WriteElementString("fillattr", "");

            UlozLineattr(xw, hrana.BarvaHrany.ToKnownColor().ToString(), hrana.Sirka, "solid");
            UlozTextattr(xw, hrana.BarvaHrany.ToKnownColor().ToString(), false);

            xw.WriteStartElement("arrowattr"); // <arrowattr>
            xw.WriteAttributeString("headsize", "1.200000");
            xw.WriteAttributeString("currentcyckle", "2");
            xw.WriteEndElement(); // </arrowattr>

            string idMista;
            string idPrechodu = "";
            // Whichever end is not a place must be a transition; otherwise the as cast yields null
            // and reading ID throws. Both ids use the ten-digit form that UlozMisto and
            // UlozPrechod write, so the idrefs match.
            if (hrana.VychoziVrchol is IMisto)
            {
                idPrechodu = ((hrana.CilovyVrchol as IPrechod).ID).ToString("D" + 10);
                idMista = ((hrana.VychoziVrchol as IMisto).ID).ToString("D" + 10);
            }
            else
            {
                idPrechodu = ((hrana.VychoziVrchol as IPrechod).ID).ToString("D" + 10);
                idMista = (hrana.CilovyVrchol as IMisto).ID.ToString("D" + 10);
            }

            xw.WriteStartElement("transend"); // <transend>
            xw.WriteAttributeString("idref", "ID" + idPrechodu);
            xw.WriteEndElement(); // </transend>

            xw.WriteStartElement("placeend"); // <placeend>
            xw.WriteAttributeString("idref", "ID" + idMista);
            xw.WriteEndElement(); // </placeend>

            if (hrana.VychoziVrchol is IMisto)
            {
                // For a PtoT arc the bendpoints are written last to first while serials still
                // count up. With three points, VnitrniBody[2] gets serial 1 and VnitrniBody[0]
                // gets serial 3.
                for (int i = hrana.VnitrniBody.Count - 1; i >= 0; i--)
                {
                    UlozVnitrniBodHrany(xw, hrana.VnitrniBody[i].Umisteni, (hrana.VnitrniBody.Count - 1) - (i), hrana);
                }
            }
            else
            {
                // A TtoP arc keeps the stored order, so VnitrniBody[0] gets serial 1.
                for (int i = 0; i < hrana.VnitrniBody.Count; i++)
                {
                    UlozVnitrniBodHrany(xw, hrana.VnitrniBody[i].Umisteni, i, hrana);
                }
            }

            xw.WriteStartElement("annot"); // <annot>
            UlozPosattr(xw, hrana.Text.X, -hrana.Text.Y);
            // The annotation has a White fill with pattern solid but filled False, and a line of
            // thickness 0 in the label colour.
            UlozFillattr(xw, "White", "solid", false);
            UlozLineattr(xw, hrana.Text.Barva.ToKnownColor().ToString(), 0, "solid");
            UlozTextattr(xw, hrana.Text.Barva.ToKnownColor().ToString(), false);
            // Normalising to form C stores a letter kept as a base character plus a combining mark
            // as one precomposed character.
            UlozText(xw, "OBVETOR-CPN Editor", "1.0.0", hrana.Text.Obsah.Normalize(NormalizationForm.FormC));
            xw.WriteEndElement(); // </annot>

            xw.WriteEndElement(); // </arc>
        }

        /// <summary>
        /// Metoda ukládající vnitřní body hrany.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="bod">Vnitřní bod.</param>
        /// <param name="index">Index vnitřního bodu.</param>
        /// <param name="hrana">Hrana.</param>
        private static void UlozVnitrniBodHrany(XmlTextWriter xw, Point bod, int index, IHrana hrana)
        {
            xw.WriteStartElement("bendpoint"); // <bendpoint>
            // Serials are one-based: index 0 becomes serial 1.
            xw.WriteAttributeString("serial", (index + 1).ToString());

            // The bendpoint's Y is negated like every other element position.
            UlozPosattr(xw, bod.X, -bod.Y);

            xw.WriteElementString("fillattr", "");
            xw.WriteElementString("lineattr", "");
            xw.WriteElementString("textattr", "");

            xw.WriteEndElement(); // </bendpoint>
        }

        /// <summary>
        /// Metoda ukládající horizontální vodítko.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="sit">CPN.</param>
        /// <param name="voditko">Vodítko.</param>
        private static void UlozHVoditko(XmlTextWriter xw, ICPN sit, Voditko voditko)
        {
            xw.WriteStartElement("hguideline"); // <hguideline>
            // The coordinate is formatted with the en-US culture and six decimals, so 120 becomes
            // 120.000000.
            xw.WriteAttributeString("y", voditko.Souradnice.ToString("F6", new CultureInfo("en-us")));

            // Each place and transition whose Y equals the coordinate exactly is listed by id. A
            // guideline that matches nothing is still written, as an element with no children.
            foreach (Misto m in sit.Mista)
            {
                if (m.Y == voditko.Souradnice)
                {
                    xw.WriteStartElement("guideline_elm"); // <guideline_elm>
                    xw.WriteAttributeString("idref", "ID" + m.ID.ToString("D" + 10));
                    xw.WriteEndElement(); // </guideline_elm>
                }
            }

            foreach (Prechod p in sit.Prechody)
            {
                if (p.Y == voditko.Souradnice)
                {
                    xw.WriteStartElement("guideline_elm"); // <guideline_elm>
                    xw.WriteAttributeString("idref", "ID" + p.ID.ToString("D" + 10));
                    xw.WriteEndElement(); // </guideline_elm>
                }
            }

            xw.WriteEndElement(); // </hguideline>
        }

        /// <summary>
        /// Metoda ukládající vertikální vodítko.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="sit">CPN.</param>
        /// <param name="voditko">Vodítko.</param>
        private static void UlozVVoditko(XmlTextWriter xw, ICPN sit, Voditko voditko)
        {
            xw.WriteStartElement("vguideline"); // <vguideline>
            xw.WriteAttributeString("x", voditko.Souradnice.ToString("F6", new CultureInfo("en-us")));

            // Mirrors the horizontal case with X in place of Y, so an element at X 80 joins a
            // vertical guideline at 80.
            foreach (Misto m in sit.Mista)
            {
                if (m.X == voditko.Souradnice)
                {
                    xw.WriteStartElement("guideline_elm"); // <guideline_elm>
                    xw.WriteAttributeString("idref", "ID" + m.ID.ToString("D" + 10));
                    xw.WriteEndElement(); // </guideline_elm>
                }
            }

            foreach (Prechod p in sit.Prechody)
            {
                if (p.X == voditko.Souradnice)
                {
                    xw.WriteStartElement("guideline_elm"); // <guideline_elm>
                    xw.WriteAttributeString("idref", "ID" + p.ID.ToString("D" + 10));
                    xw.WriteEndElement(); // </guideline_elm>
                }
            }

            xw.WriteEndElement(); // </vguideline>
        }

        /// <summary>
        /// Metoda ukládající textovou poznámku.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="tPoznamka">Textová poznámka.</param>
        private static void UlozTPoznamku(XmlTextWriter xw, Text tPoznamka)
        {
            // A free note becomes an Aux element with an empty label, coloured outline and text
            // attributes, and its content normalised to form C.
            xw.WriteStartElement("Aux"); // <Aux>
            UlozPosattr(xw, tPoznamka.X, -tPoznamka.Y);
            xw.WriteElementString("fillattr", "");
            xw.WriteElementString("lineattr", "");
            UlozLineattr(xw, tPoznamka.Barva.ToKnownColor().ToString(), 0, "");
            UlozTextattr(xw, tPoznamka.Barva.ToKnownColor().ToString(), false);
            xw.WriteElementString("label", "");
            UlozText(xw, tPoznamka.Obsah.Normalize(NormalizationForm.FormC));
            xw.WriteEndElement(); // </Aux>
        }

        /// <summary>
        /// Metoda ukládající pozici elementu.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="x">Souřadnice X.</param>
        /// <param name="y">Souřadnice Y.</param>
        private static void UlozPosattr(XmlTextWriter xw, int x, int y)
        {
            // Shared by every element writer, whose callers pass Y already negated. Integers
            // formatted with F6 and en-US, so 7 and -3 become 7.000000 and -3.000000.
            xw.WriteStartElement("posattr"); // <posattr>
            CultureInfo ci = new CultureInfo("en-us");
            xw.WriteAttributeString("x", x.ToString("F6", ci));
            xw.WriteAttributeString("y", y.ToString("F6", ci));
            xw.WriteEndElement(); // </posattr>
        }

        /// <summary>
        /// Metoda ukládající těleso elementu.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="colour">Barva tělesa.</param>
        /// <param name="pattern">Vzor.</param>
        /// <param name="filled">Vyplnění.</param>
        private static void UlozFillattr(XmlTextWriter xw, string colour, string pattern, bool filled)
        {
            xw.WriteStartElement("fillattr"); // <fillattr>
            xw.WriteAttributeString("colour", colour);
            xw.WriteAttributeString("pattern", pattern);
            // Boolean.ToString writes True or False with a capital first letter.
            xw.WriteAttributeString("filled", filled.ToString());
            xw.WriteEndElement(); // </fillattr>
        }

        /// <summary>
        /// Metoda ukládající obrys elementu.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="colour">Barva obrysu.</param>
        /// <param name="thick">Tloušťka obrysu.</param>
        /// <param name="type">Typ.</param>
        private static void UlozLineattr(XmlTextWriter xw, string colour, int thick, string type)
        {
            xw.WriteStartElement("lineattr"); // <lineattr>
            xw.WriteAttributeString("colour", colour);
            // The thickness is written as a plain integer, without the six decimals used for
            // positions.
            xw.WriteAttributeString("thick", thick.ToString());
            xw.WriteAttributeString("type", type);
            xw.WriteEndElement(); // </lineattr>
        }

        /// <summary>
        /// Metoda ukládající text elementu.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="colour">Barva textu.</param>
        /// <param name="bold">Příznak tučného textu.</param>
        private static void UlozTextattr(XmlTextWriter xw, string colour, bool bold)
        {
            xw.WriteStartElement("textattr"); // <textattr>
            xw.WriteAttributeString("colour", colour);
            // The bold flag is written as True or False in the same way. Every caller here passes
            // false.
            xw.WriteAttributeString("bold", bold.ToString());
            xw.WriteEndElement(); // </textattr>
        }

        /// <summary>
        /// Metoda ukládající obsah prvku.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="text">Text, který element obsahuje.</param>
        private static void UlozText(XmlTextWriter xw, string text)
        {
            // A null text is written as a single space so the element always has content.
            // Otherwise the string is written as it is, with the writer escaping markup
            // characters.
            if (text != null)
            {
                xw.WriteElementString("text", text);
            }
            else
            {
                xw.WriteElementString("text", " ");
            }
        }

        /// <summary>
        /// Metoda ukládající obsah prvku.
        /// </summary>
        /// <param name="xw">XML writer.</param>
        /// <param name="tool">Tool, ve kterém je vytvořen.</param>
        /// <param name="version">Verze toolu.</param>
        /// <param name="text">Text, který element obsahuje.</param>
        private static void UlozText(XmlTextWriter xw, string tool, string version, string text)
        {
            // This overload tags the text with tool and version attributes and writes null as
            // empty content. WriteValue escapes the string like any other text node.
            xw.WriteStartElement("text"); // <text>
            xw.WriteAttributeString("tool", tool);
            xw.WriteAttributeString("version", version);
            if (text != null)
            {
                xw.WriteValue(text);
            }
            else
            {
                xw.WriteValue("");
            }
            xw.WriteEndElement(); // </text>
        }
    }
}

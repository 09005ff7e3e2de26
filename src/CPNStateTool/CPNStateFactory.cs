/*
 * Builds an in-memory coloured Petri net from an XML specification. LoadSpec reads colour sets,
 * variables and constants from the first globbox element, then places, transitions and arcs from
 * the first page element. The order is fixed because typing a constant needs the colour sets, and
 * classifying an arc needs the variables and constants. Places and transitions are indexed by
 * numeric id so that arcs can find their ends, and arcs met before their ends are retried once the
 * whole page has been read. The getters expose what the last LoadSpec built until UnloadSpec
 * clears it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using NordaVan;
using System.Xml;
using System.Text.RegularExpressions;

namespace CPNStateTool
{
    /// <summary>
    /// Handles the generating of the internal representation of a given CPN-net
    /// </summary>
    public class CPNStateFactory : ICPNFactory
    {
        /// <summary>
        /// Holds the document set by LoadSpec; each Make method reads from it, using only the first
        /// page or globbox element.
        /// </summary>
        private XmlDocument source;
        private IKolekceMnozinBarev clrs;
        private IKolekceKonstant consts;
        private IKolekcePromennych vars;
        private ICPN net;
        /// <summary>
        /// Holds transitions by the number parsed from their id attribute, so makeArc can resolve
        /// transend references; MakeCPN replaces it on each run.
        /// </summary>
        private IDictionary<int, NordaVan.IPrechod> trs;
        /// <summary>
        /// Holds places by parsed id, so makeArc can resolve placeend references and MakeCPN can
        /// demote an earlier exit place.
        /// </summary>
        private IDictionary<int, NordaVan.IMisto> pls;

        /// <summary>
        /// Generates the internal representation of a CPN-net.
        /// </summary>
        private void MakeCPN()
        {
            // Both maps are replaced before the loop because makeArc, called inside the loop,
            // looks up arc ends in them.
            trs = new Dictionary<int, NordaVan.IPrechod>();
            pls = new Dictionary<int, NordaVan.IMisto>();
            net = new Structures.CPNNet();
            // Collects arcs whose place or transition appears later on the page; they are retried
            // after every node has been read.
            List<XmlNode> unprocessedArcs = new List<XmlNode>();
            XmlNode tmp = null;
            // max_exit is the highest place number seen so far, apart from place 1, and exit_id is
            // the ID of the place currently marked vystupni; -1 means none yet.
            int max_exit = -1;
            int exit_id = -1;
            foreach(XmlNode node in source.GetElementsByTagName("page")[0].ChildNodes)
            {
                if(node.Name.Equals("place"))
                {
                    Structures.CPNPlace place = new Structures.CPNPlace();
                    // The id is parsed after skipping its first two characters, so "ID42" gives
                    // 42; a non-numeric remainder throws FormatException.
                    place.ID = Int32.Parse(node.Attributes["id"].InnerText.Substring(2));
                    // The walk dereferences FirstChild, so a place needs at least one child; it
                    // visits every child, so the last text child sets Nazev and the last text
                    // inside type sets MnozinaBarev.
                    tmp = node.FirstChild;
                    while(true)
                    {
                        if (tmp.Name.Equals("text"))
                        {
                            place.Nazev = tmp.InnerText;
                        }
                        if(tmp.Name.Equals("type"))
                        {
                            foreach(XmlNode t in tmp.ChildNodes)
                            {
                                if (t.Name.Equals("text"))
                                {
                                    place.MnozinaBarev = t.InnerText;
                                }
                            }
                        }
                        if(tmp == node.LastChild)
                        {
                            break;
                        }
                        tmp = tmp.NextSibling;
                    }
                    net.VlozMisto(place);
                    // The number after the name's first character ranks the place, so "P7" gives
                    // 7.
                    int place_number = Int32.Parse(place.Nazev.Substring(1));
                    // Place 1 is always vstupni. Any other place becomes vystupni only if its
                    // number beats every earlier one, and the place it beats drops back to
                    // interni: P3, P5, P4 leave P5 vystupni and P3 and P4 interni. An equal number
                    // stays interni.
                    if(place_number == 1)
                    {
                        place.Druh = DruhMista.vstupni;
                    }
                    else if(place_number > max_exit)
                    {
                        if(exit_id != -1)
                        {
                            // exit_id always refers to a place added to pls on an earlier pass, so
                            // this lookup finds it.
                            pls[exit_id].Druh = DruhMista.interni;
                        }
                        max_exit = place_number;
                        place.Druh = DruhMista.vystupni;
                        exit_id = place.ID;
                    }
                    else
                    {
                        place.Druh = DruhMista.interni;
                    }
                    place.Text.NastavObsah(place.Nazev);
                    // Dictionary.Add throws ArgumentException if two places share an ID.
                    pls.Add(place.ID, place);
                }
                if(node.Name.Equals("trans"))
                {
                    Structures.CPNTransition transition = new Structures.CPNTransition();
                    transition.ID = Int32.Parse(node.Attributes["id"].InnerText.Substring(2));
                    tmp = node.FirstChild;
                    while (true)
                    {
                        if (tmp.Name.Equals("text"))
                        {
                            transition.Nazev = tmp.InnerText;
                            // Only the name's first character picks the kind, so a name starting
                            // with "s" gets odesilaci and an unlisted letter gets standardni; an
                            // empty name throws ArgumentOutOfRangeException.
                            switch (transition.Nazev.Substring(0, 1))
                            {
                                case "a": transition.Druh = DruhPrechodu.asistencni; break;
                                case "s": transition.Druh = DruhPrechodu.odesilaci; break;
                                case "d": transition.Druh = DruhPrechodu.rozhodovaci; break;
                                default: transition.Druh = DruhPrechodu.standardni; break;
                            }
                            // Unlike places, a transition reads only its first text child and
                            // ignores the rest.
                            break;
                        }
                        if (tmp == node.LastChild)
                        {
                            break;
                        }
                        tmp = tmp.NextSibling;
                    }
                    net.VlozPrechod(transition);
                    trs.Add(transition.ID, transition);
                }
                if(node.Name.Equals("arc"))
                {
                    // makeArc throws InvalidOperationException when either end is not yet in trs
                    // or pls. It throws before changing the net, so the later retry starts clean.
                    try
                    {
                        makeArc(node);
                    }
                    catch(InvalidOperationException)
                    {
                        unprocessedArcs.Add(node);
                    }
                }
            }
            foreach (XmlNode node in unprocessedArcs)
            {
                // The second attempt is not caught, so an arc whose ends are still unknown aborts
                // LoadSpec.
                makeArc(node);
            }
        }
        /// <summary>
        /// Generates the internal representation of all the colour sets in a CPN-net.
        /// </summary>
        private void MakeColourSets()
        {
            clrs = new Structures.ColourSets();
            foreach (XmlNode node in source.GetElementsByTagName("globbox")[0].ChildNodes)
            {
                if(node.Name.Equals("color"))
                {
                    Structures.ColourSet set = null;
                    // The first id child names the set; a color element without one is skipped
                    // entirely.
                    XmlNode tmp = node.FirstChild;
                    while(true)
                    {
                        if(tmp.Name.Equals("id"))
                        {
                            set = new Structures.ColourSet(tmp.InnerText);
                            break;
                        }
                        if(tmp == node.LastChild)
                        {
                            break;
                        }
                        tmp = tmp.NextSibling;
                    }
                    if(set != null)
                    {
                        // A second walk finds the first enum child and adds each of its children
                        // as a colour, in document order. The set is registered only here, so a
                        // color without an enum never reaches clrs.
                        tmp = node.FirstChild;
                        while(true)
                        {
                            if(tmp.Name.Equals("enum"))
                            {
                                foreach(XmlNode item in tmp.ChildNodes)
                                {
                                    set.VlozBarvu(item.InnerText);
                                }
                                clrs.VlozMnozinu(set);
                                break;
                            }
                            if(tmp == node.LastChild)
                            {
                                break;
                            }
                            tmp = tmp.NextSibling;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Generates the internal representation of all the variables in a CPN-net.
        /// </summary>
        private void MakeVarTypes()
        {
            vars = new Structures.Variables();
            foreach (XmlNode node in source.GetElementsByTagName("globbox")[0].ChildNodes)
            {
                if (node.Name.Equals("var"))
                {
                    XmlNode tmp = node.FirstChild;
                    string type = String.Empty;
                    List<string> names = new List<string>();
                    // Every id child is gathered, and the last type child's first child gives the
                    // type. A declaration with ids x and y therefore yields two variables of the
                    // same type.
                    while(true)
                    {
                        if(tmp.Name.Equals("id"))
                        {
                            names.Add(tmp.InnerText);
                        }
                        if(tmp.Name.Equals("type"))
                        {
                            type = tmp.ChildNodes[0].InnerText;
                        }
                        if(tmp == node.LastChild)
                        {
                            break;
                        }
                        tmp = tmp.NextSibling;
                    }
                    // A declaration with no type or no id adds nothing.
                    if (type != String.Empty && names.Count > 0)
                    {
                        foreach (string name in names)
                        {
                            Structures.Varaible newvar = new Structures.Varaible();
                            newvar.Nazev = name;
                            newvar.Typ = type;
                            vars.VlozPromennou(newvar);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Generates the internal representation of all the colour constants in a CPN-net.
        /// </summary>
        private void MakeConstTypes()
        {
            consts = new Structures.Constants();
            // Matches "val name = value;". Group 1 stops at whitespace or '=', group 2 stops at
            // whitespace or ';'; for "val max = 5;" the groups are "max" and "5".
            Regex regex = new Regex(@"val\s+([^\s=]+)\s*=\s*([^\s;]+);");
            foreach (XmlNode node in source.GetElementsByTagName("globbox")[0].ChildNodes)
            {
                if(node.Name.Equals("ml"))
                {
                    Structures.Constant constant = new Structures.Constant();
                    XmlNode tmp = node.FirstChild;
                    while(true)
                    {
                        if(tmp.Name.Equals("layout"))
                        {
                            string def = tmp.InnerText;
                            // Only the first declaration is taken, without the text around it.
                            Match match = regex.Match(def);
                            // If the pattern does not match, both groups give empty strings rather
                            // than null.
                            constant.Nazev = match.Groups[1].Value;
                            constant.Hodnota = match.Groups[2].Value;
                            // The type is the first colour set whose Obsahuje accepts the value,
                            // which is why LoadSpec builds the colour sets first. If no set
                            // accepts it, Typ is not assigned.
                            foreach(IMnozinaBarev set in clrs.Mnoziny)
                            {
                                if (set.Obsahuje(constant.Hodnota))
                                {
                                    constant.Typ = set.Nazev;
                                    break;
                                }
                            }
                            break;
                        }
                        if(tmp == node.LastChild)
                        {
                            break;
                        }
                        tmp = tmp.NextSibling;
                    }
                    if (constant.Nazev != null)
                    {
                        consts.VlozKonstantu(constant);
                    }
                }
            }
        }
        /// <summary>
        /// Splits a decision inscription "if V = C then [n`]A else [n`]B" into V, C, A and B,
        /// dropping the digits and backticks before A and B. For "if v = red then 1`a else 1`b" the
        /// groups are v, red, a and b.
        /// </summary>
        Regex forDecisions = new Regex(@"if\s+([^\s=]+)\s*=\s*([^\s=]+)\s+then\s+[0-9]*`*\s*([^\s]+)\s+else\s+[0-9]*`*\s*([^\s]+)");
        /// <summary>
        /// Generates the internal representation of an arc in a CPN-net.
        /// </summary>
        /// <param name="n">The arc node as parsed from the source document.</param>
        private void makeArc(XmlNode n)
        {
            // Only the exact value "PtoT" selects the place-to-transition branch; any other
            // orientation is handled as transition to place.
            bool direction = n.Attributes["orientation"].InnerText.Equals("PtoT");
            int id = Int32.Parse(n.Attributes["id"].InnerText.Substring(2));
            // These locals shadow the source field, which holds the XML document, for the rest of
            // this method.
            Structures.CPNPlace source = null;
            Structures.CPNTransition target = null;
            // An arc without annot text keeps an empty inscription, which verification reports.
            string annot = "";
            foreach(XmlNode node in n.ChildNodes)
            {
                if (node.Name.Equals("transend"))
                {
                    // The same two-character prefix skip as in MakeCPN; an idref that is not in
                    // trs leaves target null.
                    int transId = Int32.Parse(node.Attributes["idref"].InnerText.Substring(2));
                    if (trs.ContainsKey(transId))
                    {
                        target = (Structures.CPNTransition)trs[transId];
                    }
                }
                if(node.Name.Equals("placeend"))
                {
                    int placeId = Int32.Parse(node.Attributes["idref"].InnerText.Substring(2));
                    if (pls.ContainsKey(placeId))
                    {
                        source = (Structures.CPNPlace)pls[placeId];
                    }
                }
                if(node.Name.Equals("annot"))
                {
                    XmlNode tmp = node.FirstChild;
                    // An annot without children has no text to look at.
                    while(tmp != null)
                    {
                        if(tmp.Name.Equals("text"))
                        {
                            annot = tmp.InnerText;
                            break;
                        }
                        // The loop ends at a text child or at the annot's last child.
                        if(tmp == node.LastChild)
                        {
                            break;
                        }
                        tmp = tmp.NextSibling;
                    }
                }
            }
            // If either end is still missing, the method throws before anything is attached to the
            // net.
            if(source != null && target != null)
            {
                Structures.CPNArc arc = null;
                // The two branches swap both the constructor's argument order and which end
                // receives NapojZa and which receives NapojPred.
                if (direction)
                {
                    arc = new Structures.CPNArc(target, source);
                    source.NapojZa(arc);
                    target.NapojPred(arc);
                }
                else
                {
                    arc = new Structures.CPNArc(source, target);
                    source.NapojPred(arc);
                    target.NapojZa(arc);
                }
                arc.ID = id;
                if (annot.StartsWith("if "))
                {
                    arc.Druh = DruhyHrany.rozhodovaci;
                    // Replace substitutes only the matched span, so any text outside the match
                    // stays around each extracted part. An inscription that starts with "if " but
                    // does not match leaves all four fields equal to the whole inscription.
                    arc.Prom = forDecisions.Replace(annot, "$1");
                    arc.Kdyz = forDecisions.Replace(annot, "$2");
                    arc.Potom = forDecisions.Replace(annot, "$3");
                    arc.Jinak = forDecisions.Replace(annot, "$4");
                }
                else if(vars.ZpristupniPromennou(annot) == null) 
                {
                    // An inscription that is not a variable name makes the arc konstantni. A known
                    // constant name goes to Val, and anything else is kept in Col as a literal.
                    arc.Druh = DruhyHrany.konstantni;
                    if(consts.ZpristupniKonstantu(annot) == null)
                    {
                        arc.Col = annot;
                    }
                    else
                    {
                        arc.Val = annot;
                    }
                }
                else
                {
                    // A variable name makes the arc elementarni, bound to that variable.
                    arc.Druh = DruhyHrany.elementarni;
                    arc.Var = annot;
                }
                // The raw inscription is stored as the arc's text, whatever kind it has.
                arc.Text.NastavObsah(annot);
                net.VlozHranu(arc);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }
        /// <summary>
        /// Each step depends on the ones before it: constants are typed against the colour sets,
        /// and arcs are classified against the variables and constants.
        /// </summary>
        public void LoadSpec(XmlDocument spec)
        {
            source = spec;
            MakeColourSets();
            MakeVarTypes();
            MakeConstTypes();
            MakeCPN();
        }

        /// <summary>
        /// Like the other getters, returns what the last LoadSpec built, and null before any load
        /// or after UnloadSpec.
        /// </summary>
        public IKolekceMnozinBarev GetColourSets()
        {
            return clrs;
        }

        public IKolekcePromennych GetVarTypes()
        {
            return vars;
        }

        public IKolekceKonstant GetConstTypes()
        {
            return consts;
        }

        public ICPN GetCPN()
        {
            return net;
        }

        /// <summary>
        /// trs and pls are left as they are; the next MakeCPN replaces them.
        /// </summary>
        public void UnloadSpec()
        {
            source = null;
            clrs = null;
            consts = null;
            vars = null;
            net = null;
        }
    }
}

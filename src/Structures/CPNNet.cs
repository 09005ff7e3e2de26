using System.Collections;
using System.Collections.Generic;
using NordaVan;

namespace Structures
{
   /// <summary>
    /// Třída obsahující veškerá data a referenční pointery na objekty sítě.
   /// </summary>
    public class CPNNet : ICPN
    {
        /// <summary>
        /// Slovník sít všechna místa jsou uložena v tomto slovníku.
        /// Jako klíč je index.
        /// </summary>
        private IDictionary <int,IMisto> places;
        /// <summary>
        /// Slovník sít všechny přechody jsou uloženy v tomto slovníku.
        /// Jako klíč je index.
        /// </summary>
        private IDictionary<int, IPrechod> transitions;
        /// <summary>
        /// Slovník sít všechny hrany jsou uloženy v tomto slovníku.
        /// Jako klíč je index.
        /// </summary>
        private IDictionary<int, IHrana> arcs;

        /// <summary>
        /// Inicializuje novou instanci třídy CPNNet, která je prázdná.
        /// </summary>
        public CPNNet()
        {
            // All three collections are keyed by the element's ID, so an ID identifies an element
            // only within its own kind; a place and a transition may share the same number.
            places = new Dictionary<int, IMisto>();
            transitions = new Dictionary<int, IPrechod>();
            arcs = new Dictionary<int, IHrana>();
        }

        /// <summary>
        /// Vloží hranu do sítě.
        /// 
        /// Hrana musí mít platnou pozici na plátě(přesně na přechodu a přesně na místě)
        /// </summary>
        /// <param name="hrana">
        /// Hrana, která je vkládaná do sítě.
        /// </param>
        public void VlozHranu(IHrana hrana)
        {
            // Dictionary.Add throws ArgumentException when an arc with the same ID is already
            // present, so IDs must be assigned before insertion and kept unique among arcs.
            arcs.Add(hrana.ID, hrana);
        }

        /// <summary>
        /// Vloží místo do sítě.
        /// 
        /// Místo musí mít unikátní index a jeho pozice na plátně nesmí presáhnout do
        /// pozice jiného místa i přechodu.
        /// </summary>
        /// <param name="misto">
        /// Místo, které je vkládané do sítě.
        /// </param>
        public void VlozMisto(IMisto misto)
        {
            // Throws ArgumentException on a duplicate place ID. Overlap on the canvas is not
            // checked here; the caller must keep to that rule.
            places.Add(misto.ID, misto);
        }

        /// <summary>
        /// Vloží přechod do sítě.
        /// 
        /// Přechod musí mít unikátní index a jeho pozice na plátně nesmí přesáhnout do
        /// pozice jiného místa i přechodu.
        /// </summary>
        /// <param name="prechod">
        /// Přechod, který je vkládaný do sítě.
        /// </param>
        public void VlozPrechod(IPrechod prechod)
        {
            // Throws ArgumentException on a duplicate transition ID. The ID is read once, at
            // insertion, so changing a transition's ID later leaves it stored under the old key.
            transitions.Add(prechod.ID, prechod);
        }

        /// <summary>
        /// Vrací referenci na hranu v síti podle jejího unikátního indexu.
        /// </summary>
        /// <param name="idHrany">
        /// Unikátní index hranu v síti.
        /// </param>
        /// <returns>
        /// Referenci na hranu v síti patřící danému unikátnímu indexu nebo
        /// referenci null pokud hrana s takovým unikátním indexem v síti neexistuje
        /// </returns>
        public IHrana NajdiHranu(int idHrany)
        {
            IHrana hrana;
            // TryGetValue leaves the out variable at its default on a miss, so an unknown ID
            // yields null instead of throwing.
            arcs.TryGetValue(idHrany, out hrana);
            return hrana;
        }

       /// <summary>
        /// Vrací referenci na místo v síti podle jeho unikátního indexu.
       /// </summary>
        /// <param name="idMista">
        /// Unikátní index místa v síti.
        /// </param>
        /// <returns>
        /// Referenci na místo v síti patřící danému unikátnímu indexu nebo
        /// referenci null pokud místo s takovým unikátním indexem v síti neexistuje
        /// </returns>
        public IMisto NajdiMisto(int idMista)
        {
            IMisto misto;
            // Returns null for an unknown ID; callers must check for null before using the result.
            places.TryGetValue(idMista, out misto);
            return misto;
        }

        /// <summary>
        /// Vrací referenci na přechod v síti podle jeho unikátního indexu.
        /// </summary>
        /// <param name="idPrechodu">
        /// Unikátní index přechodu v síti.
        /// </param>
        /// <returns>
        /// Referenci na přechod v síti patřící danému unikátnímu indexu nebo
        /// referenci null pokud přechod s takovým unikátním indexem v síti neexistuje
        /// </returns>
        public IPrechod NajdiPrechod(int idPrechodu)
        {
            IPrechod prechod;
            // Returns null for an unknown ID, just as the arc and place lookups do.
            transitions.TryGetValue(idPrechodu, out prechod);
            return prechod;
        }

        /// <summary>
        /// Odebere danou hranu ze sítě.
        /// </summary>
        /// <param name="hrana">
        /// Reference na hranu, která má být odebrána ze sítě.
        /// </param>
        public void OdeberHranu(IHrana hrana)
        {
            // Removal uses the arc's current ID. If that ID changed after insertion, the stored
            // entry is not found and the call does nothing. Removing an ID that is absent is also
            // a no-op, not an error.
            arcs.Remove(hrana.ID);
        }

        /// <summary>
        /// Odebere dané místo ze sítě.
        /// </summary>
        /// <param name="misto">
        /// Reference na místo, které má být odebráno ze sítě.
        /// </param>
        public void OdeberMisto(IMisto misto)
        {
            // Only the dictionary entry goes; arcs that still point at this place stay in the arc
            // dictionary and in the place's own lists.
            places.Remove(misto.ID);
        }

        /// <summary>
        /// Odebere daný přechod ze sítě.
        /// </summary>
        /// <param name="prechod">
        /// Reference na přechod, který má být odebrán ze sítě.
        /// </param>
        public void OdeberPrechod(IPrechod prechod)
        {
            // Arcs attached to the transition are not touched here; the caller is responsible for
            // removing them.
            transitions.Remove(prechod.ID);
        }

        /// <summary>
        /// Vrací celkový počet míst v síti.
        /// </summary>
        public int PocetMist
        {
            get { return places.Count; }
        }

        /// <summary>
        /// Vrací celkový počet přechodů v síti.
        /// </summary>
        public int PocetPrechodu
        {
            get { return transitions.Count; }
        }

        /// <summary>
        /// Vrací celkový počet hran v síti.
        /// </summary>
        public int PocetHran
        {
            get { return arcs.Count; }
        }

        /// <summary>
        /// Vrací výčet všech míst v síti.
        /// </summary>
        public IEnumerable Mista
        {
            // This is a live view of the dictionary values. Adding or removing places while
            // enumerating it makes the enumerator throw InvalidOperationException.
            get { return places.Values; }
        }

        /// <summary>
        /// Vrací výčet všech přechodů v síti.
        /// </summary>
        public IEnumerable Prechody
        {
            // This is a live view, so transitions must not be added or removed while it is being
            // enumerated.
            get { return transitions.Values; }
        }

        /// <summary>
        /// Vrací výčet všech hran v síti.
        /// </summary>
        public IEnumerable Hrany
        {
            // This is a live view, so arcs must not be added or removed while it is being
            // enumerated.
            get { return arcs.Values; }
        }

        
    }
}

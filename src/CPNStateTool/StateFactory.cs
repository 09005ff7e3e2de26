using System.Collections.Generic;
using System.Linq;
using Structures;

namespace CPNStateTool
{
    /// <summary>
    /// A factory for generating instances of State and StateInfo
    /// </summary>
    public class StateFactory : IStateFactory
    {
        /// <summary>
        /// Returns a new State built from the given list of Place(Mistos)
        /// </summary>
        /// <param name="places">The list of Place(Mistos)</param>
        /// <returns>A new State</returns>
        public IState MakeState(IList<NordaVan.IMisto> places)
        {
            return new State(places);
        }
        /// <summary>
        /// specif is handed to State unchanged together with endPlaceOnly; how they are read is up
        /// to State.
        /// </summary>
        public IState MakeState(IDictionary<int, Structures.Pair<string, IList<string>>> specif, bool endPlaceOnly)
        {
            return new State(specif, endPlaceOnly);
        }
        /// <summary>
        /// Returns a new StateInfo built from the given State
        /// </summary>
        /// <param name="state">The State from which the StateInfo is to be built</param>
        /// <returns>A new StateInfo</returns>
        public IStateInfo MakeStateInfo(IState state)
        {
            return new StateInfo(state);
        }

        /// <summary>
        /// Always returns null; callers must not rely on a text object from this factory.
        /// </summary>
        public IStateChangeText MakeStateInfoText(IStateInfo info)
        {
            return null;
        }

        /// <summary>
        /// fired is the fired transition and vars its bindings; all values are passed to
        /// StateChangeInfo unchanged.
        /// </summary>
        public IStateChangeInfo MakeStatechangeInfo(IStateInfo fr, IStateInfo to, string fired, IList<Pair<string, string>> vars, PrefixChangeInfo pi)
        {
            return new StateChangeInfo(fr, to, fired, vars, pi);
        }

        /// <summary>
        /// Always returns null, like MakeStateInfoText.
        /// </summary>
        public IStateChangeText MakeStateChangeText(IStateChangeInfo info)
        {
            return null;
        }
    }
}

using System.Collections.Generic;
using System.Linq;


using NordaVan;

using Structures;

namespace CPNStateTool
{
    /// <summary>
    /// An interface for the state information factories;
    /// there are factory functions for generating 
    /// in-model states, specified states and 
    /// some links.
    /// </summary>
    public interface IStateFactory
    {
        /// <summary>
        /// an information about a CPN-model state 
        /// (CPN is in the case determines which places are 
        /// opened and with what tokens inside).
        /// </summary>
        /// <param name="places">listing of model places to let the 
        /// factory know the placing of tokens and opened places</param>
        /// <returns>a CPN-state</returns>
        IState MakeState(IList<IMisto> places);

        /// <summary>
        /// makes theoretical state without any relation to CPN-model;
        /// suffices for generating specific of model states.        
        /// </summary>
        /// <param name="specif">states specific - which tokens are placed
        /// where and which values do they contain</param>
        /// <param name="endPlaceOnly">are all tokens in the end place</param>
        /// <returns>the generated state</returns>
        IState MakeState(IDictionary<int, Pair<string, IList<string>>> specif, 
                         bool endPlaceOnly);

        /// <summary>
        /// makes a state information based on the currently 
        /// generated state.
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        IStateInfo MakeStateInfo(IState state);

        /// <summary>
        /// makes a text representation of generated state informations.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        IStateChangeText MakeStateInfoText(IStateInfo info);

        /// <summary>
        /// makes a state change from one state to another by firing
        /// a transition (or a block of transitions).
        /// </summary>
        /// <param name="fr">state with incoming tokens</param>
        /// <param name="to">a state with tokens out</param>
        /// <param name="fired">transition fired</param>
        /// <param name="vars">list of variables and their 
        /// colour set specific values</param>
        /// <param name="pi">possible change policy for variables</param>
        /// <returns></returns>
        IStateChangeInfo MakeStatechangeInfo(IStateInfo fr, IStateInfo to, string fired, 
                                             IList<Pair<string, string>> vars, PrefixChangeInfo pi);

        /// <summary>
        /// Makes a text representation of a state change.
        /// </summary>
        /// <param name="info">state change informations to make from</param>
        /// <returns></returns>
        IStateChangeText MakeStateChangeText(IStateChangeInfo info);
    }
}

using System.Collections.Generic;
using Structures;

namespace CPNStateTool
{
    /// <summary>
    /// Describes an in-CPN state; used to encapsulate the
    /// specifics on distribution of tokens in places.
    /// </summary>
    public interface IState
    {
        /// <summary>
        /// number of the current state.
        /// </summary>
        int Number { get; set; }

        /// <summary>
        /// Returns the specific of the state atthe
        /// place-based dictionary; is used mostly 
        /// in the state-change-factory.
        /// </summary>
        /// <returns></returns>
        IDictionary<int, Pair<string, IList<string>>> GetTokenValues();

        /// <summary>
        /// Used for state dumbing - should return a text value of 
        /// state in the proper format (that it could be parsed back in the future).
        /// </summary>
        /// <returns></returns>
        string ToString();

        /// <summary>
        /// equals should be called instead if the objects 
        /// are comaprd - so we check differnt on the obj==null   
        /// BUT: that is special case of getHashCode so we should 
        /// describe a separated equals method.  
        /// </summary>
        /// <returns></returns>
        int GetHashCode();

        /// <summary>
        /// served for decission wether to go ahead on searching for a state 
        /// in stack or not
        /// </summary>
        bool TokensOnlyInEndPlace { get; }

    }
}

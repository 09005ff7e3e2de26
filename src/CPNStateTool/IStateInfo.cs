using System;
using System.Collections.Generic;
using System.Linq;
using Structures;
using System.Drawing;

namespace CPNStateTool 
{
    /// <summary>
    /// the interface represents state information and methodes for 
    /// handling and changing it as well as for movements and drawing.
    /// </summary>
    public interface IStateInfo : IComparable<IStateInfo>, IMovable, IDrawable
    {
        /// <summary>
        /// gets the state.
        /// </summary>
        IState State { get; }

        /// <summary>
        /// sets the position of the state in the info-list,
        /// the '-1' marks the first initial state and '-2' the 
        /// last (all detected) initial state
        /// </summary>
        int ListNumber { get; set; }

        /// <summary>
        /// gets and sets the number of the state
        /// </summary>
        int StateNumber { get; set; }

        /// <summary>
        /// gets the text which shows what tokens are placed 
        /// in each place in the described state.
        /// </summary>
        IStateInfoText DetailText { get; }

        /// <summary>
        /// an anchor point, from what the states vector which are used 
        /// to mark the state change points will start.
        /// </summary>
        Point VectAnchor { get; set; }        

        /// <summary>
        /// sets the next state change - used to create graph in the state viewer
        /// </summary>
        /// <param name="info">info with all detailed informations</param>
        void SetNextState(IStateChangeInfo info);

        /// <summary>
        /// sets the previous state change - used to create graph in the state viewer
        /// </summary>
        /// <param name="info">info with all detailed informationss</param>
        void SetPrevState(IStateChangeInfo info);

        /// <summary>
        /// checks wether the state is an initial state - all in place states 
        /// should be in the model place with the id 1.
        /// </summary>
        /// <returns>teue if the state is an initial state, false otherwise</returns>
        bool IsBeginState();

        /// <summary>
        /// checks wether the state is an end state - all tokens should be place 
        /// in the model end place (with the id 2).
        /// </summary>
        /// <returns></returns>
        bool IsEndState();

        /// <summary>
        /// method checks wether the state is an proper end state - 
        /// all tokens should be place in the model end place.
        /// </summary>
        /// <returns></returns>
        bool IsProperEndState();

        /// <summary>
        /// returns a list of resulting state changes from this 
        /// state in the state graph-model.
        /// </summary>
        /// <returns>the list of state changes</returns>
        IList<IStateChangeInfo> GetNextStates();

        /// <summary>
        /// returns the previous state changes TO this state 
        /// which were important for its generation; used
        /// for graph navigation.
        /// </summary>
        /// <returns>a list of the state changes</returns>
        IList<IStateChangeInfo> GetPrevStates();
    }

    /// <summary>
    /// interface, which represents the text visualisation of one state.
    /// </summary>
    public interface IStateInfoText : IMovable, IDrawable
    {
        /// <summary>
        /// gets the state which is represented by this text.
        /// </summary>
        IStateInfo BaseInfo { get; }

        /// <summary>
        /// methode for handling display options in the state viewer.
        /// </summary>
        int NumRoll { get; set; }        
    }
}

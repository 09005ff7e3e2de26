using System.Collections.Generic;
using System.Linq;


using Structures;

using System.Drawing;

namespace CPNStateTool
{
    /// <summary>
    /// Represents the basic state change - starts in one state 
    /// (model in one state) and ends in an another - by firing 
    /// specific transition (or a block of transitions).
    /// </summary>
    public interface IStateChangeInfo : IDrawable
    {
        /// <summary>
        /// a state before change.
        /// </summary>
        IStateInfo BeginState { get; }

        /// <summary>
        /// a state after the state change.
        /// </summary>
        IStateInfo EndState { get; }

        /// <summary>
        /// an anchor point of the information text for the state viewer.
        /// </summary>
        Point TextAnchor { get; set; }

        /// <summary>
        /// Decribes how have the variant types of 
        /// variables mounted - because the colour
        /// set may contain a list abstracted by type.
        /// </summary>
        PrefixChangeInfo Changes { get; }

        /// <summary>
        /// Gets the name of the fired transition.
        /// </summary>
        string FiredTransitionName { get; }

        /// <summary>
        /// an information text object - which is specified in the other class.
        /// </summary>
        IStateChangeText DetailText { get; }

        /// <summary>
        /// represents the list of all variables and 
        /// their values which are changed 
        /// (possible changed values) by firing transition 
        /// from the begin to the end state.
        /// </summary>
        IList<Pair<string, string>> Variables { get; }

        /// <summary>
        /// computes the distance of the state change from the given point.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        int DistanceFrom(Point p);

        /// <summary>
        /// Computes the geometry of the state change.
        /// </summary>
        void ComputeGeometry();
    }

    /// <summary>
    /// Interface for generation of the informative texts for state changes.
    /// </summary>
    public interface IStateChangeText : IMovable
    {
        /// <summary>
        /// Returns the base state change info of the text.
        /// </summary>
        IStateChangeInfo BaseInfo { get; }

        /// <summary>
        /// Requests size for possibly multiline variables text.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="zoomFactor"></param>
        /// <returns></returns>
        SizeF GetVarTextSize(Graphics g, double zoomFactor);
    }

    /// <summary>
    /// Possible changes by variables in a state change.
    /// </summary>
    public enum PrefixChangeInfo
    {
        /// <summary>
        /// Variables weren't affected.
        /// </summary>
        Unchanged,
        /// <summary>
        /// Variables were added.
        /// </summary>
        added,
        /// <summary>
        /// Variables were replaced.
        /// </summary>
        replaced
    }
}

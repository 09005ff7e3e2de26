using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Windows.Forms;
using System.Drawing;

using NordaVan;

using Structures;

namespace CPNStateTool
{
    /// <summary>
    /// Interface for communication between individual parts of the state space tool.
    /// </summary>
    public interface IControl
    {
        /// <summary>
        /// Decides wether the CPN-Model is already loaded;
        /// note that only set specifications can be tested.
        /// </summary>
        /// <returns></returns>
        bool IsLoaded();

        /// <summary>
        /// Decides wether the CPN-Model is computed.
        /// </summary>
        /// <returns></returns>
        bool IsComputed();

        /// <summary>
        /// Decides wether the CPN-Model's version electronical 
        /// net is valid; if it is so, it could be used
        /// for firing sequence simulation or graph generation,
        /// reachability analyzing etc.
        /// </summary>
        /// <returns></returns>
        bool IsNetValid();

        /// <summary>
        /// Renews the (possibly) nexisting interruption flag.
        /// </summary>
        void RenewInterruption();

        /// <summary>
        /// Specifies loading of the CPN-Model specification.
        /// </summary>
        /// <param name="factory">Factory which does the loading.</param>
        void SpecifyCPNFactory(ICPNFactory factory);

        /// <summary>
        /// Specifies the generation of new states.
        /// </summary>
        /// <param name="factory">Factory which does the state generation.</param>
        void SpecifyStateFactory(IStateFactory factory);

        /// <summary>
        /// Loads the CPN-Model specifications from an xml-stream.
        /// </summary>
        /// <param name="xmlSpec"></param>
        void LoadCPN(Stream xmlSpec);

        /// <summary>
        /// Loads the CPN-Model specifications from an xml-file.
        /// </summary>
        /// <param name="xmlSpecFile"></param>
        void LoadCPN(string xmlSpecFile);

        /// <summary>
        /// Constructus the CPN-Model specifications directly.
        /// </summary>
        /// <param name="cpn"></param>
        /// <param name="colours"></param>
        /// <param name="variables"></param>
        /// <param name="constants"></param>
        void LoadCPN(ICPN cpn, 
                     IKolekceMnozinBarev colours, 
                     IKolekcePromennych variables, 
                     IKolekceKonstant constants);

        /// <summary>
        /// Loads the specifications from stream-calling-delegate.
        /// </summary>
        void LoadCPN();

        /// <summary>
        /// Starts the analyzis of the firing sequences in CPN-
        /// Model with help of the loaded specifications; 
        /// it throws an exception as long as the CPN isnt
        /// loaded.
        /// </summary>
        void ComputeStates();

        /// <summary>
        /// Gets the list of computed state informations.
        /// </summary>
        /// <returns></returns>
        IList<IStateInfo> GetStates();

        /// <summary>
        /// Gets the list of computed state change informations.
        /// </summary>
        /// <returns></returns>
        IList<IStateChangeInfo> GetStateChanges();

        /// <summary>
        /// Searches for state with the specified number.
        /// </summary>
        /// <param name="number">state number</param>
        /// <returns>null if there is no state with the given number, 
        /// the state information otherwise.</returns>
        IStateInfo GetState(int number);

        /// <summary>
        /// Searches for the items which are placed in the given region.
        /// </summary>
        /// <param name="xb">x-coordination Begin</param>
        /// <param name="yb">y-coordination Begin</param>
        /// <param name="xe">x-coordination End</param>
        /// <param name="ye">y-coordination End</param>
        /// <returns>list of all found items</returns>
        IList<IMovable> GetItems(int xb, int yb, int xe, int ye);

        /// <summary>
        /// Returns the analyzis report with for now detected consistency. 
        /// </summary>
        /// <returns></returns>
        string GetReport();

        /// <summary>
        /// Saves the analyzis report with for now detected consistency to 
        /// the file with specified name.
        /// </summary>
        /// <param name="filename"></param>
        void SaveReport(string filename);

        /// <summary>
        /// Moves the movable with the specified old position to the 
        /// given new position.
        /// </summary>
        /// <param name="oX"></param>
        /// <param name="oY"></param>
        /// <param name="nX"></param>
        /// <param name="nY"></param>
        void Move(int oX, int oY, int nX, int nY);
        
        /// <summary>
        /// Forces all the movables to redraw themselves in the respective 
        /// graphics with the given properities.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="drawBounds"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <param name="zoomFactor"></param>
        void Redraw(Graphics g, Rectangle drawBounds, int offsetX, int offsetY, double zoomFactor);

        /// <summary>
        /// Exports the states to the file with the specified name.
        /// </summary>
        /// <param name="filename"></param>
        void Export(string filename);

        /// <summary>
        /// Imports the states from the file with the specified name.
        /// </summary>
        /// <param name="filename"></param>
        void Import(string filename);

        /// <summary>
        /// Should be called after some change events have occured; 
        /// results usually in Invalidation of the results.
        /// </summary>
        void Changed();

        /// <summary>
        /// Decides wether there are some changes in 
        /// previous position available; used for
        /// undo functionality.
        /// </summary>
        bool CanUndo { get; }

        /// <summary>
        /// Decides wether there are some changes in 
        /// following position are available; used for
        /// redo functionality.
        /// </summary>
        bool CanRedo { get; }

        /// <summary>
        /// Performs the change;
        /// true is for undo, false for redo.
        /// </summary>
        /// <param name="undo"></param>
        void Change(bool undo);

        /// <summary>
        /// Gets the actual maximal grabbing size which is
        /// used to select state no. with right and double 
        /// mouse clicks.
        /// </summary>
        /// <returns></returns>
        Size MaxGrabSize();
    }
}

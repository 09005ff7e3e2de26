using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using NordaVan;
using System.IO;
using System.Drawing.Drawing2D;
using System.Text;
using Structures;

namespace CPNStateTool
{
    /// <summary>
    /// Implements the remote control of the State space compuation module.
    /// </summary>
    public class StateControl : IControl
    {
        private StateComputer comp = new StateComputer();
        private Reporter rep = new Reporter();
        private ICPNFactory netFactory;
        private IStateFactory stateFactory;


        private string reportText;
        private ICPN CPNet;
        private string CPNetName;
        private IKolekceMnozinBarev colours;
        private IKolekcePromennych variables;
        private IKolekceKonstant constants;


        private ID2Tree<int, IMovable> graphical;
        private IList<IStateInfo> states;
        private IList<IStateChangeInfo> changeLines;
        private Size maxGrabSize = new Size(Math.Max(StateGraphicSettings.LenXs, StateGraphicSettings.LenXv), Math.Max(StateGraphicSettings.LenYs, StateGraphicSettings.LenYv));
        private IList<Stream> history = new List<Stream>();
        private int histCounter = -1;


        private ICPN oCPNet;
        private string oCPNetName;
        private IKolekceMnozinBarev ocolours;
        private IKolekcePromennych ovariables;
        private IKolekceKonstant oconstants;


        private ID2Tree<int, IMovable> ographical;
        private IList<IStateInfo> ostates;
        private IList<IStateChangeInfo> ochangeLines;
        private Size omaxGrabSize;
        private string oreport;
        private IList<Stream> oHistory;
        private int ohistCounter = -1;


        /// <summary>
        /// Returns an indication of whether the state space module holds a valid net.
        /// </summary>
        /// <returns></returns>
        public bool IsLoaded()
        {
            return this.CPNet != null;
        }

        /// <summary>
        /// Returns an indication of whether the state space has already been computed.
        /// </summary>
        /// <returns></returns>
        public bool IsComputed()
        {
            return this.states != null;
        }

        /// <summary>
        /// Returns an indication of whether the stored net is valid in the give sense.
        /// </summary>
        /// <returns></returns>
        public bool IsNetValid()
        {
            return this.IsLoaded() && VerifStateSpace.Kontrola(this.CPNet, this.colours, this.variables, this.constants, new Dictionary<string, char>()).Length == 0;
        }

        /// <summary>
        /// Causes the named CPNFactory to be used to construct the CPN.
        /// </summary>
        /// <param name="factory"></param>
        public void SpecifyCPNFactory(ICPNFactory factory)
        {
            this.netFactory = factory;
        }

        /// <summary>
        /// Causes the named StateFactory to be used to construct the states.
        /// </summary>
        /// <param name="factory"></param>
        public void SpecifyStateFactory(IStateFactory factory)
        {
            this.stateFactory = factory;
        }

        /// <summary>
        /// Restores the previously loaded net as the current one.
        /// </summary>
        public void LoadCPN()
        {
            this.CPNet = this.oCPNet;
            this.CPNetName = this.oCPNetName;
            this.colours = this.ocolours;
            this.variables = this.ovariables;
            this.constants = this.oconstants;

            this.history = this.oHistory;
            this.histCounter = this.ohistCounter;

            this.comp.LoadNet(this.CPNet, this.colours, this.variables, this.constants);
        }

        /// <summary>
        /// Causes the control to ignore the last state space computation.
        /// </summary>
        public void RenewInterruption()
        {
            // The net, its history and the computed graph are all put back, so a computation the
            // user abandoned leaves no trace.
            this.LoadCPN();
            this.states = this.ostates;
            this.graphical = this.ographical;
            this.changeLines = this.ochangeLines;
            this.maxGrabSize = this.omaxGrabSize;
            this.reportText = this.oreport;
        }

        /// <summary>
        /// Stores the CPN with the state space computation engine and encapsulates it.
        /// </summary>
        /// <param name="xmlSpec"></param>
        public void LoadCPN(Stream xmlSpec)
        {
            // Both load overloads check the factory before saveOld, so a failed call leaves the
            // current and the saved net as they were.
            if (this.netFactory == null)
            {
                throw new InvalidOperationException("Can not make net without a specified net factory.");
            }

            // The current net must be copied to the o-fields before it is overwritten, because
            // RenewInterruption and LoadCPN() restore from them.
            this.saveOld();

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the XML load does not fetch external DTDs or entities named in the
            // specification.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlSpec);

            this.loadCommon(xmlDoc);
        }

        /// <summary>
        /// Stores the CPN with the state space computation engine and encapsulates it. xmlSpecFile is the CPN's source file.
        /// </summary>
        /// <param name="xmlSpecFile"></param>
        public void LoadCPN(string xmlSpecFile)
        {
            if (this.netFactory == null)
            {
                throw new InvalidOperationException("Can not make net without a specified net factory.");
            }

            this.saveOld();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Only this overload sets the net name used in the report; loading from a stream keeps
            // whatever name was set before.
            this.CPNetName = xmlSpecFile; 
            xmlDoc.Load(xmlSpecFile);

            this.loadCommon(xmlDoc);
        }

        /// <summary>
        /// Stores an already constructed CPN with the state space computation engine.
        /// </summary>
        /// <param name="cpn"></param>
        /// <param name="colours"></param>
        /// <param name="variables"></param>
        /// <param name="constants"></param>
        public void LoadCPN(ICPN cpn, IKolekceMnozinBarev colours, IKolekcePromennych variables, IKolekceKonstant constants)
        {
            // Import calls this with all four arguments null; the net then counts as not loaded
            // while the imported states stay in place.
            this.saveOld();

            this.CPNet = cpn;
            this.colours = colours;
            this.variables = variables;
            this.constants = constants;

            this.comp.LoadNet(cpn, colours, variables, constants);
        }

        /// <summary>
        /// Saves settings for restoral command in the 'question for new net' event.
        /// </summary>
        private void saveOld()
        {
            this.oCPNet = this.CPNet;
            this.oCPNetName = this.CPNetName;
            this.ocolours = this.colours;
            this.ovariables = this.variables;
            this.oconstants = this.constants;

            this.oHistory = this.history;
            this.ohistCounter = this.histCounter;
        }

        /// <summary>
        /// Makes the core of the commond load of CPN without the math.
        /// </summary>
        private void loadCommon(XmlDocument x)
        {
            this.netFactory.LoadSpec(x);
            this.CPNet = this.netFactory.GetCPN();

            this.colours = this.netFactory.GetColourSets();
            this.variables = this.netFactory.GetVarTypes();
            this.constants = this.netFactory.GetConstTypes();

            // The factory is unloaded only after all four collections have been taken from it.
            this.netFactory.UnloadSpec();

            this.comp.LoadNet(this.CPNet, this.colours, this.variables, this.constants);
        }

        /// <summary>
        /// Come and put you state in the nearest free spot from the provided position.
        /// </summary>
        private void placeState(IStateInfo state, int xPos, int yPos, ID2Tree<int, IMovable> posIndex)
        {
            // Visible doubles as the "already placed" mark, since a state reached by several
            // changes is offered a position more than once.
            if (state.Visible)
            {
                //Allready processed state
                return;
            }

            // Put the state into a free position
            Point xyPos = new Point(xPos, yPos);
            state.Visible = true;
            // The tree rejects an occupied coordinate with ArgumentException, so each retry steps
            // right by one state width plus four grid spaces until a free spot is found.
            while (true)
            {
                try
                {
                    posIndex.Insert(xyPos.X, xyPos.Y, state);
                }
                catch (ArgumentException)
                {
                    xyPos.X += (StateGraphicSettings.GridSpace * 4 + state.GrabSize.Width);
                    continue;
                }
                break;
            }
            state.Pos = xyPos;

            //Reposition the details out of the allways searched area
            xyPos = state.VectAnchor;
            xyPos = new Point(xyPos.X, state.VectAnchor.Y);
            // The detail text steps down by two grid spaces instead, so it stays in the column
            // under its state.
            while (true)
            {
                try
                {
                    posIndex.Insert(xyPos.X, xyPos.Y, state.DetailText);
                }
                catch (ArgumentException)
                {
                    xyPos.Y += StateGraphicSettings.GridSpace * 2;
                    continue;
                }
                break;
            }
            state.DetailText.Pos = xyPos;
            // The anchor follows the detail text so the connecting vector ends where the text
            // actually landed.
            state.VectAnchor = xyPos;
        }

        /// <summary>
        /// Put the change details to the usable free position.
        /// </summary>
        private void placeStateChange(IStateChangeInfo change, ID2Tree<int, IMovable> posIndex)
        {
            Point xyPos = change.TextAnchor;
            // Change labels also step down by two grid spaces until the tree accepts them; the
            // anchor and the text position are kept equal.
            while (true)
            {
                try
                {
                    posIndex.Insert(xyPos.X, xyPos.Y, change.DetailText);
                }
                catch (ArgumentException)
                {
                    xyPos.Y += StateGraphicSettings.GridSpace * 2;
                    continue;
                }
                break;
            }
            change.TextAnchor = xyPos;
            change.DetailText.Pos = xyPos;
        }

        /// <summary>
        /// Put state infos smartly to the position index of the graphical net representation.
        /// </summary>
        /// <param name="posIndex"></param>
        private void fillTree(ID2Tree<int, IMovable> posIndex, IList<IStateInfo> st, IList<IStateChangeInfo> ch)
        {
            // Each state contributes two movables (itself and its detail text) and each change
            // one, hence the capacity of 2 * states + changes.
            List<IMovable> lSort = new List<IMovable>(2 * st.Count + ch.Count);
            //build a set of movable objects
            foreach (IStateInfo s in st)
            {
                lSort.Add(s);
                lSort.Add(s.DetailText);
            }
            foreach (IStateChangeInfo c in ch)
            {
                lSort.Add(c.DetailText);
            }

            //make a tree comparer for two dimensions
            MovableTreeComparer treeComp = new MovableTreeComparer(true);
            MovableTreeComparer splitComp = new MovableTreeComparer(false);

            //do work queue for non-recursive item sorting
            Queue<int> que = new Queue<int>();
            int count, item, beg, mid, flag;
            que.Enqueue(lSort.Count);
            que.Enqueue(0);
            que.Enqueue(0);
            while (que.Count > 0)
            {
                beg = que.Dequeue();
                count = que.Dequeue();
                flag = que.Dequeue();
                // The median is start + (end - start) / 2, so for [3,5) it is 4.
                mid = count + (beg - count) / 2;
                lSort.Sort(count, beg - count, (flag % 2 == 0 ? treeComp : splitComp)); 
                while (true)
                {
                    try
                    {
                        posIndex.Insert(lSort[mid].Pos.X, lSort[mid].Pos.Y, lSort[mid]);
                    }
                    catch (ArgumentException)
                    {
                        // On a collision the item is shifted 10 units diagonally and tried again,
                        // so its stored position can differ from the one it had before.
                        lSort[mid].Pos = new Point(lSort[mid].Pos.X + 10, lSort[mid].Pos.Y + 10);
                        continue;
                    }
                    break;
                }
                // The left part [start, mid) is queued only when it is not empty.
                if (mid != count)
                {
                    que.Enqueue(mid);
                    que.Enqueue(count);
                    que.Enqueue(flag + 1);
                }
                // The right part [mid + 1, end) is queued only when it is not empty.
                if (mid + 1 != beg)
                {
                    que.Enqueue(beg);
                    que.Enqueue(mid + 1);
                    que.Enqueue(flag + 1);
                }
            }
        }

        /// <summary>
        /// Computes the state space for the loaded CPN.
        /// </summary>
        public void ComputeStates()
        {
            if (this.stateFactory == null)
            {
                throw new InvalidOperationException("Bez továrny na stavy nelze stavy vytvářet.");
            }
            if (this.CPNet == null)
            {
                throw new InvalidOperationException("Bez sítě nelze počítat stavy.");
            }

            //Save the current net state
            this.ographical = this.graphical;
            this.ostates = this.states;
            this.ochangeLines = this.changeLines;
            this.omaxGrabSize = this.maxGrabSize;
            this.oreport = this.reportText;

            // The grab size is reset to the defaults because Redraw only ever grows it.
            this.maxGrabSize = new Size(Math.Max(StateGraphicSettings.LenXs, StateGraphicSettings.LenXv), Math.Max(StateGraphicSettings.LenYs, StateGraphicSettings.LenYv));
            IList<IStateInfo> computedStates = this.comp.Compute(this.stateFactory);

            // A null result from the computer means the net has no input place; nothing has been
            // replaced yet at this point.
            if (computedStates == null)
            {
                throw new InvalidOperationException("Síť nemá vstupní místo.");
            }

            ID2Tree<int, IMovable> computedGraphical = new D2Tree<int, IMovable>();
            List<IStateChangeInfo> computedChangeLines = new List<IStateChangeInfo>();

            //placing states level by level
            int i, lvl = 0, lastXpos = 0, firstInLevel = this.comp.NumberInLevel(0), lastInLevel = this.comp.NumberInLevel(1), level0start = firstInLevel;
            for (i = 0; i < computedStates.Count; i++)
            {
                //advance to the new level?
                if (computedStates[i].StateNumber > level0start)
                {
                    level0start += lastInLevel;
                    firstInLevel = lastInLevel;
                    lastInLevel = this.comp.NumberInLevel(++lvl + 1);
                    lastXpos = 0;
                }

                //set the list number
                computedStates[i].ListNumber = i;
                // Each state is offered its own column by list index; placeState ignores the offer
                // if the state was already placed as a successor.
                this.placeState(computedStates[i], StateGraphicSettings.GridSpace * 2 + (StateGraphicSettings.GridSpace * 4 + computedStates[i].GrabSize.Width) * i, StateGraphicSettings.GridSpace * 2, computedGraphical);

                foreach (IStateChangeInfo change in computedStates[i].GetNextStates())
                {
                    //set it on the public list
                    computedChangeLines.Add(change);

                    //recalculate where is the next state placed
                    int nextX = computedStates[i].Pos.X;
                    // The gap to the next row grows with the larger of the two level sizes, capped
                    // at 12, so that wide levels get room for their change labels. Example: with
                    // GridSpace 5, a level size of 3 and a state height of 20, the offset is 5 *
                    // (8 + 12) + 20 = 120.
                    int nextY = computedStates[i].Pos.Y + StateGraphicSettings.GridSpace * (8 + 4 * Math.Min(lvl > 0 ? Math.Max(lastInLevel, firstInLevel) : 1, 12)) + computedStates[i].GrabSize.Height;
                    // Successors on one row are pushed right of the last one placed, so siblings
                    // never stack on the same X.
                    if (nextX <= lastXpos)
                    {
                        nextX = lastXpos + StateGraphicSettings.GridSpace * 4 + computedStates[i].GrabSize.Width;
                    }
                    this.placeState(change.EndState, nextX, nextY, computedGraphical);

                    //move the X position of the next to the "predicted future Xpos" if not on next level
                    if (change.EndState.Pos.Y == nextY)
                    {
                        lastXpos = change.EndState.Pos.X;
                    }

                    //and put it to the tree and move the X position for the next item
                    this.placeStateChange(change, computedGraphical);
                }
            }

            //Try Put the details to a good position
            computedGraphical.Clear();
            this.fillTree(computedGraphical, computedStates, computedChangeLines);

            this.states = computedStates;
            this.graphical = computedGraphical;
            this.changeLines = computedChangeLines;

            this.reportText = this.rep.MakeReport(this.CPNet, this.states, this.CPNetName);

            // A new state space starts a new history whose first entry, written by Changed, is the
            // freshly computed layout. The old list stays with the saved net for RenewInterruption.
            this.history = new List<Stream>();
            this.histCounter = -1;
            this.Changed();
        }

        /// <summary>
        /// Gets the list of computed states.
        /// </summary>
        /// <returns></returns>
        public IList<IStateInfo> GetStates()
        {
            return this.states;
        }

        /// <summary>
        /// Gets the list of status changes.
        /// </summary>
        /// <returns></returns>
        public IList<IStateChangeInfo> GetStateChanges()
        {
            return this.changeLines;
        }

        /// <summary>
        /// Gets the selected state.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public IStateInfo GetState(int number)
        {
            return this.states[number];
        }

        /// <summary>
        /// Gets the graphical representation.
        /// </summary>
        /// <param name="xb"></param>
        /// <param name="yb"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        /// <returns></returns>
        public IList<IMovable> GetItems(int xb, int yb, int xe, int ye)
        {
            return this.graphical.GetValuesIn(xb, yb, xe, ye);
        }

        /// <summary>
        /// Gets the text report on the net reachability graph generation starting in the initial state.
        /// </summary>
        /// <returns></returns>
        public string GetReport()
        {
            return this.reportText;
        }

        /// <summary>
        /// Saves the reachability report to file.
        /// </summary>
        /// <param name="filename"></param>
        public void SaveReport(string filename)
        {
            using (StreamWriter writer = new StreamWriter(new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(this.reportText);
                writer.Close();
            }
        }

        /// <summary>
        /// Moves the affected graphics.
        /// </summary>
        /// <param name="oX"></param>
        /// <param name="oY"></param>
        /// <param name="nX"></param>
        /// <param name="nY"></param>
        public void Move(int oX, int oY, int nX, int nY)
        {
            IMovable objRef = this.graphical.GetValue(oX, oY);

            if (objRef == null)
            {
                return;
            }
            // The object must leave its old key before it is reinserted, or a move to a nearby
            // point would collide with itself.
            this.graphical.Remove(oX, oY);

            Point pos = new Point(nX, nY);
            int counter = 1;
            while (true)
            {
                try
                {
                    this.graphical.Insert(pos.X, pos.Y, objRef);
                }
                catch (ArgumentException)
                {
                    // Retries move diagonally from the requested point in growing steps of two
                    // grid spaces. Example with GridSpace 5: (nX+10, nY+10), then (nX+20, nY+20).
                    pos = new Point(nX + StateGraphicSettings.GridSpace * 2 * counter, nY + StateGraphicSettings.GridSpace * 2 * counter);
                    counter++;
                    continue;
                }
                break;
            }

            objRef.Pos = pos;
        }

        /// <summary>
        /// Draws the graphics shown in the given region.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="drawBounds"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <param name="zoomFactor"></param>
        public void Redraw(System.Drawing.Graphics g, Rectangle drawBounds, int offsetX, int offsetY, double zoomFactor)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Scale is applied before translation, so the offsets are in unzoomed units.
            g.ScaleTransform((float)zoomFactor, (float)zoomFactor);
            g.TranslateTransform((float)offsetX, (float)offsetY);

            IList<IStateChangeInfo> lines = this.changeLines;
            ID2Tree<int, IMovable> graphical = this.graphical;

            foreach (IStateChangeInfo change in lines)
            {
                if (change.ShownInRegion(g, drawBounds, offsetX, offsetY, zoomFactor))
                {
                    change.Draw(g);
                }

                if (change.DetailText.Visible && change.DetailText.ShownInRegion(g, drawBounds, offsetX, offsetY, zoomFactor))
                {
                    change.DetailText.Draw(g);
                }
            }

            //must be in the original reflecting grab sizes
            int bX = (int)Math.Floor(drawBounds.Left / zoomFactor) - this.maxGrabSize.Width - offsetX;
            int bY = (int)Math.Floor(drawBounds.Top / zoomFactor) - this.maxGrabSize.Height - offsetY;
            int eX = (int)Math.Ceiling(drawBounds.Right / zoomFactor) - offsetX;
            int eY = (int)Math.Ceiling(drawBounds.Bottom / zoomFactor) - offsetY;


            IList<IMovable> vectors = graphical.GetValuesIn(bX, bY, eX, eY);
            IMovable[] mVect = new IMovable[vectors.Count];
            vectors.CopyTo(mVect, 0);
            // The found items are sorted with MovableComparer before drawing, so they are always
            // drawn in a fixed order.
            Array.Sort<IMovable>(mVect, new MovableComparer());

            // Draw grabable areas Now      and remember max grab dimensions for the next redraw
            foreach (IMovable o in mVect)
            {
                if (o.Visible && o.ShownInRegion(g, drawBounds, offsetX, offsetY, zoomFactor))
                {
                    // The grab sizes seen here widen the query window of the next redraw, so they
                    // are kept only ever growing.
                    if (o.GrabSize.Height > this.maxGrabSize.Height)
                    {
                        this.maxGrabSize.Height = o.GrabSize.Height;
                    }
                    if (o.GrabSize.Width > this.maxGrabSize.Width)
                    {
                        this.maxGrabSize.Width = o.GrabSize.Width;
                    }
                    o.Draw(g);
                }
            }
            g.ResetTransform();
        }

        /// <summary>
        /// Exports the computed space to a file.
        /// </summary>
        /// <param name="filename"></param>
        public void Export(string filename)
        {
            using (BinaryWriter w = new BinaryWriter(new FileStream(filename, FileMode.Create), System.Text.Encoding.UTF8))
            {
                // Import checks this header string before anything else; the order of the fields
                // written below must match Import and readItems exactly.
                w.Write("StateSpace_~~\n");
                w.Write(this.reportText);
                w.Write(this.maxGrabSize.Width);
                w.Write(this.maxGrabSize.Height);
                this.writeItems(w);
            }
        }

        /// <summary>
        /// Imports a state space from a file.
        /// </summary>
        /// <param name="filename"></param>
        public void Import(string filename)
        {
            try
            {
                using (BinaryReader w = new BinaryReader(new FileStream(filename, FileMode.Open), System.Text.Encoding.UTF8))
                {
                    //the file is a good dcs file indeed?
                    if (!w.ReadString().Equals("StateSpace_~~\n"))
                    {
                        // A wrong header is raised as IOException so that it is turned into the
                        // same format error as a truncated file, whose EndOfStreamException is
                        // also an IOException.
                        throw new IOException();
                    }

                    // The report and grab size are kept only once the whole space has been read.
                    string report = w.ReadString();
                    Size grabSize = new Size(w.ReadInt32(), w.ReadInt32());
                    this.readItems(w);
                    this.reportText = report;
                    this.maxGrabSize = grabSize;
                }

                //notify a new state space is here
                this.LoadCPN(null, null, null, null);
                this.history = new List<Stream>();
                this.histCounter = -1;
                this.Changed();
            }
            catch (IOException)
            {
                throw new ArgumentException("Soubor nemá požadovaný formát.");
            }
        }

        /// <summary>
        /// Signalize that something has been badly changed.
        /// </summary>
        public void Changed()
        {
            //Allways eliminate ahead of the current in comming
            for (int i = this.history.Count-1; i > this.histCounter; i--)
            {
                this.history.RemoveAt(i);
            }

            //save the undo
            Stream str = new MemoryStream();
            this.writeCompact(new BinaryWriter(str));
            this.history.Add(str);
            this.histCounter++;
        }

        /// <summary>
        /// Indicates whether an undo step is available (the history always starts with the saved data).
        /// </summary>
        public bool CanUndo {
            // Index 0 is the state straight after computing or importing, so undo needs at least
            // one later entry.
            get { return this.histCounter > 0; }
        }

        public bool CanRedo {
            get { return this.histCounter < this.history.Count - 1; }
        }

        /// <summary>
        /// Change using sequential undo/redo reference.
        /// </summary>
        /// <param name="undo"></param>
        public void Change(bool undo)
        {
            if ((undo && this.CanUndo) || (!undo && this.CanRedo))
            {
                Stream str;
                if (undo)
                {
                    str = this.history[--this.histCounter];
                }
                else
                {
                    str = this.history[++this.histCounter];
                }
                // The stream is left at its end after writing or an earlier read, so it must be
                // rewound first.
                str.Seek(0L, SeekOrigin.Begin);
                this.readCompact(new BinaryReader(str));
            }
        }

        /// <summary>
        /// Returns the maximum measure of grabable areas, aka cursor diameter.
        /// </summary>
        /// <returns></returns>
        public Size MaxGrabSize()
        {
            return this.maxGrabSize;
        }

        /// <summary>
        /// Writes the movable object placement data.
        /// </summary>
        private void exportCommon(BinaryWriter w, IMovable o)
        {
            w.Write(o.Pos.X);
            w.Write(o.Pos.Y);
            w.Write(o.Visible);
        }

        /// <summary>
        /// Imports the movable object placement data.
        /// </summary>
        private void importCommon(BinaryReader w, IMovable o)
        {
            o.Pos = new Point(w.ReadInt32(), w.ReadInt32());
            o.Visible = w.ReadBoolean();
        }

        /// <summary>
        /// Writes a compact image of the state space.
        /// </summary>
        private void writeCompact(BinaryWriter w)
        {
            //save modified states
            w.Write(this.states.Count);
            foreach (IStateInfo s in this.states)
            {
                w.Write(s.ListNumber);
                this.exportCommon(w, s);
                w.Write(s.VectAnchor.X);
                w.Write(s.VectAnchor.Y);
                this.exportCommon(w, s.DetailText);
            }

            //save modified changes
            w.Write(this.changeLines.Count);
            IStateChangeInfo c;
            // Changes are written from last to first because readCompact counts its index down
            // from Count - 1 and uses it straight as the list index.
            for (int i = this.changeLines.Count - 1; i >= 0; i--)
            {
                c = this.changeLines[i];
                w.Write(c.TextAnchor.X);
                w.Write(c.TextAnchor.Y);
                this.exportCommon(w, c.DetailText);
            }
        }

        /// <summary>
        /// Reads a compact set of changes.
        /// </summary>
        private void readCompact(BinaryReader w)
        {
            //import states
            for (int i = w.ReadInt32() - 1; i >= 0; i--)
            {
                //get state
                IStateInfo s = this.states[w.ReadInt32()];
                Point oldP = s.Pos;

                //import them
                this.importCommon(w, s);
                // The tree is keyed by position, so a moved item must be removed from its old key
                // and reinserted under the new one.
                if (s.Pos != oldP)
                {
                    //and remove and reinsert
                    this.graphical.Remove(oldP.X, oldP.Y);
                    this.graphical.Insert(s.Pos.X, s.Pos.Y, s);
                }
                s.VectAnchor = new Point(w.ReadInt32(), w.ReadInt32());
                oldP = s.DetailText.Pos;
                this.importCommon(w, s.DetailText);
                if (s.DetailText.Pos != oldP)
                {
                    //and remove and reinsert
                    this.graphical.Remove(oldP.X, oldP.Y);
                    this.graphical.Insert(s.DetailText.Pos.X, s.DetailText.Pos.Y, s.DetailText);
                }
            }

            //import changes
            IStateChangeInfo c;
            Point o;
            for (int i = w.ReadInt32() - 1; i >= 0; i--)
            {
                c = this.changeLines[i];
                c.TextAnchor = new Point(w.ReadInt32(), w.ReadInt32());
                o = c.DetailText.Pos;
                this.importCommon(w, c.DetailText);
                if (c.DetailText.Pos != o)
                {
                    //and remove and reinsert
                    this.graphical.Remove(o.X, o.Y);
                    this.graphical.Insert(c.DetailText.Pos.X, c.DetailText.Pos.Y, c.DetailText);
                }
            }
        }

        /// <summary>
        /// Writes the complete state space.
        /// </summary>
        private void writeItems(BinaryWriter w)
        {
            w.Write(this.states.Count);
            // For each state this writes the token values for each place, the end-place flag, the
            // state number and its layout. Changes follow and refer to their states only by
            // position.
            IDictionary<int, Pair<string, IList<string>>> tokens;
            Pair<string, IList<string>> tk;
            foreach (IStateInfo s in this.states)
            {
                //store the token list
                tokens = s.State.GetTokenValues();
                w.Write(tokens.Count);
                foreach (int k in tokens.Keys)
                {
                    w.Write(k);
                    tk = tokens[k];
                    w.Write(tk.first);
                    w.Write(tk.second.Count);
                    foreach(string str in tk.second)
                    {
                        w.Write(str);
                    }
                }
                
                //store the token flag and state number
                w.Write(s.State.TokensOnlyInEndPlace);
                w.Write(s.StateNumber);

                this.exportCommon(w, s);
                w.Write(s.VectAnchor.X);
                w.Write(s.VectAnchor.Y);
                this.exportCommon(w, s.DetailText);
            }
            w.Write(this.changeLines.Count);
            IList<Pair<string, string>> varlist;
            foreach (IStateChangeInfo c in this.changeLines)
            {
                //store nodes
                w.Write(c.BeginState.Pos.X);
                w.Write(c.BeginState.Pos.Y);
                w.Write(c.EndState.Pos.X);
                w.Write(c.EndState.Pos.Y);

                //transition name
                w.Write(c.FiredTransitionName);

                //type of prefix
                w.Write(Enum.GetName(typeof(PrefixChangeInfo), c.Changes));

                varlist = c.Variables;
                w.Write(varlist.Count);
                foreach (Pair<string, string> p in varlist)
                {
                    w.Write(p.first);
                    w.Write(p.second);
                }
                w.Write(c.TextAnchor.X);
                w.Write(c.TextAnchor.Y);
                this.exportCommon(w, c.DetailText);
            }
        }

        /// <summary>
        /// Reads the complete state space.
        /// </summary>
        private void readItems(BinaryReader w)
        {
            ID2Tree<int, IMovable> lGraphical = new D2Tree<int, IMovable>();
            List<IStateInfo> infos = new List<IStateInfo>();
            List<IStateChangeInfo> change = new List<IStateChangeInfo>();
            
            //read all states
            for (int i = w.ReadInt32()-1; i >= 0; i--)
            {
                //make the colour instances description
                IDictionary<int, Pair<string, IList<string>>> tokenList = new Dictionary<int, Pair<string, IList<string>>>();
                for (int sct = w.ReadInt32()-1; sct >= 0; sct--)
                {
                    int plc = w.ReadInt32();
                    string cs = w.ReadString();
                    IList<string> values = new List<string>();
                    for(int vals = w.ReadInt32()-1; vals >=0; vals--)
                    {
                        values.Add(w.ReadString());
                    }
                    tokenList.Add(plc, new Pair<string, IList<string>>(cs, values));
                }

                //load state
                IState s = this.stateFactory.MakeState(tokenList, w.ReadBoolean());
                s.Number = w.ReadInt32();
                IStateInfo si = this.stateFactory.MakeStateInfo(s);

                this.importCommon(w, si);
                si.VectAnchor = new Point(w.ReadInt32(), w.ReadInt32());
                this.importCommon(w, si.DetailText);

                //and put it to the tree
                infos.Add(si);
                lGraphical.Insert(si.Pos.X, si.Pos.Y, si);
            }

            //import changes
            for (int i = w.ReadInt32()-1; i >= 0; i--)
            {
                // A state is found by the position it was saved with, before fillTree can move
                // anything.
                IStateInfo b = lGraphical.GetValue(w.ReadInt32(), w.ReadInt32()) as IStateInfo;
                IStateInfo e = lGraphical.GetValue(w.ReadInt32(), w.ReadInt32()) as IStateInfo;

                //transition name, changes info
                string name = w.ReadString();
                PrefixChangeInfo prefixChange = (PrefixChangeInfo)Enum.Parse(typeof(PrefixChangeInfo), w.ReadString());

                //Load variable list
                IList<Pair<string, string>> varlist = new List<Pair<string, string>>();
                for (int vars = w.ReadInt32()-1; vars >= 0; vars--)
                {
                    varlist.Add(new Pair<string, string>(w.ReadString(), w.ReadString()));
                }

                //make the change and attach to states
                IStateChangeInfo lChange = this.stateFactory.MakeStatechangeInfo(b, e, name, varlist, prefixChange);
                // The change is linked into both of its states so that GetNextStates works on
                // imported spaces as well.
                lChange.BeginState.SetNextState(lChange);
                lChange.EndState.SetPrevState(lChange);
                lChange.ComputeGeometry();

                //and load the graphic part
                lChange.TextAnchor = new Point(w.ReadInt32(), w.ReadInt32());
                this.importCommon(w, lChange.DetailText);
                change.Add(lChange);
            }

            //Now ensolve any additional detail
            lGraphical.Clear();
            this.fillTree(lGraphical, infos, change);
            
            //sort items into the list order and normalize there number values
            infos.Sort();
            for(int i = 0; i < infos.Count; i++)
            {
                infos[i].ListNumber = i;
            }

            this.graphical = lGraphical;
            this.states = new List<IStateInfo>(infos);
            this.changeLines = change;
        }
    }
}

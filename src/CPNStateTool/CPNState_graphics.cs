/*
 * Models and draws a state-space graph. StateChangeInfo holds one arc between two states.
 * ComputeGeometry clips the line between the two state rectangles' centres to their borders and
 * stores the line equation, which DistanceFrom uses for hit-testing and Draw uses for the arrow.
 * StateInfoText and StateChangeText are movable labels: one lists a state's token values with
 * scroll and close buttons, the other shows an arc's transition and variable bindings. Each label
 * snaps onto its anchor (the state's VectAnchor or the arc's TextAnchor) when placed within half a
 * grid space of it. ComputeGeometry must run before the arc is hit-tested or drawn, because the
 * endpoints and line coefficients stay zero until then. The two comparers order movable items by X
 * or Y position or by Priority.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Structures;
using System.Text;
using System.Drawing.Drawing2D;

namespace CPNStateTool
{
    /// <summary>
    /// Třída zapouzdřující informace mezi dvěma stavy
    /// </summary>
    public class StateChangeInfo : IStateChangeInfo
    {
        /// <summary>
        /// Segment endpoints on the two rectangle borders, set by ComputeGeometry; both are (0,0)
        /// until it runs.
        /// </summary>
        private PointF lfrom = new PointF();
        private PointF lto = new PointF();
        /// <summary>
        /// Coefficients of the line paramA*x + paramB*y + paramC = 0 through lfrom and lto, used
        /// for the perpendicular distance.
        /// </summary>
        private float paramA, paramB, paramC;
        /// <summary>
        /// Grid-snapped midpoint between the two state centres; the arc's text label snaps to it
        /// and Draw marks it with a corner.
        /// </summary>
        private Point textAnchor;

        #region Konstruktor
        public StateChangeInfo(IStateInfo fr, IStateInfo to, string fired, IList<Pair<string, string>> vars, PrefixChangeInfo pi)
        {
            this.BeginState = fr;
            this.EndState = to;

            this.FiredTransitionName = fired;
            this.Variables = vars;
            this.Changes = pi;
            // StateChangeText's constructor reads BeginState, EndState, FiredTransitionName and
            // Variables to build its text, so those must be assigned before this line.
            this.DetailText = new StateChangeText(this);

            // Assigned to the field directly, so no snapping happens and DetailText is not moved;
            // the real anchor comes from ComputeGeometry.
            this.textAnchor = Point.Empty;
        }
        #endregion

        #region Vlastnosti
        public IStateInfo BeginState
        {
            get;
            private set;
        }

        public IStateInfo EndState
        {
            get;
            private set;
        }

        public IList<Pair<string, string>> Variables
        {
            get;
            private set;
        }

        public string FiredTransitionName
        {
            get;
            private set;
        }

        public PrefixChangeInfo Changes
        {
            get;
            private set;
        }

        public IStateChangeText DetailText
        {
            get;
            private set;
        }

        public Point TextAnchor
        {
            get
            {
                return textAnchor;
            }

            set
            {
                // Snaps to the grid by dropping the remainder: with GridSpace 10, X 47 becomes 40.
                // Because C# remainders keep the sign, -7 becomes 0, so negative values move
                // toward zero.
                value.X -= value.X % StateGraphicSettings.GridSpace;
                value.Y -= value.Y % StateGraphicSettings.GridSpace;

                // Locked is checked while textAnchor still holds the old value, so a label resting
                // on the old anchor is carried to the new one. A selected label is left where it
                // is.
                if (this.DetailText.Locked && !this.DetailText.Selected)
                {
                    this.DetailText.Pos = value;
                }

                this.textAnchor = value;
            }
        }
        #endregion

        #region Metody
        /// <summary>
        /// Vrací vzdálenost bodu od hranice přechodu ve vektorové grafice
        /// </summary>
        /// <param name="p">Bod, ke kterému se počítá vzálenost</param>
        /// <returns>Vypočtená vzdálenost</returns>
        public int DistanceFrom(Point p)
        {
            // Inside the segment's bounding box, widened by LineGrabDistance on every side, the
            // perpendicular distance to the line is used. For lfrom (0,0), lto (10,0): A=0, B=10,
            // C=0, and the point (5,3) gives |10*3|/10 = 3.
            if (p.X >= Math.Min(lfrom.X, lto.X) - StateGraphicSettings.LineGrabDistance &&
                p.X <= Math.Max(lfrom.X, lto.X) + StateGraphicSettings.LineGrabDistance &&
                p.Y >= Math.Min(lfrom.Y, lto.Y) - StateGraphicSettings.LineGrabDistance &&
                p.Y <= Math.Max(lfrom.Y, lto.Y) + StateGraphicSettings.LineGrabDistance &&
                // A line whose ends coincide has no normal; the distance to its end is used.
                (paramA != 0 || paramB != 0))
            {
                return Math.Abs((int)Math.Round((paramA * p.X + paramB * p.Y + paramC) / Math.Sqrt(paramA * paramA + paramB * paramB)));
            }

            // Outside the widened box, returns the distance to the nearer endpoint, taking the
            // smaller squared distance before the square root.
            return (int)Math.Round(
                Math.Sqrt(
                    Math.Min(
                        (p.X - lfrom.X) * (p.X - lfrom.X) + (p.Y - lfrom.Y) * (p.Y - lfrom.Y),
                        (p.X - lto.X) * (p.X - lto.X) + (p.Y - lto.Y) * (p.Y - lto.Y)
                    )
                )
            );
        }

        /// <summary>
        /// Provede výpočet geometrických bodů a parametrů orientované úsečky
        /// </summary>
        public void ComputeGeometry()
        {
            // Pos is a state rectangle's top-left corner and LenXs by LenYs is its size, so these
            // are the two centres.
            int beginX = this.BeginState.Pos.X + StateGraphicSettings.LenXs / 2;
            int beginY = this.BeginState.Pos.Y + StateGraphicSettings.LenYs / 2;
            int endX = this.EndState.Pos.X + StateGraphicSettings.LenXs / 2;
            int endY = this.EndState.Pos.Y + StateGraphicSettings.LenYs / 2;

            // Goes through the TextAnchor setter so the midpoint is grid-snapped and a locked
            // label follows it. For example, centres (100,50) and (300,150) give (200,100).
            this.TextAnchor = new Point((int)Math.Round((double)beginX + 0.5 * (endX - beginX)), (int)Math.Round((double)beginY + 0.5 * (endY - beginY)));

            float t1, t2;
            // Along the centre-to-centre line, the line leaves the begin rectangle at the smaller
            // of the two axis ratios. If LenXs were 100 and LenYs 40, with dx=200 and dy=100:
            // t1=0.25 and t2=0.2, so lfrom=(140,70) on the bottom edge. A zero difference on one
            // axis sets its ratio to 1 so the other axis decides.
            t1 = (endX == beginX) ? 1 : Math.Abs((float)(StateGraphicSettings.LenXs / 2) / (endX - beginX));
            t2 = (endY == beginY) ? 1 : Math.Abs((float)(StateGraphicSettings.LenYs / 2) / (endY - beginY));
            lfrom = new PointF(beginX + Math.Min(t1, t2) * (endX - beginX), beginY + Math.Min(t1, t2) * (endY - beginY));
            // The same clipping from the far end gives 1 minus the ratio, taking the larger value.
            // In the example t1=0.75 and t2=0.8, so lto=(260,130). A zero axis difference
            // contributes 0.
            t1 = (endX == beginX) ? 0 : 1 - Math.Abs((float)(StateGraphicSettings.LenXs / 2) / (endX - beginX));
            t2 = (endY == beginY) ? 0 : 1 - Math.Abs((float)(StateGraphicSettings.LenYs / 2) / (endY - beginY));
            lto = new PointF(beginX + Math.Max(t1, t2) * (endX - beginX), beginY + Math.Max(t1, t2) * (endY - beginY));

            // (A,B) is a normal to the segment direction, and C puts lfrom on the line. A and B
            // are both zero when the endpoints coincide, which DistanceFrom checks before
            // dividing.
            paramB = lto.X - lfrom.X;
            paramA = lfrom.Y - lto.Y;
            paramC = -(paramA * lfrom.X + paramB * lfrom.Y);
        }

        public bool ShownInRegion(Graphics g, Rectangle drawRegion, int offsetX, int offsetY, double zoomFactor)
        {
            // The region's far edges are converted to drawing units by dividing its width and
            // height by zoomFactor. Both segment ends are shifted by the scroll offsets before the
            // comparison. g is not used.
            if (offsetX + lfrom.X > (int)Math.Round(drawRegion.Width / zoomFactor) + drawRegion.Left && offsetX + lto.X > (int)Math.Round(drawRegion.Width / zoomFactor) + drawRegion.Left &&
                offsetY + lfrom.Y > (int)Math.Round(drawRegion.Height / zoomFactor) + drawRegion.Top && offsetY + lto.Y > (int)Math.Round(drawRegion.Height / zoomFactor) + drawRegion.Top &&
                offsetX + lfrom.X < drawRegion.Left && offsetX + lto.X < drawRegion.Left &&
                offsetY + lfrom.Y < drawRegion.Top && offsetY + lto.Y < drawRegion.Top)
            {
                return false;
            }
            return true;
        }

        public void Draw(Graphics g)
        {
            // An arc is drawn only when both of its states are visible.
            if (this.EndState.Visible && this.BeginState.Visible)
            {
                Pen p;
                // An added change uses ExtraInstanceColor, a replaced one uses NewInstanceColor,
                // and any other value uses SameInstanceColor.
                switch (this.Changes)
                {
                    case PrefixChangeInfo.added:
                        p = new Pen(StateGraphicSettings.ExtraInstanceColor);
                        break;

                    case PrefixChangeInfo.replaced:
                        p = new Pen(StateGraphicSettings.NewInstanceColor);
                        break;

                    default:
                        p = new Pen(StateGraphicSettings.SameInstanceColor);
                        break;
                }

                // Selecting the arc's label thickens the arc itself.
                if (this.DetailText.Selected)
                {
                    p.Width = 2;
                }

                // A small corner is drawn at the anchor while the label is shown, marking where
                // the label belongs to the arc.
                if (DetailText.Visible)
                {
                    g.DrawLines(p, new Point[]{ new Point(this.TextAnchor.X, this.TextAnchor.Y + 5), 
                                                new Point(this.TextAnchor.X, this.TextAnchor.Y),
                                                new Point(this.TextAnchor.X + 5, this.TextAnchor.Y)});
                }

                // The cap is attached after the corner is drawn, so only the arc gets an
                // arrowhead, and it sits at lto on the end-state side.
                p.CustomEndCap = new AdjustableArrowCap(4f, 6f);
                g.DrawLine(p, this.lfrom.X, this.lfrom.Y, this.lto.X, this.lto.Y);
                p.Dispose();
            }
        }
        #endregion
    }

    /// <summary>
    /// Třída zapouzdřující informace pro zobrazení označení pozice v place
    /// </summary>
    public class StateInfoText : IStateInfoText
    {
        /// <summary>
        /// Number of text rows for the token values, counted once at construction. Each place adds
        /// its value count, or 1 when it has none or one value. Places with 3, 0 and 1 values give
        /// 5.
        /// </summary>
        private readonly int lines;
        /// <summary>
        /// 1-based index of the first token row shown under the header.
        /// </summary>
        private int numRoll = 1;
        private Point pos;

        public StateInfoText(IStateInfo baseInfo)
        {
            this.BaseInfo = baseInfo;
            int lines = 0;

            foreach (var item in this.BaseInfo.State.GetTokenValues().Values)
            {
                lines += (item.second.Count > 1) ? item.second.Count : 1;
            }
            this.lines = lines;

            this.Pos = Point.Empty;
            this.Visible = false;
        }

        #region Vlastnosti
        public IStateInfo BaseInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// Nastavuje řádek, ze kterého se začne vypisovat
        /// </summary>
        public int NumRoll
        {
            get
            {
                return numRoll;
            }

            set
            {
                // Clamps to the range 1 to lines: with 5 rows, 0 becomes 1 and 7 becomes 5. With
                // no places, lines is 0, so any value of 1 or more yields 0.
                int lines = this.lines;
              
                if (value < 1)
                {
                    numRoll = 1;
                }
                else if (value > lines)
                {
                    numRoll = lines;
                }
                else
                {
                    numRoll = value;
                }
            }
        }

        /// <summary>
        /// Je blok na své souřadnici?
        /// </summary>
        public bool Locked
        {
            get
            {
                // True when pos is at most GridSpace/2 away from the state's VectAnchor on both
                // axes; the strict comparisons with +1 make this inclusive for integers.
                if (pos.X < BaseInfo.VectAnchor.X + StateGraphicSettings.GridSpace / 2 + 1 && pos.X > BaseInfo.VectAnchor.X - StateGraphicSettings.GridSpace / 2 - 1 &&
                    pos.Y < BaseInfo.VectAnchor.Y + StateGraphicSettings.GridSpace / 2 + 1 && pos.Y > BaseInfo.VectAnchor.Y - StateGraphicSettings.GridSpace / 2 - 1)
                {
                    return true;
                }

                return false;
            }
        }

        public Point Pos
        {
            get
            {
                return pos;
            }

            set
            {
                // A position set near the state's anchor is replaced by the anchor itself, so a
                // dragged label re-attaches exactly.
                pos = value;

                if (this.Locked)
                {
                    pos = BaseInfo.VectAnchor;
                }
            }
        }

        public Size GrabSize
        {
            get
            {
                // Fixed box size, shared by drawing, the button hit areas and the visibility test.
                return new Size(StateGraphicSettings.LenXv, StateGraphicSettings.LenYv);
            }
        }

        public double Priority
        {
            get
            {
                // State labels get 20 plus the state number / 10000, so state 37 gives 20.0037.
                // Arc labels stay far below 20, so MovableComparer sorts all arc labels ahead of
                // state labels.
                return 20 + (double)(BaseInfo.StateNumber) / 10000;
            }
        }

        public bool Visible
        {
            get;
            set;
        }

        public bool Selected
        {
            get;
            set;
        }
        #endregion

        #region Metody
        public bool ShownInRegion(Graphics g, System.Drawing.Rectangle drawRegion, int offsetX, int offsetY, double zoomFactor)
        {
            // Overlap test between the label box and the region. The region's far edges are
            // divided by zoomFactor, while the label size is multiplied by it.
            if (offsetX + this.Pos.X + (int)Math.Round(zoomFactor * this.GrabSize.Width) >= drawRegion.Left && offsetX + this.Pos.X <= (int)Math.Round(drawRegion.Width / zoomFactor) + drawRegion.Left &&
                offsetY + this.Pos.Y + (int)Math.Round(zoomFactor * this.GrabSize.Height) >= drawRegion.Top && offsetY + this.Pos.Y <= (int)Math.Round(drawRegion.Height / zoomFactor) + drawRegion.Top)  
            {
                return true;
            }

            return false;
        }

        public void Draw(Graphics g)
        {
            if (!this.Visible)
            {
                return;
            }

            Pen p = new Pen(this.Selected ? StateGraphicSettings.SelectColor : StateGraphicSettings.BaseColor);
            SolidBrush brush = new SolidBrush(this.Selected ? StateGraphicSettings.SelectColor : StateGraphicSettings.BaseColor);

            using (SolidBrush bgBrush = new SolidBrush(this.Selected ? StateGraphicSettings.SelectBgColor : StateGraphicSettings.BaseBgColor))
                g.FillRectangle(bgBrush, Pos.X, Pos.Y, GrabSize.Width, GrabSize.Height);

            // The border thickens when the owning state is selected; the label's own selection
            // only changes the colours.
            if (this.BaseInfo.Selected)
            {
                p.Width = 2;
            }
            g.DrawRectangle(p, Pos.X, Pos.Y, GrabSize.Width, GrabSize.Height);
            // Reset to 1 so the buttons below are always drawn thin.
            p.Width = 1;

            // A cross in the top-right 12 pixel square acts as the close button; SpecialClick
            // treats clicks above Pos.Y+15 there as close.
            g.DrawLine(p, Pos.X + GrabSize.Width - 14, Pos.Y + 2, Pos.X + GrabSize.Width - 2, Pos.Y + 14);
            g.DrawLine(p, Pos.X + GrabSize.Width - 14, Pos.Y + 14, Pos.X + GrabSize.Width - 2, Pos.Y + 2);

            // An upward caret between Y+16 and Y+30 scrolls up, and a downward caret in the bottom
            // 15 pixels scrolls down, matching the bands in SpecialClick.
            g.DrawLines(p, new Point[] { new Point(Pos.X + GrabSize.Width - 14, Pos.Y + 30),
                                         new Point(Pos.X + GrabSize.Width - 8, Pos.Y + 16),
                                         new Point(Pos.X + GrabSize.Width, Pos.Y + 30) });
            g.DrawLines(p, new Point[] { new Point(Pos.X + GrabSize.Width - 14, Pos.Y + GrabSize.Height - 15),
                                         new Point(Pos.X + GrabSize.Width - 8, Pos.Y + GrabSize.Height - 1),
                                         new Point(Pos.X + GrabSize.Width, Pos.Y + GrabSize.Height - 15) });

            StringBuilder s = new StringBuilder();

            // The header marks a begin state with a leading asterisk and an end state with a
            // trailing one.
            s.AppendLine((this.BaseInfo.IsBeginState() ? "*" : "") + "Stav " + this.BaseInfo.StateNumber + (this.BaseInfo.IsEndState() ? "*" : ""));

            int i = 1;
            // Rows that fit under the header: round((height-2)/font height) minus 1. A height of
            // 100 with a 14-pixel font gives 7-1 = 6.
            int lines = (int)Math.Round((double)(this.GrabSize.Height - 2) / StateGraphicSettings.GraphicsFont.GetHeight(g)) - 1;
            // i counts rows across all places, and rows before numRoll are counted but not
            // printed. A place's first value goes on the name line, and later values go on lines
            // prefixed with ++. With numRoll 2 and place A holding x and y, only "A: ++y" is
            // printed, so the first visible row still names its place.
            foreach (Pair<string, IList<string>> item in this.BaseInfo.State.GetTokenValues().Values)
            {
                if (i >= this.numRoll)
                {
                    // A non-breaking space keeps DrawString's wrapping from separating the place
                    // name from its value.
                    s.Append(item.first + ":\u00A0");
                }

                int j = 1;
                foreach (string t in item.second)
                {
                    if (i == this.numRoll && j > 1)
                    {
                        s.Append(item.first + ":\u00A0++");
                    }

                    if (i >= this.numRoll)
                    {
                        s.AppendLine(((j > 1 && i > this.numRoll) ? "\u00A0\u00A0\u00A0++" : string.Empty) + t);
                    }

                    // Stops once the header and the rows that fit have been produced.
                    if (++i > this.NumRoll + lines) { break; }

                    j++;
                }

                // An empty place still takes one row, printed as "empty"; the post-increment
                // counts it even when it is scrolled past.
                if (item.second.Count == 0)
                {
                    if (i++ >= this.numRoll)
                    {
                        s.AppendLine("empty");
                    }
                }

                if (i > this.NumRoll + lines) { break; }
            }

            // The text rectangle is 17 pixels narrower to leave the button column free; text
            // beyond it is clipped.
            g.DrawString(s.ToString(), StateGraphicSettings.GraphicsFont, brush, new RectangleF(Pos.X + 2, Pos.Y + 1, GrabSize.Width - 17, GrabSize.Height - 2));
            p.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Only the rightmost 15 pixels react. The top 15 hide and deselect the label, the band
        /// from 16 to 30 scrolls up, and the bottom 15 scroll down through NumRoll's clamp. Returns
        /// true only when a click was consumed.
        /// </summary>
        public bool SpecialClick(System.Drawing.Point p)
        {
            if (p.X > Pos.X + this.GrabSize.Width - 15)
            {
                if (p.Y < Pos.Y + 15)
                {
                    this.Visible = false;
                    this.Selected = false;
                }
                else if (p.Y < Pos.Y + 30 && p.Y > Pos.Y + 16)
                {
                    this.NumRoll -= 1;
                }
                else if (p.Y > Pos.Y + this.GrabSize.Height - 15)
                {
                    this.NumRoll += 1;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }
        #endregion
    }

    /// <summary>
    /// Třída zapouzdřující informace pro stavovou změnu mezi stavy
    /// </summary>
    public class StateChangeText : IStateChangeText
    {
        /// <summary>
        /// Last measured zoomed text size, kept so grabSize is recomputed only when the measurement
        /// changes.
        /// </summary>
        private SizeF RawSize = new Size(20, 20);
        /// <summary>
        /// Text size in unzoomed drawing units; it stays 20 by 20 until the first ShownInRegion
        /// call measures the text.
        /// </summary>
        private Size grabSize = new Size(20, 20);
        private string varText;
        private Point pos;

        public StateChangeText(IStateChangeInfo baseInfo)
        {
            this.BaseInfo = baseInfo;
            // Builds text such as "(1->2) T1:x=3;y=4"; with no variables it ends at the colon.
            StringBuilder varText = new StringBuilder("(" + this.BaseInfo.BeginState.StateNumber + "->" + this.BaseInfo.EndState.StateNumber + ") ");

            varText.Append(this.BaseInfo.FiredTransitionName + ":");

            for (int i = 0; i < this.BaseInfo.Variables.Count; i++)
            {
                if (i > 0)
                {
                    varText.Append(";");
                }
                varText.Append(this.BaseInfo.Variables[i].first + "=" + this.BaseInfo.Variables[i].second);
            }

            this.varText = varText.ToString();

            this.Pos = Point.Empty;
            this.Visible = false;
        }

        /// <summary>
        /// Vrací velikost textu přechodu pro předané kreslící zařízení, při daném měřítku přiblížení
        /// </summary>
        /// <param name="g">Kreslící zařízení, ve kterém bude text zobrazen</param>
        /// <param name="zoomFactor">Měřítko přiblížení</param>
        /// <returns>Velikost textu zobrazeného u tohoto přechodu</returns>
        public SizeF GetVarTextSize(Graphics g, double zoomFactor)
        {
            // The measurement uses the Graphics object's current units and is then scaled by the
            // zoom factor.
            SizeF stringSize = g.MeasureString(varText, StateGraphicSettings.GraphicsFont);

            stringSize.Width *= (float)zoomFactor;
            stringSize.Height *= (float)zoomFactor;
            return stringSize;
        }

        #region Vlastnosti
        public IStateChangeInfo BaseInfo
        {
            get;
            private set;
        }

        public Point Pos
        {
            get
            {
                return pos;
            }

            set
            {
                pos = value;

                // A position set within half a grid space of the arc's TextAnchor is replaced by
                // the anchor.
                if (this.Locked)
                {
                    pos = this.BaseInfo.TextAnchor;
                }
            }
        }

        public bool Locked
        {
            get
            {
                if (pos.X < BaseInfo.TextAnchor.X + StateGraphicSettings.GridSpace / 2 + 1 && pos.X > BaseInfo.TextAnchor.X - StateGraphicSettings.GridSpace / 2 - 1 &&
                        pos.Y < BaseInfo.TextAnchor.Y + StateGraphicSettings.GridSpace / 2 + 1 && pos.Y > BaseInfo.TextAnchor.Y - StateGraphicSettings.GridSpace / 2 - 1)
                {
                    return true;
                }

                return false;
            }
        }

        public bool Selected
        {
            get;
            set;
        }

        public Size GrabSize
        {
            get
            {
                return this.grabSize;
            }
        }

        public double Priority
        {
            get
            {
                // (begin + end) / 20000; for states 3 and 5 this gives 0.0004. It stays below the
                // state labels' 20 while the two numbers sum to less than 400000.
                return (double)(BaseInfo.BeginState.StateNumber + BaseInfo.EndState.StateNumber) / 20000;
            }
        }

        public bool Visible
        {
            get;
            set;
        }
        #endregion

        #region Metody
        public bool ShownInRegion(Graphics g, System.Drawing.Rectangle drawRegion, int offsetX, int offsetY, double zoomFactor)
        {
            SizeF stringSize = GetVarTextSize(g, zoomFactor);
           
            if (stringSize != RawSize)
            {
                RawSize = stringSize;

                // Dividing by the transform's X and Y scale factors (M11 and M22) turns the zoomed
                // measurement back into unzoomed units for hit-testing and drawing.
                grabSize = new Size((int)Math.Round(stringSize.Width / g.Transform.Elements[0]), (int)Math.Round(stringSize.Height / g.Transform.Elements[3]));
            }

            // Same overlap test as the state label, using the size just refreshed above.
            if (offsetX + this.Pos.X + this.GrabSize.Width * zoomFactor >= drawRegion.Left && offsetX + this.Pos.X <= drawRegion.Width / zoomFactor + drawRegion.Left &&
                offsetY + this.Pos.Y + this.GrabSize.Height * zoomFactor >= drawRegion.Top && offsetY + this.Pos.Y <= drawRegion.Height / zoomFactor + drawRegion.Top)
            {
                return true;
            }

            return false;
        }

        public void Draw(Graphics g)
        {
            if (this.Visible)
            {
                using (SolidBrush bgBrush = new SolidBrush(this.Selected ? StateGraphicSettings.SelectBgColor : StateGraphicSettings.BaseBgColor))
                    g.FillRectangle(bgBrush, Pos.X, Pos.Y, this.GrabSize.Width, this.grabSize.Height);
                using (Pen pen = new Pen(this.Selected ? StateGraphicSettings.SelectColor : StateGraphicSettings.BaseColor))
                    g.DrawRectangle(pen, Pos.X, Pos.Y, this.GrabSize.Width, this.grabSize.Height);

                // Text is drawn from the top-left corner without a layout rectangle, so it is not
                // clipped to the box.
                using (SolidBrush brush = new SolidBrush(this.Selected ? StateGraphicSettings.SelectColor : StateGraphicSettings.BaseColor))
                    g.DrawString(varText,
                        StateGraphicSettings.GraphicsFont,
                        brush,
                        this.Pos.X, this.Pos.Y);
            }
        }

        public bool SpecialClick(System.Drawing.Point p)
        {
            // Arc labels have no button areas, so no click is consumed.
            return false;
        }
        #endregion
    }

    #region Pomocné třídy pro porovnání objektů
    public class MovableTreeComparer : IComparer<IMovable>
    {
        /// <summary>
        /// True orders by X, false by Y; equal coordinates compare as equal.
        /// </summary>
        bool first;

        public MovableTreeComparer(bool byX)
        {
            first = byX;
        }

        public int Compare(IMovable x, IMovable y)
        {
            if (first)
            {
                return x.Pos.X.CompareTo(y.Pos.X);
            }
            else
            {
                return x.Pos.Y.CompareTo(y.Pos.Y);
            }
        }
    }

    public class MovableComparer : IComparer<IMovable>
    {
        public int Compare(IMovable x, IMovable y)
        {
            // Ascending Priority: every arc label comes before every state label, and state labels
            // follow in state-number order.
            return x.Priority.CompareTo(y.Priority);
        }
    }
    #endregion
}

/*
 * Makes each state a node of a state graph: lists of outgoing and incoming change records decide
 * whether it is a begin state, an end state or a proper end state. CompareTo orders the nodes for
 * listing. Draw paints a box with the state number and a triangle that toggles the detail text.
 * Setting Pos snaps the anchor below the box to the grid, moves a locked detail text with it, and
 * asks every attached change record to recompute its geometry. Only those records link this node
 * to the others.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using NordaVan;
using Structures;

namespace CPNStateTool {
    public class StateInfo : IStateInfo {
		private IState state;
		private List<IStateChangeInfo> next, prev;

		/// <summary>
		/// Point under the box's lower-left corner, snapped to the grid, where locked detail text
		/// is placed.
		/// </summary>
		private Point vectAnchor;

		private Point pos;

		public StateInfo(IState state) {
			this.state = state;
			next = new List<IStateChangeInfo>();
			prev = new List<IStateChangeInfo>();
			DetailText = new StateInfoText(this);
			vectAnchor = Point.Empty;
		}

		/// <summary>
		/// Appends without a duplicate check, and an added record is recomputed whenever Pos
		/// changes.
		/// </summary>
		public void SetNextState(IStateChangeInfo info) {
			next.Add(info);
		}
		public void SetPrevState(IStateChangeInfo info) {
			prev.Add(info);
		}

		/// <summary>
		/// A state with no incoming and no outgoing changes is both a begin and an end state.
		/// </summary>
		public bool IsBeginState() {
			return prev.Count == 0;
		}
		public bool IsEndState() {
			return next.Count == 0;
		}
		/// <summary>
		/// An end state counts as proper only when the underlying state has tokens in output places
		/// alone.
		/// </summary>
		public bool IsProperEndState() {
			if (!IsEndState())
				return false;
			return state.TokensOnlyInEndPlace;
		}
		public IList<IStateChangeInfo> GetNextStates() {
			// Returns the live list, so changes made through it affect IsBeginState and
			// IsEndState.
			return next;
		}
		public IList<IStateChangeInfo> GetPrevStates() {
			return prev;
		}

		public IState State {
			get { return state; }
		}

		public int ListNumber { get; set; }
		/// <summary>
		/// Stored on the state itself, unlike ListNumber, which is kept here.
		/// </summary>
		public int StateNumber {
			get { return state.Number; }
			set { state.Number = value; }
		}

		public int CompareTo(IStateInfo other) {
			if (other == null)
				throw new ArgumentNullException();

			// Begin states sort first and end states last; otherwise states sort by number. Being a
			// begin state decides first, so a state that is both sorts with the begin states.
			if(this.IsBeginState() != other.IsBeginState())
				return this.IsBeginState() ? -1 : 1;
			if(this.IsEndState() != other.IsEndState())
				return this.IsEndState() ? 1 : -1;
			return this.StateNumber.CompareTo(other.StateNumber);
		}
		public override string ToString() {
			// An isolated state numbered 3 shows as "*Stav 3*".
			return (this.IsBeginState() ? "*" : "") + "Stav " + this.StateNumber.ToString() + (this.IsEndState() ? "*" : "");
		}
		public IStateInfoText DetailText { get; private set; }

		/// <summary>
		/// With offsetX 10, pos.X 100 and zoom 2, the box's left edge lands at (10 + 100) * 2 = 220
		/// in region coordinates.
		/// </summary>
		public bool ShownInRegion(Graphics g, Rectangle drawRegion, int offsetX, int offsetY, double zoomFactor) {
			// The box, moved by the offsets and zoomed, must overlap the region in both directions.
			return (offsetX + pos.X + this.GrabSize.Width) * zoomFactor >= drawRegion.Left && (offsetX + pos.X) * zoomFactor <= drawRegion.Right
				&& (offsetY + pos.Y + this.GrabSize.Height) * zoomFactor >= drawRegion.Top && (offsetY + pos.Y) * zoomFactor <= drawRegion.Bottom;
		}

		public void Draw(Graphics g) {
			if (!Visible)
				return;

			// New pen and brushes are made on each call and disposed at the end.
			Pen pen = new Pen(Selected ? StateGraphicSettings.SelectColor : StateGraphicSettings.BaseColor);
			Brush brush = new SolidBrush(Selected ? StateGraphicSettings.SelectColor : StateGraphicSettings.BaseColor);
			Brush bgBrush = new SolidBrush(Selected ? StateGraphicSettings.SelectBgColor : StateGraphicSettings.BaseBgColor);

			g.FillRectangle(bgBrush, pos.X, pos.Y, GrabSize.Width, GrabSize.Height);

			// The border thickens while the detail text is selected, and the width is reset so the
			// remaining lines stay thin.
			if(this.DetailText.Selected) { pen.Width = 2; }
			g.DrawRectangle(pen, pos.X, pos.Y, GrabSize.Width, GrabSize.Height);
			pen.Width = 1;
			
			g.DrawString(StateNumber.ToString(), StateGraphicSettings.GraphicsFont, brush, pos.X, pos.Y);

			// The rightmost 16 pixels form the toggle strip; its triangle points up while the
			// detail text is visible and down otherwise.
			g.DrawLine(pen, pos.X + GrabSize.Width - 16, pos.Y, pos.X + GrabSize.Width - 16, pos.Y + GrabSize.Height);
			g.DrawLines(pen, DetailText.Visible ? 
				new Point[] {
					new Point(pos.X + GrabSize.Width - 16, pos.Y + GrabSize.Height),
					new Point(pos.X + GrabSize.Width - 8, pos.Y + 3),
					new Point(pos.X + GrabSize.Width, pos.Y + GrabSize.Height)
				} 
				: new Point[] {
					new Point(pos.X + GrabSize.Width - 16, pos.Y),
					new Point(pos.X + GrabSize.Width - 8, pos.Y + GrabSize.Height - 3),
					new Point(pos.X + GrabSize.Width, pos.Y)
				});
			pen.Dispose();
			brush.Dispose();
			bgBrush.Dispose();
		}
		

		public bool SpecialClick(Point p) {
			// The test checks only the strip's left edge and the box's bottom edge.
			if( p.X > Pos.X + GrabSize.Width - 16 && p.Y < Pos.Y + GrabSize.Height ) {
				DetailText.Visible = !DetailText.Visible;
				return true;
			}
			return false;
		}

		public Point VectAnchor {
			get {
				return vectAnchor;
			}
			set {
                // Snaps to the grid by cutting off the remainder: with GridSpace 10, (47, 63)
                // becomes (40, 60); C# remainders keep the sign, so -47 becomes -40.
                value.X -= value.X % StateGraphicSettings.GridSpace;
                value.Y -= value.Y % StateGraphicSettings.GridSpace;
				// Locked detail text follows the anchor unless it is selected.
				if(DetailText.Locked && !DetailText.Selected) {
					DetailText.Pos = value;
				}
                vectAnchor = value;
			}
		}

		public Point Pos {
			get {
				return pos;
			}
			set {
                // The new position is stored first, because the anchor is derived from it.
                this.pos = value;
                VectAnchor = new Point(pos.X, pos.Y + this.GrabSize.Height);
                computeArrows();
			}
		}

		private void computeArrows() {
			foreach(IStateChangeInfo info in next) {
				info.ComputeGeometry();
			}
			foreach(IStateChangeInfo info in prev) {
				info.ComputeGeometry();
			}
		}

		public bool Selected { get; set; }
		
		public Size GrabSize { get { return new Size(StateGraphicSettings.LenXs, StateGraphicSettings.LenYs); } }

		public double Priority {
			// State 25 gets 40.0025; the number only orders states within the same base of 40.
			get { return 40.0 + this.StateNumber / 10000.0; }
		}
		public bool Visible { get; set; }
		public bool Locked { get { return false; } }
		
	}
}

using System.Drawing;

namespace CPNStateTool
{
    /// <summary>
    /// interface which allows objects to draw themselves; 
    /// besides the interface specifies a methode that the 
    /// containing drawing can now which items to draw.
    /// </summary> 
    public interface IDrawable
    {
        /// <summary>
        /// draws the items to the specified graphics
        /// </summary>
        /// <param name="g">graphics for drawing</param>
        void Draw(Graphics g);

        /// <summary>
        /// alows the windows (as container of drawing)
        /// to now which part what to draw.
        /// </summary>
        /// <param name="g">graphics</param>
        /// <param name="drawRegion">region, which is shown in the 
        /// current window view</param>
        /// <param name="offsetX">x-translation offset</param>
        /// <param name="offsetY">y-translation offset</param>
        /// <param name="zoomFactor">zoom -factor</param>
        /// <returns>true if the item is shown in the specified window, 
        /// false otherwise</returns>
        bool ShownInRegion(Graphics g, Rectangle drawRegion, int offsetX, int offsetY, double zoomFactor);
    }

    /// <summary>
    /// an interface which extends the IDrawable capabilities 
    /// to the 2D space and adds further handling methodes.
    /// </summary>
    public interface IMovable : IDrawable
    {
        /// <summary>
        /// gets the priority bonus of the movable.
        /// </summary>
        double Priority { get; }

        /// <summary>
        /// the position of the movable.
        /// </summary>
        Point Pos { get; set; }

        /// <summary>
        /// the grabbing size of the object is described by a rectangle.
        /// </summary>
        Size GrabSize { get; }

        /// <summary>
        /// determines if the object is visible or not.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// allows user to select single objects and so mark them on
        /// specially on the screen.
        /// </summary>
        bool Selected { get; set; }

        /// <summary>
        /// objects may be disallowed to move 
        /// (for examle specially locked).
        /// </summary>
        bool Locked { get; }

        /// <summary>
        /// if the objects allows special handling of pressed user marks
        /// (for example by checkboxes in the case of state information text)
        /// the return value should be 'true', otherwise 'false'.
        /// </summary>
        /// <param name="p">position of special "click"</param>
        /// <returns>true, if the click shoul'd be checked in this object</returns>
        bool SpecialClick(Point p);
    }
}

/*
 * Models a named screen-space rectangle nested inside the coordinate-picker window, with Name and
 * Bounds changes passed through the base class's SetProperty along with the property name.
 * Constructors that take doubles narrow every value to float. SetSize rebuilds Bounds through its
 * setter, so resizing follows the same path as a direct assignment.
 */
using Ikc5.TypeLibrary;
using System.Drawing;
using System.Windows;

namespace PeltaRio
{
    public partial class Mouse_Coordinates : System.Windows.Window
    {
        public class ScreenRectangle : BaseNotifyPropertyChanged
        {
            protected ScreenRectangle() { this.Name = string.Empty; this.Bounds = new RectangleF(); }
            public ScreenRectangle(string name, RectangleF bounds) { this.Name = name; this.Bounds = bounds; }
            public ScreenRectangle(string name, double left, double top, double width, double height) :
                this(name, new RectangleF((float)left, (float)top, (float)width, (float)height)) { }
            /// <summary>
            /// With no position given the rectangle sits at the origin, e.g. width 800 and height
            /// 600 give bounds (0, 0, 800, 600).
            /// </summary>
            public ScreenRectangle(string name, double width, double height) :
                this(name, new RectangleF(0, 0, (float)width, (float)height)) { }

            #region Name Property
            public string Name
            {
                get { return this._name; }
                set { this.SetProperty(ref this._name, value, "Name"); }
            }
            private string _name;
            #endregion

            #region Bounds Property
            public RectangleF Bounds
            {
                get { return this._bounds; }
                set { this.SetProperty(ref this._bounds, value, "Bounds"); }
            }
            private RectangleF _bounds;
            #endregion

            /// <summary>
            /// Keeps the current Location and replaces only the size, building a new RectangleF
            /// because the struct returned by the Bounds getter is a copy.
            /// </summary>
            public void SetSize(double width, double height) { this.Bounds = new RectangleF(this.Bounds.Location, new System.Drawing.SizeF((float)width, (float)height)); }
        }
    }

}

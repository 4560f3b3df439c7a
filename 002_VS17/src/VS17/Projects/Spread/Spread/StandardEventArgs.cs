/*
 * Holds the event-argument classes for the designer's save, open, print and colour events. The
 * first three carry a Cancel flag, false by default, which a handler can set for the raising code
 * to read after the event returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
namespace FarPoint.Win.Spread.Design
{
    /// <summary>
    /// Hidden from IntelliSense listings, but still public and usable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SaveArgs : EventArgs
    {
        private bool _cancel;

        public SaveArgs()
        {
        }

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    public class OpenArgs : EventArgs
    {
        private bool _cancel;

        public OpenArgs()
        {

        }

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    public class PrintArgs : EventArgs
    {
        private bool _cancel;
        private PrintOption _printOption;

        public PrintArgs()
            : base()
        {
        }

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
        public PrintOption PrintOption
        {
            get { return _printOption; }
            // Outside the assembly, only subclasses can assign this; ordinary handlers can only
            // read it.
            protected internal set { _printOption = value; }
        }
    }

    public class ColorEventArgs : EventArgs
    {
        /// <summary>
        /// This public field and the Color property share the same storage.
        /// </summary>
        public Color _color = Color.Transparent;

        public ColorEventArgs(Color color)
        {
            Color = color;
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }
}

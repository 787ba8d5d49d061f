// Stand-in for Visio: a selection of shapes.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// An ordered set of shapes, 1-based.
    /// </summary>
    public class Selection
    {
        private readonly List<Shape> _shapes;

        internal Selection(IEnumerable<Shape> shapes)
        {
            _shapes = new List<Shape>(shapes);
        }

        public int Count
        {
            get { return _shapes.Count; }
        }

        public Shape this[int Index]
        {
            get { return _shapes[Index - 1]; }
        }

        internal IEnumerable<Shape> Items
        {
            get { return _shapes; }
        }
    }
}

// Stand-in for Visio: the shapes of a page or of a group.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// A live view of a shape list, 1-based; enumerating walks a copy, so shapes can be deleted
    /// meanwhile.
    /// </summary>
    public class Shapes : IEnumerable
    {
        private readonly List<Shape> _shapes;

        internal Shapes(List<Shape> shapes)
        {
            _shapes = shapes;
        }

        public int Count
        {
            get { return _shapes.Count; }
        }

        public Shape this[int Index]
        {
            get { return _shapes[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Shape>(_shapes).GetEnumerator();
        }
    }
}

// Stand-in for Visio: the glued connector ends of a page.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// The connects of a page at the time it was read, 1-based.
    /// </summary>
    public class Connects : IEnumerable
    {
        private readonly List<Connect> _connects;

        internal Connects(List<Connect> connects)
        {
            _connects = connects;
        }

        public int Count
        {
            get { return _connects.Count; }
        }

        public Connect this[int Index]
        {
            get { return _connects[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return _connects.GetEnumerator();
        }
    }

    /// <summary>
    /// One glued end: FromSheet is the connector, ToSheet the shape it is glued to.
    /// </summary>
    public class Connect
    {
        private readonly Shape _fromSheet;
        private readonly Shape _toSheet;

        internal Connect(Shape fromSheet, Shape toSheet)
        {
            _fromSheet = fromSheet;
            _toSheet = toSheet;
        }

        public Shape FromSheet
        {
            get { return _fromSheet; }
        }

        public Shape ToSheet
        {
            get { return _toSheet; }
        }
    }
}

// Stand-in for Visio: the glued connector ends of a page.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// The connects of a page at the time it was read.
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

        public IEnumerator GetEnumerator()
        {
            return _connects.GetEnumerator();
        }
    }

    /// <summary>
    /// One glued end: FromSheet is the connector.
    /// </summary>
    public class Connect
    {
        private readonly Shape _fromSheet;

        internal Connect(Shape fromSheet)
        {
            _fromSheet = fromSheet;
        }

        public Shape FromSheet
        {
            get { return _fromSheet; }
        }
    }
}

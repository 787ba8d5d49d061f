// Stand-in for Visio: the masters of a stencil or drawing.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// The masters of a document, found by name.
    /// </summary>
    public class Masters
    {
        private readonly List<Master> _masters = new List<Master>();

        public Master this[string NameUIDOrIndex]
        {
            get
            {
                Master master = Find(NameUIDOrIndex);
                if (master == null) { throw new COMException("Object name not found."); }
                return master;
            }
        }

        internal IEnumerable<Master> Items
        {
            get { return _masters; }
        }

        internal Master Find(string name)
        {
            return _masters.Find(master => master.Name == name);
        }

        internal void Add(Master master)
        {
            _masters.Add(master);
        }

        /// <summary>
        /// The document's master of the same name, copied from the given one when there is none.
        /// </summary>
        internal Master AddCopy(Master master)
        {
            Master local = Find(master.Name);
            if (local == null)
            {
                local = new Master(master.Name, master.Shape.CopyTo(null, null, null));
                _masters.Add(local);
            }
            return local;
        }
    }

    /// <summary>
    /// A named shape that Page.Drop copies.
    /// </summary>
    public class Master
    {
        private readonly string _name;
        private readonly Shape _shape;

        internal Master(string name, Shape shape)
        {
            _name = name;
            _shape = shape;
        }

        public string Name
        {
            get { return _name; }
        }

        internal Shape Shape
        {
            get { return _shape; }
        }
    }
}

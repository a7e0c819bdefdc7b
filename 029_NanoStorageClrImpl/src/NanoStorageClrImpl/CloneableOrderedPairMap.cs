using System;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext
{
    /// <summary>
    /// Represents a unsigned-integer-based map instance that orders a sequence of unique keys of type string, specified as type 'map&lt;String(array&lt;wchar_t&gt;^), unsigned int, ...&gt;'
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class CloneableOrderedPairMap
        : impl.OrderedPairMap
    {
        /// <summary>
        /// Constructor taking a map as an argument.
        /// </summary>
        /// <param name="_Right">The map to be used for construction of the instance.</param>
        public CloneableOrderedPairMap(CloneableOrderedPairMap _Right)
            : base((cliext.impl.OrderedPairMap)_Right)
        {
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CloneableOrderedPairMap()
        {
        }

        /// <summary>
        /// Creates a copy of this map.
        /// </summary>
        /// <returns>A new map holding the same elements.</returns>
        public override object Clone()
        {
            // Goes through the copy constructor, so the clone is a separate
            // CloneableOrderedPairMap and keeps the derived type. It is not a memberwise copy that
            // would share this instance.
            return new CloneableOrderedPairMap(this);
        }
    }
}

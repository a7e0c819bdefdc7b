using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext
{
    namespace impl
    {
        /**
         * Represents a CLR map that orders a sequence of unique string keys
         * mapped to unsigned values.
         */
        [System.Reflection.DefaultMember("Item")]
        public class OrderedPairMap
            : PairSet
        {
            /// <summary>
            /// Passes the source down to the PairSet copy constructor, so the copy chain reaches
            /// the tree base.
            /// </summary>
            public OrderedPairMap(OrderedPairMap _Right)
                : base( _Right)
            {
            }

            public OrderedPairMap()
            {
            }
        }
    }
}

/*
 * Base for most messages here. It gives each one an Action callback, which is null unless set.
 */
using System;

namespace BelreNix.Messages
{
    public class MessageBase
    {
        public Action Callback { get; set; }
    }
}

/*
 * Event data carrying a SpelEvents value and a message text for handlers.
 */
using System;

namespace SpelNetLib
{
    public class SpelEventArgs : System.EventArgs
    {
        public SpelEventArgs()
        {
        }
        public SpelEvents Event;
        public string Message;
    } // SpelEventArgs

}

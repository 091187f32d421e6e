/*
 * Event data carrying a SpelEvents value and its message text.
 */
using System;

namespace SpelNetLib {
  public class SpelEventArgs : EventArgs {
    public SpelEvents Event;
    public string Message;
  }
}

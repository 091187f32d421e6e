using System;
using System.Text;
using System.Threading;

namespace SpelNetLib {
  internal partial class RCConnClient {

    private int ExecCommand(int commandID) {
      string reply = null;
      return ExecCommand(commandID, "", ref reply, false);
    }

    private int ExecCommand(int commandID, string command) {
      string reply = null;
      return ExecCommand(commandID, command, ref reply, false);
    }

    /// <summary>
    /// Sends one command on the channel, one at a time, and waits for its reply with no time
    /// limit. The channel carries ANSI text; the command's own result comes back in status.
    /// </summary>
    private unsafe int ExecCommand(int commandID, string command, ref string reply, bool processEvents) {
      byte[] text = Encoding.Default.GetBytes((command ?? "") + "\0");
      char* replyText = null;
      int replyLen = 0, status = 0, result;
      m_commandMutex.WaitOne();
      try {
        fixed (byte* p = text) {
          result = ExecCommand(m_channel, 0, commandID, (char*)p, &replyText, &replyLen, &status, -1, processEvents);
        }
      }
      finally {
        m_commandMutex.ReleaseMutex();
      }
      if (result != 0) {
        return result;
      }
      reply = replyText == null ? "" : new string((sbyte*)replyText, 0, replyLen, Encoding.Default);
      return status;
    }

    /// <summary>
    /// Takes the server's events until shutdown: a command's completion (commandID set, the data
    /// "cmdID\freply"), a SPEL event (eventID set, the data its message), else a data change.
    /// </summary>
    private unsafe void EventThread() {
      int maxChannels = 0, maxCommandSize = 0, maxReplySize = 0;
      GetConfig(&maxChannels, &maxCommandSize, &maxReplySize);
      byte[] data = new byte[Math.Max(maxReplySize, 1) + 1];
      while (!m_shutdown) {
        int task = 0, eventID = 0, commandID = 0, errCode = 0, result;
        Array.Clear(data, 0, data.Length);
        fixed (byte* p = data) {
          result = WaitForEvent(m_channel, &task, &eventID, &commandID, (char*)p, &errCode);
        }
        if (result != 0) {
          Thread.Sleep(10);
          continue;
        }
        int len = Array.IndexOf(data, (byte)0);
        string text = Encoding.Default.GetString(data, 0, len < 0 ? data.Length : len);
        if (commandID != 0) {
          string[] parts = text.Split(new char[] {'\f'}, 2);
          raise_CommandComplete(this, new CommandCompleteEventArgs(parts[0], errCode, parts.Length > 1 ? parts[1] : ""));
        } else if (eventID != 0) {
          beldaTo.ecSpelCom.SpelEventArgs e = new beldaTo.ecSpelCom.SpelEventArgs();
          e.Event = eventID;
          e.Message = text;
          raise_EventReceived(this, e);
        } else {
          raise_DataChanged(this, new beldaTo.ecSpelCom.DataChangedEventArgs());
        }
      }
    }
  }
}

/*
 * Holds a controller's project name and project ID as public strings.
 */
using System.Windows.Forms;
using UPNPLib;

namespace SpelNetLib {
  public class SpelControllerInfo {
    public string ProjectName;
    public string ProjectID;
  }
}

/*
 * Holds a controller's project name and project ID as public string fields.
 */
namespace SpelNetLib
{
    public class SpelControllerInfo
    {
        public SpelControllerInfo()
        {
        }

        public string ProjectName;
        public string ProjectID;
    }
}

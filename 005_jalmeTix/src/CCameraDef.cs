namespace jalmeTix
{
    /// <summary>
    /// Summary description for CCameraDef.
    /// </summary>
    public class CCameraDef
    {
	    /// <summary>
	    /// Camera model and its video size in pixels.
	    /// </summary>
	    public string Model;
        public int    VideoHeight;
        public int    VideoWidth;
    }
} //jalmeTix

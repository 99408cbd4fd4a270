/*
 * Holds two plain data classes of string properties: one with mainexe and local, one with appname
 * and sign.
 */
namespace ClientModel
{
    /// <summary>
    /// client json
    /// </summary>
    public class ClientJson
    {
        public string mainexe { get; set; }
        public string local { get; set; }
    }

    /// <summary>
    /// header
    /// </summary>
    public class serverHeader
    {
        public string appname { get; set; }
        public string sign { get; set; }
    }
}

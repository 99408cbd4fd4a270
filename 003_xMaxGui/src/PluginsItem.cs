/// <summary>
/// Holds one plugin entry: name, version, clientVersion and pluginVersionId.
/// </summary>
public class PluginsItem
{
    public string name { get; set; }
    public string version { get; set; }
    public string clientVersion { get; set; }
    public int pluginVersionId { get; set; }
}

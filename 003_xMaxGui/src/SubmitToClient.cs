using System.Collections.Generic;

/// <summary>
/// Job details sent to the desktop client; the property names are the field names the job data
/// carries.
/// </summary>
public class SubmitToClient
{
    /// <summary>
    /// Nullable so an unset block count stays distinct from zero.
    /// </summary>
    private int? _blockCount;

    public List<string> cameras { get; set; }
    //custom parameter
    public Custom custom { get; set; }
    //env vars
    public List<string> envVars { get; set; }
    //submit job to gpu or cpu
    public int gpu { get; set; }
    //render key frames
    public int keyFramesStrategy { get; set; }
    //render mode
    public int mode { get; set; }
    //model parameters
    public List<PartsItem> modelParameters { get; set; }
    //no resolve
    public int noResolve { get; set; }
    //plugins
    public List<PluginsItem> plugins { get; set; }
    //max resource id
    public int resourceId { get; set; }
    //scene
    public List<string> scenes { get; set; }
    // scene path
    public string scenePath { get; set; }
    //software
    public string software { get; set; }
    //software Id
    public int softwareId { get; set; }
    //software type
    public int softwareType { get; set; }
    //split
    public int split { get; set; }
    //task id
    public string taskId { get; set; }
    //task name
    public string taskName { get; set; }
    //files
    public List<string> files{ get; set; }
    //output name
    public string ext { get; set; }
    //blockcount
    public int? blockCount
    {
        get { return _blockCount; }
        set { _blockCount = value; }
    }
}

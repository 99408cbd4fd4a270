/// <summary>
/// Holds four nullable integers, mode, width, height and step, each a property over its own private
/// field with no checks, so any of them can stay null.
/// </summary>
public class PhotonParam
{
    private int? _mode;
    private int? _width;
    private int? _height;
    private int? _step;

    //photon parameter
    public int? mode
    {
        get { return _mode; }
        set { _mode = value; }
    }

    public int? width
    {
        get { return _width; }
        set { _width = value; }
    }

    public int? height
    {
        get { return _height; }
        set { _height = value; }
    }

    public int? step
    {
        get { return _step; }
        set { _step = value; }
    }
}

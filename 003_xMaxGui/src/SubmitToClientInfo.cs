/// <summary>
/// One shared job instance for the whole process; every caller reads and writes the same object.
/// </summary>
public class SubmitToClientInfo
{
    /// <summary>
    /// 提交到客户端Model log对象。
    /// </summary>
    public static SubmitToClient subJobInfo = new SubmitToClient();
}

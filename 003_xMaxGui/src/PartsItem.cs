/*
 * Data shapes filled from the scene analysis JSON. PartsItem is one camera part with its size,
 * frame text, selection flag, key frames and photon parameters. Custom holds the GI mode and path,
 * plus photon ratio and frame-step values.
 */
using System.Collections.Generic;

/// <summary>
/// 一个相机分段：场景解析给出，提交表单的表格绑定并编辑它。
/// </summary>
public class PartsItem
{
    public string part { get; set; }
    public List<string> cameras { get; set; }
    public int width { get; set; }
    public int height { get; set; }
    /// <summary>
    /// Frame text as written, for example "0-100" or "1,5,10-20".
    /// </summary>
    public string frames { get; set; }
    // 1 = 勾选（表格列的 TrueValue）
    public int selected { get; set; }
    //priority frames
    public string keyFrames { get; set; }
    public int subFrame { get; set; }
    public PhotonParam photonParam { get; set; }
}

/// <summary>
/// 自定义参数：场景解析给出 GI 模式与路径，提交时写入光子参数。
/// </summary>
public class Custom
{
    /// <summary>
    /// This is nullable, so a scene with no GI mode leaves it null rather than 0.
    /// </summary>
    public int? giMode { get; set; }
    public string giPath { get; set; }
    public int front_photonRatioA { get; set; }
    public int front_photonRatioB { get; set; }
    public int front_photonDeltaFrame { get; set; }
}

/*
 * Holds two fixed JSON strings. The first is a scene analysis result with one missing-file warning
 * and two camera parts, which deserializes into DataFormMax. The second is a list of two plugin
 * name/version pairs, which deserializes into PluginsInFile.
 */
namespace xMaxGui
{
    /// <summary>
    /// 在 3ds Max 之外运行时代替场景解析与插件列表的示例数据。
    /// </summary>
    public static class Example
    {
        /// <summary>
        /// giMode is quoted text here, and Newtonsoft turns "3" into the int? value 3.
        /// AnalyzerVersion, needSplit and envVars have no matching property, so deserialization
        /// ignores them.
        /// </summary>
        public static string TestMaxExample = "{\"status\":1,\"msg\":[{\"code\":10001,\"en\":\"No found assest files:\\r\\nD:/maps/wood_floor.jpg\",\"cn\":\"未找到资源文件:\\r\\nD:/maps/wood_floor.jpg\"}],"
            + "\"files\":[\"D:/scenes/room.max\"],\"AnalyzerVersion\":\"1.00.02\",\"model\":{\"needSplit\":0,\"envVars\":[],\"scenePath\":\"D:/scenes/room.max\","
            + "\"parts\":[{\"part\":\"Camera001\",\"cameras\":[\"Camera001\"],\"width\":1920,\"height\":1080,\"frames\":\"0-100\",\"selected\":1},"
            + "{\"part\":\"Camera002\",\"cameras\":[\"Camera002\"],\"width\":1280,\"height\":720,\"frames\":\"1,5,10-20\",\"selected\":0}],"
            + "\"ext\":\"room.png\",\"custom\":{\"giMode\":\"3\"}}}";

        public static string TestPluginExample = "{\"pluginsInFile\":[{\"name\":\"vray\",\"version\":\"3.7\"},{\"name\":\"forestpack\",\"version\":\"6.1\"}]}";
    }
}

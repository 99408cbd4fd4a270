using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization.Json;
 using System.Runtime.Serialization;
using Newtonsoft.Json;
namespace jsonMap
{
    public class maxtojson
    {

        /// <summary>
        /// Root object that every jobValue call writes into and sendData serializes; only InitData
        /// replaces it.
        /// </summary>
        private maxparmroot ParamInfo;
        /// <summary>
        /// Last part built by the "part" key; once parsing finishes, the same object is also held
        /// in ParamInfo.model.parts.
        /// </summary>
        private PartsItem part;
       public  maxtojson()
        {
            InitData();
        }
        /// <summary>
        /// Gives the root a non-null model, custom block and lists, so jobValue can append without
        /// null checks and empty lists serialize as [] rather than null. Calling it again discards
        /// everything gathered so far.
        /// </summary>
        public void InitData()
        {
            Console.WriteLine("jsonMap Version:" + "1.00.02");
            ParamInfo = new maxparmroot();
            ParamInfo.model = new Model();
            ParamInfo.model.custom = new Custom();
            ParamInfo.files = new List<string>();
            ParamInfo.Messages = new List<MessageItem>();
            ParamInfo.model.envVars = new List<string>();
            ParamInfo.model.parts = new List<PartsItem>();
         }
        /// <summary>
        /// The key is the text before the first ':' and the value is everything after it, so colons
        /// in the value survive: "scenePath:C:\scenes\a.max" gives key "scenePath" and value
        /// "C:\scenes\a.max". Unknown keys change nothing. Any exception is caught and written to
        /// the console, and changes made before it stay in place. Examples are a string with no ':'
        /// (Substring then gets length -1), a null param, or a number int.Parse rejects.
        /// </summary>
        public void jobValue(string param) {
            try
            {
                string inputKey = param.Split(':')[0];//解析字符中的Key值
                string inputValue = param.Substring(inputKey.Length + 1, param.Length - inputKey.Length - 1);
                Console.WriteLine("csharp process inputKey:" + inputKey);
                Console.WriteLine("csharp process inputValue:" + inputValue);
                switch (inputKey)
                {
                    case "scenePath":
                        ParamInfo.model.scenePath = inputValue;
                        break;
                    case "status":
                        // Non-numeric text throws here and in needSplit, and the old value stays.
                        ParamInfo.status = int.Parse(inputValue);
                        break;
                    case "files"://文件名字符、
                        if (inputValue != "")
                        { 
                            // Every '|' is a separator, so "a|b||c" gives "a", "b", "c". Empty
                            // pieces are skipped and duplicates within this one call are dropped.
                            // Entries from earlier calls are not checked, so the same file can be
                            // added twice.
                            string[] strArra = inputValue.Split('|');
                            List <string>chList= new List<string>();
                            for (int i = 0; i <= strArra.Length - 1; i++)
                            {

                                if (strArra[i] != "" && !chList.Contains(strArra[i]))
                                {
                                    chList.Add(strArra[i]);
                                }
                            }
                            foreach(string ch in chList)
                            {

                                ParamInfo.files.Add(ch);
                            }

                        }
                        break;
                    // Adds the value as one entry, without splitting on '|' or checking for
                    // duplicates.
                    case "file":
                        if (inputValue != "")
                        {
                            Console.WriteLine("add file:" + inputValue);
                            ParamInfo.files.Add(inputValue);

                        }
                        break;
                    case "AnalyzerVersion":
                        ParamInfo.AnalyzerVersion = inputValue;
                        break;
                    case "needSplit":
                        ParamInfo.model.needSplit = int.Parse(inputValue);
                        break;
                    case "envVars":
                        if (inputValue != "")
                        {
                            // Split the same way as "files": empty pieces are skipped and
                            // duplicates are dropped only within this one value.
                            string[] strArr = inputValue.Split('|');
                            List<string> chList = new List<string>();
                            for (int i = 0; i <= strArr.Length - 1; i++)
                            {
                                if (!chList.Contains(strArr[i]) && strArr[i] != "")
                                {
                                    chList.Add(strArr[i]);
                                }
                            }
                            foreach (string ch in chList)
                            {

                                ParamInfo.model.envVars.Add(ch);
                            }
                        }
                        break;
                    case "part":
                        if (inputValue != "")
                        {
                            // After empty pieces are removed, the pieces are read by position as
                            // name, camera, width, height, frames, selected, and any extras are
                            // ignored. "front|Cam01|1920|1080|0-100|1" gives part "front", cameras
                            // ["Cam01"], width 1920, height 1080, frames "0-100" and selected 1.
                            // Duplicates are kept, since two positions may hold the same text.
                            string[] strArra = inputValue.Split('|');
                            List<string> chList = new List<string>();
                            for (int i = 0; i <= strArra.Length - 1; i++)
                            {
                                if (strArra[i] != "")
                                {
                                    chList.Add(strArra[i]);
                                }
                            }
                           // A missing piece or a bad number throws before the Add below, so no
                           // half-filled part enters the list, though the field part still points
                           // to it.
                           part = new PartsItem();
                            part.part = chList[0];
                            Console.WriteLine("Get part" + chList[0]);
                            part.cameras = new List<string>();
                            part.cameras.Add(chList[1]);
                            part.width = int.Parse(chList[2]);
                            Console.WriteLine("Get width" + chList[2]);
                            part.height = int.Parse(chList[3]);
                            Console.WriteLine("Get height" + chList[3]);
                            part.frames = chList[4];
                            Console.WriteLine("Get frames" + chList[4]);
                            part.selected = int.Parse(chList[5]);
                            Console.WriteLine("Get selected" + chList[5]);
                            ParamInfo.model.parts.Add(part);
                        }
                        break;
                    case "msg":
                        if (inputValue != "")
                        {
                            // Read by position like "part": code, English text, Chinese text.
                            // Fewer than three pieces or a non-numeric code throws before the
                            // message is added, and extra pieces are ignored.
                            string[] strArray = inputValue.Split('|');
                            List<string> chList = new List<string>();
                            for (int i = 0; i <= strArray.Length - 1; i++)
                            {
                                if (strArray[i] != "")
                                {
                                    chList.Add(strArray[i]);
                                }
                            }
                            MessageItem message = new MessageItem();
                            message.code = int.Parse(chList[0]);
                            message.en = chList[1];
                            message.cn = chList[2];
                            ParamInfo.Messages.Add(message);
                        }
                        break;
                    case "giMode":
                        ParamInfo.model.custom.giMode = inputValue;
                        break;
                    case "giPath":
                        ParamInfo.model.custom.giPath = inputValue;
                        break;
                    case "iteration":
                        ParamInfo.model.custom.iteration = inputValue;
                        break;
                    case "time":
                        ParamInfo.model.custom.time = inputValue;
                        break;
                    case "noiseLevel":
                        ParamInfo.model.custom.noiseLevel = inputValue;
                        break;
                    case "ext":
                        ParamInfo.model.ext = inputValue;
                        break;
                    case "animalink":
                        ParamInfo.model.custom.animalink = inputValue;
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        //中文转Unicode编码
        public static string String2Unicode(string source)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(source);
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < bytes.Length; i += 2)
            {
                stringBuilder.AppendFormat("\\u{0}{1}", bytes[i + 1].ToString("x").PadLeft(2, '0'), bytes[i].ToString("x").PadLeft(2, '0'));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 将字符串中的的中文全部转化为Unicode编码
        /// </summary>
        public static string converChinese(string source) {

             
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < source.Length; ++i)
            {

                char ch = source[i];
                if (checkChinese(ch))
                {

                    string str = String2Unicode(ch.ToString());

                    stringBuilder.Append(str);

                }
                else
                {
                    stringBuilder.Append(ch.ToString());

                }
            }


            return stringBuilder.ToString();
        }

        /// <summary>
        /// 验证是否为中文
        /// </summary>
        public static  bool checkChinese(char charet)
        {
            // Any char above 127 counts, not only Chinese: 'é' (233) returns true, while 127
            // itself returns false.
            if (charet > 127)
                return true;
            return false;
        }
        ////Object对象序列化为Json字符串
        public string sendData()
        {

            // Json.NET reads the DataContract attributes, so Messages is written under the key
            // "msg". The Custom strings marked EmitDefaultValue = false are left out while null,
            // and other null strings are written as null.
            string outData = JsonConvert.SerializeObject(ParamInfo);
            // Escaping after serialization keeps the output ASCII-only. State is not reset, so a
            // second call returns the same data plus whatever was added since.
            string outData2 = converChinese(outData);
            Console.WriteLine("outData:" + outData);
            Console.WriteLine("outData Unicode:" + outData2);
            return outData2;
        }
    }
        /// <summary>
        /// One render part from the "part" key; when jobValue builds it, cameras holds exactly one
        /// camera and frames keeps the raw text as given.
        /// </summary>
        [DataContract]
        public class PartsItem
        {
            [DataMember]
            public string part { get; set; }
            [DataMember]
            public List<string> cameras { get; set; }
            [DataMember]
            public int width { get; set; }
            [DataMember]
            public int height { get; set; }
            [DataMember]
            public string frames { get; set; }
            [DataMember]
            public int selected { get; set; }
        }

        /// <summary>
        /// Filled by the giMode, giPath, iteration, time, noiseLevel and animalink keys. All are
        /// strings, so numeric-looking values are stored as given, and unset ones are omitted from
        /// the JSON.
        /// </summary>
        [DataContract]
        public class Custom
        {
            [DataMember(EmitDefaultValue = false)]
            public string giMode { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string giPath { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string noiseLevel { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string iteration { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string time { get; set; }
            [DataMember( EmitDefaultValue = false)]
            public string animalink { get; set; }
               
        }

        /// <summary>
        /// Scene-level block: needSplit is 0 and scenePath and ext are null until their keys
        /// arrive, and the null strings are still written out.
        /// </summary>
        [DataContract]
        public class Model
        {
            [DataMember]
            public int needSplit { get; set; }
            [DataMember]
            public List<string> envVars { get; set; }
            [DataMember]
            public string scenePath { get; set; }
            [DataMember]
            public List<PartsItem> parts { get; set; }
            [DataMember]
            public string ext { get; set; }
           [DataMember]
            public Custom custom { get; set; }

    }

    /// <summary>
    /// One entry of the "msg" list: a numeric code with an English and a Chinese text.
    /// </summary>
    [DataContract]
    public class MessageItem
        {
            [DataMember]
            public int code { get; set; }
            [DataMember]
            public string en { get; set; }
            [DataMember]
            public string cn { get; set; }
    }
    
    /// <summary>
    /// Top-level JSON object; status stays 0 if the "status" key never arrives.
    /// </summary>
    [DataContract]
    public class maxparmroot
    {
        [DataMember]
        public int status { get; set; }
        [DataMember(Name = "msg")]
        public List<MessageItem> Messages { get; set; }
        [DataMember]
        public List<string> files{ get; set; }
        [DataMember]
        public string AnalyzerVersion { get; set; }
        [DataMember]
        public Model model { get; set; }


}


}

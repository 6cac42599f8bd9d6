/*
 * Two device helpers: one posts a desktop device's details as JSON to a cloud endpoint and writes
 * the outcome to the console, the other builds a newFindRecords task request and turns it into
 * indented JSON. The poster catches every exception, so callers awaiting it only see a console
 * line on failure. The task builder keeps the latest request in CurrInfo, which each ChangeData
 * call replaces with a new task number, its JSON and a false result.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Zaltezo._7
{
    public class DeviceApi
    {
        /// <summary>
        /// Process-wide value shared by every caller, with no locking.
        /// </summary>
        public static class GlobalData
        {
            public static string last_login { get; set; }
        }

        /// <summary>
        /// One client for all calls, so connections are reused rather than a new client being made
        /// per post.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        /// <summary>
        /// /desktopdevice
        /// </summary>
        public static async Task SendDesktopDeviceAsync(string device_model, string device_name, string device_serial, string device_port, string company_name, string device_type, string last_login, string software)
        {
            try
            {
                string url = "https://cloud.example/api/cloud/v2/desktopdevice.php";

                // JSON keys take these property names as written, so the last key is "Software"
                // with a capital S while the rest are lower case.
                var data = new
                {
                    device_model = device_model,
                    device_name = device_name,
                    device_serial = device_serial,
                    device_port = int.Parse(device_port),
                    company_name = company_name,
                    device_type = device_type,
                    last_login = last_login,
                    Software = software
                };

                string json = JsonConvert.SerializeObject(data);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await client.PostAsync(url, content);
                // A non-success status throws here, so the body is read and printed only for 2xx
                // replies.
                response.EnsureSuccessStatusCode();

                string result = await response.Content.ReadAsStringAsync();
                Console.WriteLine("Success: " + result);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
            }
        }
    }

    public class DeviceApi_Pro1600
    {

        /// <summary>
        /// Holds the request built by the most recent ChangeData call; it is null until the first
        /// call.
        /// </summary>
        private TaskInfoData CurrInfo = null;

        public class TaskInfoData
        {
            public string TaskNo
            {
                get;
                set;
            }

            public bool Result
            {
                get;
                set;
            }

            public string JsonStr
            {
                get;
                set;
            }
        }


        class TaskNewFindRecordsClass
        {
            public string taskNo
            {
                get;
                set;
            }

            public string interfaceName
            {
                get;
                set;
            }

            public string personId
            {
                get;
                set;
            }

            public string startTime
            {
                get;
                set;
            }

            public string endTime
            {
                get;
                set;
            }

            public int length
            {
                get;
                set;
            }

            public int index
            {
                get;
                set;
            }

            public int model
            {
                get;
                set;
            }

            public string order
            {
                get;
                set;
            }
        }

        /// <summary>
        /// The search criteria other than the time range are fixed values; the times go into the
        /// request as given, with no format check.
        /// </summary>
        public void ConnectPro1600_FindRecords(string startTime, string endTime)
        {
            TaskNewFindRecordsClass NewFindRecordsEntity = new TaskNewFindRecordsClass()
            {
                taskNo = "task51",
                interfaceName = "newFindRecords",
                personId = "0",
                startTime = startTime,//"1000-12-02 00:00:00"
                endTime = endTime,//"3000-12-02 23:59:59"
                length = 100,
                index = 0,
                model = -1,
                order = "1"
            };

            ChangeData(NewFindRecordsEntity.taskNo, NewFindRecordsEntity);
        }

        /// <summary>
        /// The JSON is serialized from the entity's public properties, so the lower-case property
        /// names of the request class become the keys exactly.
        /// </summary>
        public void ChangeData<T>(string taskno, T Entity) where T : class
        {
            CurrInfo = new TaskInfoData();
            CurrInfo.TaskNo = taskno;
            CurrInfo.JsonStr = GetJson<T>(Entity); ;
            CurrInfo.Result = false;
            var myData = ConvertJsonString(CurrInfo.JsonStr);
        }

        /// <summary>
        /// Parses any JSON text into a generic object and writes it back with four-space
        /// indentation. When the text deserializes to null, for example the literal null, the input
        /// is returned unchanged. Malformed JSON throws a reader exception.
        /// </summary>
        public static string ConvertJsonString(string str)
        {

            // 格式化json字符串
            //如果需要格式化的是被","连成的一行的json语句，则需要以下操作，如果是标准的json格式文件则不需要此步骤
            JsonSerializer serializer = new JsonSerializer();
            TextReader tr = new StringReader(str); //新建TextReader，然后使用StringReader读取字符串到其中
            JsonTextReader jtr = new JsonTextReader(tr); //使用JsonTextReader读取TextReader文本
            object obj = serializer.Deserialize(jtr); //把JsonTextReader对象中的字符串反序列化成可读的json类型，比如'{a:100},{b:200}'到'{}'
            if (obj != null)
            {
                StringWriter textWriter = new StringWriter(); //C#的stringWriter 当应用程序调用 StringWriter 方法时，将写入到当前 StringBuilder 中。 
                JsonTextWriter jsonWriter = new JsonTextWriter(textWriter) //参数textWriter为TextWriter类型
                {
                    Formatting = Formatting.Indented,
                    Indentation = 4,
                    IndentChar = ' ', //写入缩进字符  
                };
                serializer.Serialize(jsonWriter, obj); //序列化对象并将结果写入到TextWriter中
                return textWriter.ToString();  //返回当前StringBuilder的字符串
            }
            return str;
        }

        public static string GetJson<T>(T Entity) where T : class
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(Entity);
        }
    }
}

using System;
using System.Text;
using System.IO;
using JG.AppCore;

using System.Runtime.Serialization.Json;

namespace SELVADEX.BL
{
    public class JsonHelper
    {
        public static string GetJson<T>(T obj)
        {
            DataContractJsonSerializer json = new DataContractJsonSerializer(obj.GetType());

            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, obj);

                string szJson = Encoding.UTF8.GetString(stream.ToArray());

                return szJson;
            }
        }

        public static T ParseFromJson<T>(string szJson)
        {
            T obj = Activator.CreateInstance<T>();

            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(szJson)))
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());

                return (T)serializer.ReadObject(ms);
            }
        }

    }
}

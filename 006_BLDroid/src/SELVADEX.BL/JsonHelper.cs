/*
 * JsonHelper converts objects to and from UTF-8 JSON with DataContractJsonSerializer. It registers
 * every BaseContent subclass as a known type, so members typed as BaseContent can be read and
 * written.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;
using JG.AppCore;

using System.Runtime.Serialization.Json;

namespace SELVADEX.BL
{
    public class JsonHelper
    {
        // What a member typed BaseContent may hold (a notice's forwarded page, a reply's notice), as the serializer must know.
        static readonly Type[] ContentTypes = typeof(BaseContent).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseContent))).ToArray();

        public static string GetJson<T>(T obj)
        {
            // This uses the runtime type rather than T, so a derived object is written with its
            // own contract.
            DataContractJsonSerializer json = new DataContractJsonSerializer(obj.GetType(), ContentTypes);

            using (MemoryStream stream = new MemoryStream())
            {
                json.WriteObject(stream, obj);

                string szJson = Encoding.UTF8.GetString(stream.ToArray());

                return szJson;
            }
        }

        public static T ParseFromJson<T>(string szJson)
        {
            // The instance only supplies the type, so T needs a public parameterless constructor.
            T obj = Activator.CreateInstance<T>();

            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(szJson)))
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType(), ContentTypes);

                return (T)serializer.ReadObject(ms);
            }
        }

    }
}

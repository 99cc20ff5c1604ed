/*
 * HttpProc turns relative API paths into full URLs and sends GET, JSON POST or multipart upload
 * requests, returning the response body as a string. A separate download helper returns a buffered
 * stream. Each request creates and disposes its own HttpClient, with a 20-second timeout when none
 * is given. After each string body arrives, ProcessInfoMsg checks it for an embedded InfoMsg on a
 * background thread, so the caller is neither delayed nor failed.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using JG.AppCore;
using System.Runtime.Serialization.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;

namespace SELVADEX.BL
{
    public class HttpProc
    {
        /// <summary>
        /// Every error is swallowed here, so a body that is not an APIResult is silently ignored,
        /// and so is an InfoMsg that fails to parse. InfoMsg is itself a JSON string, so it is
        /// parsed a second time before PBBL raises the event with a null sender.
        /// </summary>
        private void ProcessInfoMsg(string apiResultStr)
        {
            new Thread(()=>{
                try
                {

                    var result = JsonHelper.ParseFromJson<APIResult>(apiResultStr);

                    if (result != null && !string.IsNullOrEmpty(result.InfoMsg))
                    {
                        var infoMsg = JsonHelper.ParseFromJson<InfoMsg>(result.InfoMsg);
                        PBBL.GetInstance().SetOnInfoMsgGeted(null, new InfoMsgEventArgs(infoMsg));
                    }
                }catch
                {
                    
                }

            }).Start();

        }
        #region 异步方法

        public async Task<string> GetAsync(string relativeUrl, string accessToken = "", int timeOut = 0)
        {
            var url = GetUrlWithAccessToken(relativeUrl, accessToken);

            var httpClient = new HttpClient();

            try
            {
                // A timeout of 0 means the default: 0 gives 20 seconds, while 5 gives 5.
                httpClient.Timeout = TimeSpan.FromSeconds(timeOut== 0?20:timeOut);
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // GetStringAsync throws on a non-success status, so a failed GET surfaces as an
                // exception.
                var result = await httpClient.GetStringAsync(url);
                this.ProcessInfoMsg(result);
                return result;
            }
            finally
            {
                if (httpClient != null)
                {
                    httpClient.Dispose();
                }
            }
        }

        public async Task<string> PostAsync(string relativeUrl, string jsonData, string accessToken = "", int timeOut = 0)
        {
            var url = GetUrlWithAccessToken(relativeUrl, accessToken, jsonData);

            // This is paired with PopNetworkActive in the finally block, so the pop runs even when
            // the request throws.
            JG.AppCore.Util.PushNetworkActive();
            var httpClient = new HttpClient();

            try
            {
                httpClient.Timeout = TimeSpan.FromSeconds(timeOut == 0 ? 20 : timeOut);
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var content = new StringContent(jsonData);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                // The status code is not checked here; an error response's body is returned just
                // like a success.
                var response = await httpClient.PostAsync(url, content);

                var result = await response.Content.ReadAsStringAsync();
                this.ProcessInfoMsg(result);
                return result;
            }
            finally
            {
                JG.AppCore.Util.PopNetworkActive();
                if (httpClient != null)
                {
                    httpClient.Dispose();
                }
            }

            
        }


        public async Task<System.IO.Stream> GetStreamAsync(string url, string accessToken="", int timeOut =0)
        {
            var httpClient = new HttpClient();
            try
            {
                httpClient.Timeout = TimeSpan.FromSeconds(timeOut == 0 ? 20 : timeOut);
                var memoryStream = new MemoryStream();
                // The whole body is copied into memory before the client is disposed. The position
                // is then reset so the caller, who owns the stream, reads from the start. The url
                // is used as given, with no base prefix.
                using (var responseStream = await httpClient.GetStreamAsync(url))
                {
                    await responseStream.CopyToAsync(memoryStream);
                }
                memoryStream.Position = 0;
                return memoryStream;
            }
            finally
            {
                if (httpClient != null)
                {
                    httpClient.Dispose();
                }
            }
        }

        public async Task<string> PostStreamAsync(string relativeUrl, System.IO.Stream stream, string fileName, string accessToken="",int timeOut = 0)
        {
            var url = GetUrlWithAccessToken(relativeUrl, accessToken);

            JG.AppCore.Util.PushNetworkActive();
            var httpClient = new HttpClient();
            try
            {
                httpClient.Timeout = TimeSpan.FromSeconds(timeOut == 0 ? 20 : timeOut);

                // Create HttpContent and StreamContent objects to upload the file.
                stream.Seek(0, SeekOrigin.Begin);
                // The input stream is rewound first, so it must be seekable. The part's file name
                // keeps only the extension, e.g. "a/photo.jpg" gives "upload.jpg" and a name with
                // no extension gives "upload".
                var content = new MultipartFormDataContent();
                var fileContent = new StreamContent(stream);
                fileContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { FileName = "upload" + Path.GetExtension(fileName) };
                fileContent.Headers.ContentType = new MediaTypeHeaderValue("multipart/form-data");
                content.Add(fileContent);

                var response = await httpClient.PostAsync(url, content);

                var result = await response.Content.ReadAsStringAsync();
                this.ProcessInfoMsg(result);
                return result;
            }
            finally
            {
                JG.AppCore.Util.PopNetworkActive();
                if (httpClient != null)
                {
                    httpClient.Dispose();
                }
            }



        }

        #endregion

        #region 公共方法

        public string GetUrlWithAccessToken(string relativeUrl, string accessToken, string jsonData = null)
        {
            string retUrl = string.Empty;

            // Paths starting with "MP/" or "/MP/", in any case, go to MPPreUrl, and all others go
            // to PreUrl. The prefix is joined by plain concatenation.
            if (relativeUrl.ToUpper().StartsWith("/MP/") || relativeUrl.ToUpper().StartsWith("MP/"))
            {
                retUrl = AppData.Main.MPPreUrl + relativeUrl;
            }
            else
            {
                retUrl = AppData.Main.PreUrl + relativeUrl;
            }

            if (!string.IsNullOrEmpty(accessToken))
            {
                // For example, "api/x?id=1" with token "abc" ends in "&AccessToken=abc", while
                // "api/x" gets "?AccessToken=abc". An empty token adds nothing.
                if (retUrl.Contains("?"))
                {
                    retUrl = retUrl + "&AccessToken=" + accessToken;
                }
                else
                {
                    retUrl = retUrl + "?AccessToken=" + accessToken;
                }
            }

            return retUrl;
        }


        #endregion
    }
}

/*
 * Sends HTTP GET and POST requests through WebRequest and returns the response body as text, or
 * null when any exception occurs, including network errors and non-success status codes, which
 * WebRequest raises as WebException. Post sends its body as UTF-8 with a text/json content type,
 * and Post<T> serializes an object with Json.NET and passes the result to Post. Callers get null
 * on failure and cannot tell it apart from other errors.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace VelmeRel.ClientTools.Util
{
    /// <summary>
    /// Web工具类
    /// </summary>
    public class WebHelper
    {
        /// <summary>  
        /// 发送GET请求  
        /// </summary>  
        /// <param name="uri">服务器端请求方法的URI地址</param>  
        /// <returns>string 服务端返回的结果</returns>  
        public static string Get(string uri)
        {
            try
            {
                WebRequest request = WebRequest.Create(uri);
                request.Method = "get";
                request.ContentType = "text/json";

                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        // StreamReader decodes as UTF-8 unless the body starts with a byte order
                        // mark for another encoding.
                        return new StreamReader(stream).ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>  
        /// 发送POST请求  
        /// </summary>  
        /// <param name="uri">服务器端请求方法的URI地址</param>  
        /// <param name="body">向服务器端发送的数据</param>  
        /// <returns>string 服务端返回的结果</returns>  
        public static string Post(string uri, string body)
        {
            try
            {
                WebRequest request = WebRequest.Create(uri);
                request.Method = "post";
                request.ContentType = "text/json";

                // The body is written and its stream closed before GetResponse is called, as
                // WebRequest requires.
                using (Stream stream = request.GetRequestStream())
                {
                    byte[] buffer = Encoding.GetEncoding("utf-8").GetBytes(body);
                    stream.Write(buffer, 0, buffer.Length);
                }

                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        return new StreamReader(stream).ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public static string Post<T>(string uri, T obj) where T : class
        {
            // A null obj serializes to the text "null", which is sent as the body.
            var param = JsonConvert.SerializeObject(obj);
            var json = Post(uri, param);
            return json;
        }
    }
}

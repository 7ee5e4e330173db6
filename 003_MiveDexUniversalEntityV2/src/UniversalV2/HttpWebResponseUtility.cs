/*
 * Builds a form-encoded POST request and writes its body before returning it. Sending the request
 * and reading the response are left to the caller through GetResponse.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 创建 POST 方式的 HTTP 请求，调用方取 GetResponse()
    /// </summary>
    public static class HttpWebResponseUtility
    {
        /// <summary>
        /// 创建 POST 请求；parameters 不为空时按表单写入请求体
        /// </summary>
        public static WebRequest CreatePostHttpResponse(string url, IDictionary<string, string> parameters, int? timeout, string userAgent, Encoding requestEncoding, CookieCollection cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            if (timeout.HasValue)
            {
                // The timeout is in milliseconds. When no value is given, the HttpWebRequest
                // default stays in place.
                request.Timeout = timeout.Value;
            }
            if (!string.IsNullOrEmpty(userAgent))
            {
                request.UserAgent = userAgent;
            }
            if (cookies != null)
            {
                // A container is created only when cookies are given. Without one, the request
                // carries no cookies.
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            var body = new StringBuilder();
            if (parameters != null)
            {
                foreach (var p in parameters)
                {
                    // Only values are URL-encoded, and keys go in as given. For example, a = "x y"
                    // and b = "1" give the body a=x+y&b=1, in the dictionary's enumeration order.
                    body.AppendFormat("{0}{1}={2}", body.Length > 0 ? "&" : "", p.Key, WebUtility.UrlEncode(p.Value));
                }
            }
            // ContentLength must be the encoded byte count, not the character count, so the bytes
            // are produced first. A null requestEncoding throws here.
            byte[] data = requestEncoding.GetBytes(body.ToString());
            request.ContentLength = data.Length;
            // Opening the request stream connects to the server, so network failures surface from
            // this method as exceptions.
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            return request;
        }
    }
}

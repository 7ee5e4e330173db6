/*
 * Loads the client settings file from the application folder into a Platform object when an
 * instance is built, and serves lookups over it: the report settings for a market category, the
 * server addresses for a category, and the order quantity list. Init ends the process if the
 * settings file is missing or does not parse, so the lookups can expect a loaded Platform. Error
 * messages and UI texts come from separate XML files. InitErrorMessageList and
 * InitNativeLanguageList load them into dictionaries, and until they run, GeErrorMessageById and
 * GetNativeLanguageById return an entry built from the requested key. The static Instance returns
 * the object held by UniversalV2.SingletonT.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalSecurity;
using MiveDex.UniversalEntityV2.ViewModel;

namespace MiveDex.ClientBLLV2.USPClientDataController
{
    public sealed class ClientConfigUnity
    {
        /// <summary>
        /// Set only at the end of Init, after the Base64 fields have been decoded.
        /// </summary>
        private Platform _platform;

        /// <summary>
        /// Null until InitErrorMessageList loads the XML. When ids repeat, the first entry is kept.
        /// </summary>
        private Dictionary<int, ViewErrorMessage> _errorMessagesList; //错误码字典      
        /// <summary>
        /// Null until InitNativeLanguageList loads the XML, keyed by NativeCode. When codes repeat,
        /// the first entry is kept.
        /// </summary>
        private Dictionary<string, ViewNativeLanguage> _nativeLanguagesList; //多语言

        public ClientConfigUnity()
        {
            // A new instance always has _platform null here, so each construction runs Init.
            if (_platform == null)
            {
                Init();
            }
        }

        public Platform ClientPlatform { get { return _platform; } }
        #region 服务器地址

        /// <summary>
        /// 获取当前UI中配置的基本信息(用于登陆中)
        /// </summary>
        /// <returns></returns>
        public UiClientReport GetClientReport()
        {
            // Matches on the market category chosen in the login settings.
            return GetClientReport(_platform.UiLoginCf.SelectMarketOfLoginType);
        }

        public UiClientReport GetClientReport(int eSelectMarketOfLoginType)
        {
            if (_platform != null && _platform.UiClientReportCf.Length > 0)
            {
                foreach (var t in _platform.UiClientReportCf)
                {
                    // Returns the first entry whose Category matches. Null means no entry has this
                    // category or no Platform is loaded.
                    if (t.Category == eSelectMarketOfLoginType) return t;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds new ServerUrl objects, so the config entries keep their encrypted Host and Base64
        /// Text. If category 2 has two of three entries, the list holds those two. No match gives
        /// an empty list, while no Platform or no addresses gives null.
        /// </summary>
        public List<ServerUrl> ServerUrlByCheckTypeId(int pIdex)
        {
            if (_platform != null && _platform.PlatformServerUrl.Length > 0)
            {
                List<ServerUrl> serverUrls = new List<ServerUrl>(24);
                foreach (var t in _platform.PlatformServerUrl)
                {
                    if (t.Category == pIdex)
                    {
                        ServerUrl entity = new ServerUrl();
                        entity.Category = t.Category;
                        entity.ConnectionVerification = t.ConnectionVerification;
                        // Host is stored encrypted and is decrypted through StringSecurity for
                        // each call.
                        entity.Host = StringSecurity.DecryptAppString(t.Host);
                        entity.Port = t.Port;
                        entity.ServerIndex = t.ServerIndex;
                        entity.Text = Base64Decode(t.Text);
                        entity.Connection = t.Connection;
                        entity.ConnectionPuk = t.ConnectionPuk;
                        entity.NetAgency = t.NetAgency;
                        serverUrls.Add(entity);
                    }
                }
                return serverUrls;
            }
            return null;
        }
        private string Base64Decode(string base64EncodedData)
        {
            // Bytes are read as UTF-8, so "SGk=" gives "Hi". Text that is not valid Base64 makes
            // Convert.FromBase64String throw a FormatException.
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);            
            return Encoding.UTF8.GetString(base64EncodedBytes);          
        }
        #endregion
        /// <summary>
        /// 获取下单手数集合
        /// </summary>
        /// <returns></returns>
        public List<ViewOdrQuantity> ViewOdrQuantityList()
        {
            // A new list on each call: adding or removing items does not change the config array.
            // Returns an empty list, not null, when nothing is set up.
            var d = new List<ViewOdrQuantity>();
            if (_platform != null && _platform.ViewOdrQuantityCf != null && _platform.ViewOdrQuantityCf.Length > 0)
            {
                foreach (var t in _platform.ViewOdrQuantityCf)
                {
                    d.Add(t);
                }
            }
            return d;
        }
        public void Init()
        {
            var filePath = string.Format("{0}1y.cf", AppDomain.CurrentDomain.BaseDirectory);
            if (!File.Exists(filePath))
            {
                // Without the settings file the process is killed, so no caller ever gets an
                // instance with _platform still null.
                MessageBox.Show(@"系统缺少配置文件,请重新安装应用程序!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Process.GetCurrentProcess().Kill();
                Environment.Exit(Environment.ExitCode);
                return;
            }
            var json = File.ReadAllText(filePath);
            // LitJson maps the JSON text onto Platform's members.
            var platform = LitJson.JsonMapper.ToObject<Platform>(json);
            if (platform == null)
            {
                MessageBox.Show(@"配置文件已被人为修改,请重新安装应用程序!", @"温馨提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Process.GetCurrentProcess().Kill();
                Environment.Exit(Environment.ExitCode);
                return;
            }

            var pMsg = new StringBuilder(1024);
            // Joins, for each server, host, verification, port, connection and public key, then
            // the platform name, phone, web site and client key.
            foreach (var t in platform.PlatformServerUrl)
            {
                pMsg.Append(t.Host);
                pMsg.Append(t.ConnectionVerification);
                pMsg.Append(t.Port);

                pMsg.Append(t.Connection);
                pMsg.Append(t.ConnectionPuk);
            }
            // These values are appended before the decoding below, so the builder holds their
            // Base64 forms.
            pMsg.Append(platform.PlatformName);
            pMsg.Append(platform.PlatformPhone);
            pMsg.Append(platform.PlatformWebSite);
            pMsg.Append(platform.ClientKey);
            {
                // pMsg0 is the same object as platform. If any of the five decodes throws,
                // _platform stays unset.
                var pMsg0 = platform;
                pMsg0.PlatformIco = Base64Decode(platform.PlatformIco);
                pMsg0.PlatformLoginPng = Base64Decode(platform.PlatformLoginPng);
                pMsg0.PlatformName = Base64Decode(platform.PlatformName);
                pMsg0.PlatformPhone = Base64Decode(platform.PlatformPhone);
                pMsg0.PlatformWebSite = Base64Decode(platform.PlatformWebSite);
                _platform = pMsg0;
            }
        }

        private byte[] GetHash(string inputString)
        {
            // An MD5 digest is always 16 bytes.
            HashAlgorithm algorithm = MD5.Create();
            return algorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
        }

        private string GetHashString(string inputString)
        {
            var sb = new StringBuilder();
            foreach (var b in GetHash(inputString))
            {
                // "X2" writes each byte as two uppercase hex digits: 0x0A becomes "0A", so the
                // full string has 32 characters.
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// An unknown id returns a message whose text is the id itself, for example 1005 gives
        /// "1005".
        /// </summary>
        public ViewErrorMessage GeErrorMessageById(int pId)
        {
            if (_errorMessagesList != null && _errorMessagesList.Count >= 0 && _errorMessagesList.ContainsKey(pId))
            {
                return _errorMessagesList[pId];
            }
            return new ViewErrorMessage { MessageId = pId, MessageText = pId.ToString(CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// 加载错误信息
        /// </summary>
        public bool InitErrorMessageList()
        {
            var filePath = string.Format("{0}UI\\error-zhcn.xml", AppDomain.CurrentDomain.BaseDirectory);
            if (File.Exists(filePath))
            {
                // Deserialization errors from XmlSerializer are not caught here and reach the
                // caller.
                var d = XmlDeserializeFromFile<List<ViewErrorMessage>>(filePath, Encoding.UTF8);
                if (d != null)
                {
                    // The old dictionary is replaced only when the file gives a list.
                    _errorMessagesList = new Dictionary<int, ViewErrorMessage>();
                    foreach (var it in d)
                    {
                        if (!_errorMessagesList.ContainsKey(it.MessageId))
                        {
                            _errorMessagesList.Add(it.MessageId, it);
                        }
                    }
                }
                // Returns true whenever the file exists, even if no list was read.
                return true;
            }
            return false;
        }

        private T XmlDeserializeFromFile<T>(string path, Encoding encoding)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            if (encoding == null)
            {
                throw new ArgumentNullException("encoding");
            }
            // The whole file is read into memory before deserializing.
            string xmlString = File.ReadAllText(path, encoding);
            return XmlDeserialize<T>(xmlString, encoding);
        }

        private T XmlDeserialize<T>(string s, Encoding encoding)
        {
            if (string.IsNullOrEmpty(s))
            {
                throw new ArgumentNullException("s");
            }
            if (encoding == null)
            {
                throw new ArgumentNullException("encoding");
            }
            // FromTypes returns one serializer per given type, in order, so index 0 is the one
            // for T itself (callers pass a List<...> as T).
            var serializer = XmlSerializer.FromTypes(new[] { typeof(T) })[0];
            // The string is turned back into bytes with the same encoding so that a StreamReader
            // can feed the serializer.
            using (var ms = new MemoryStream(encoding.GetBytes(s)))
            {
                using (var sr = new StreamReader(ms, encoding))
                {
                    return (T)serializer.Deserialize(sr);
                }
            }
        }
        /// <summary>
        /// 根据语言CONST获取语言
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        public ViewNativeLanguage GetNativeLanguageById(string pId)
        {
            if (_nativeLanguagesList != null && _nativeLanguagesList.ContainsKey(pId))
            {
                return _nativeLanguagesList[pId];
            }
            // A missing code returns its own code as the text, so the raw key shows in the UI.
            return new ViewNativeLanguage { NativeCode = pId, TextMessage = pId };
        }

        /// <summary>
        /// 加载语言
        /// </summary>
        /// <param name="pName"></param>
        public bool InitNativeLanguageList(string pName)
        {
            var filePath = string.Format(@"{0}UI\ui-zhcn.xml", AppDomain.CurrentDomain.BaseDirectory);
            if (File.Exists(filePath))
            {
                var d = XmlDeserializeFromFile<List<ViewNativeLanguage>>(filePath, Encoding.UTF8);
                if (d != null)
                {
                    _nativeLanguagesList = new Dictionary<string, ViewNativeLanguage>();
                    foreach (var it in d)
                    {
                        if (!_nativeLanguagesList.ContainsKey(it.NativeCode))
                        {
                            _nativeLanguagesList.Add(it.NativeCode, it);
                        }
                    }
                }
                // True whenever the file exists, whether or not a list was read.
                return true;
            }
            return false;
        }
        public static ClientConfigUnity Instance { get { return UniversalV2.SingletonT<ClientConfigUnity>.Instance; } }
    }
}

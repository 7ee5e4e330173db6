/*
 * Keeps the saved login user in ub_new.xml in the application base directory, using XmlSerializer
 * in both directions. The constructor loads the file once into _mLoginUser, and AllLoginUser
 * returns that copy. SaveLoginUser writes the file but does not refresh _mLoginUser, so
 * AllLoginUser keeps the value loaded at construction.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MiveDex.UPracticalClientV2.beetlenp;
using MiveDex.UniversalV2;
using MiveDex.UniversalEntityV2;
using System.Xml;
using System.Xml.Serialization;

namespace MiveDex.ClientBLLV2
{
    public sealed class LoginUserLoad
    {
        private LoginUser _mLoginUser;

        public static LoginUserLoad Instance {
            get { return SingletonT<LoginUserLoad>.Instance; }
        }

        /// <summary>
        /// _mLoginUser is always null at this point, so every construction reads the file.
        /// </summary>
        public LoginUserLoad()
        {
            if (_mLoginUser == null)
            {
                _mLoginUser = GetLoginUser();
            }
        }

        public LoginUser AllLoginUser {
            get { return _mLoginUser; }
        }

        /// <summary>
        /// Returns a fresh, empty LoginUser when the file is missing. An existing but empty file
        /// makes XmlDeserialize throw ArgumentNullException.
        /// </summary>
        public LoginUser GetLoginUser()
        {
            LoginUser _loginUser = new LoginUser();
            string tFile = string.Format("{0}ub_new.xml", AppDomain.CurrentDomain.BaseDirectory);
            if (File.Exists(tFile))
            {
                _loginUser = this.XmlDeserialize<LoginUser>(File.ReadAllText(tFile, System.Text.Encoding.UTF8));
            }
            return _loginUser;
        }

        /// <summary>
        /// Any exception, from serialization or from writing the file, is swallowed and reported
        /// only as false.
        /// </summary>
        public bool SaveLoginUser(LoginUser loginUser)
        {
            try
            {
                string objString = GetObjectToString(loginUser);

                string tFile = string.Format("{0}ub_new.xml", AppDomain.CurrentDomain.BaseDirectory);
                File.WriteAllText(tFile, objString);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Serializes into memory and then reads the bytes back as a string. The StreamReader
        /// strips the UTF-8 byte-order mark that the writer settings emit.
        /// </summary>
        private string GetObjectToString(object T)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer xmlserializer = new XmlSerializer(T.GetType());
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = Encoding.UTF8;
                using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
                {
                    XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
                    // Registering an empty prefix and namespace stops the serializer from adding
                    // its default xsi and xsd namespace declarations to the root element.
                    xmlns.Add(string.Empty, string.Empty);
                    xmlserializer.Serialize(xmlWriter, T, xmlns);
                }
                // The XmlWriter has been disposed, and so flushed, by this point. Rewinding is
                // needed because the writer leaves the position at the end, where the reader would
                // find nothing.
                ms.Position = 0;
                using (StreamReader sr = new StreamReader(ms, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

       

        /// <summary>
        /// Encodes the string back to UTF-8 bytes and then deserializes through a reader.
        /// </summary>
        private T XmlDeserialize<T>(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                throw new ArgumentNullException("xml");

            XmlSerializer serializer = XmlSerializer.FromTypes(new[] { typeof(T) })[0];
            using (MemoryStream memStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
            {
                using (StreamReader reader = new StreamReader(memStream, Encoding.UTF8))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
        }
    }
}

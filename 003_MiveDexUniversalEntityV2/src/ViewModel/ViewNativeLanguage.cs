/*
 * Pairs a language key with its text; both strings start null and take any value, duplicates
 * included, since nothing here checks them.
 */
namespace MiveDex.UniversalEntityV2.ViewModel
{
    /// <summary>
    /// 语言实体类型
    /// </summary>
    [System.Serializable]
    public sealed class ViewNativeLanguage
    {
        private string _mNativeCode;

        /// <summary>
        /// 语言唯一Key
        /// </summary>
        public string NativeCode
        {
            get { return _mNativeCode; }
            set { _mNativeCode = value; }
        }
        
        private string _mTextMessage;

        /// <summary>
        /// 附属语言内容
        /// </summary>
        public string TextMessage
        {
            get { return _mTextMessage; }
            set { _mTextMessage = value; }
        }
    }
}

/*
 * Client-side menu entry holding a bank name and an ExecutionAble string; both are plain settable
 * strings that start null and carry no protobuf attributes, so only Serializable-based
 * serialization applies.
 */
namespace MiveDex.UniversalEntityV2.ViewModel
{
    /// <summary>
    /// 此类用于客户端 Bank对象.临时处理菜单
    /// </summary>
    [System.Serializable]
    public sealed class MenuBank
    {
        private string _mBankName;

        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName
        {
            get
            {
                return _mBankName;
            }
            set
            {
                _mBankName = value;
            }
        }

        private string _mExecutionAble;

        /// <summary>
        /// 应用名称
        /// </summary>
        public string ExecutionAble
        {
            get
            {
                return _mExecutionAble;
            }
            set
            {
                _mExecutionAble = value;
            }
        }
    }
}

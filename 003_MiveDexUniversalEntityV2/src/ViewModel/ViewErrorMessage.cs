/*
 * Error number and text pair for display.
 */
namespace MiveDex.UniversalEntityV2.ViewModel
{
    /// <summary>
    /// Class To Store
    /// </summary>
    [System.Serializable]
    public sealed class ViewErrorMessage
    {
        /// <summary>
        /// Leaves MessageId at 0 and MessageText null; the two-argument constructor sets both at
        /// once, with no check on either value.
        /// </summary>
        public ViewErrorMessage()
        {
        }

        public ViewErrorMessage(int id, string message)
        {
            _id  = id;
            _txt = message;
        }

        private int _id;

        /// <summary>
        /// 错误号.
        /// </summary>
        public int MessageId
        {
            get { return _id; }
            set { _id = value; }
        }


        private string _txt;

        /// <summary>
        /// 错误描述
        /// </summary>
        public string MessageText
        {
            get { return _txt; }
            set { _txt = value; }
        }
    }
}

/*
 * Holds a user ID and password pair, set by the constructor and readable or replaceable later
 * through matching properties.
 */
namespace WinStockAppV2
{
    public sealed class UserRegister
    {
        private string _userId;
        private string _userPassWord;

        /// <summary>
        /// Stores both arguments as given without checks, so null or empty values pass through
        /// unchanged.
        /// </summary>
        public UserRegister(string userId, string userPassword)
        {
            _userId = userId;
            _userPassWord = userPassword;
        }

        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string UserPassWord
        {
            get { return _userPassWord; }
            set { _userPassWord = value; }
        }
    }
}

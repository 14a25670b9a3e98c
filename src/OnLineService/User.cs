/*
 * Data holder for a user's name and password; DemoApp stores it in the shared object with the
 * password left null.
 */
namespace OnLineService
{
    public class User
    {
        private string _userName;
        private string _userPsw;

        #region 成员属性
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string UserPsw
        {
            get { return _userPsw; }
            set { _userPsw = value; }
        }
        #endregion
    }
}

/*
 * Text holder for the logged-in user; Balance is a string rather than a number, and every field
 * starts null.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 当前登录的用户
    /// </summary>
    class UserModel
    {
        public string Name { get; set; }
        public string Token { get; set; }
        public string Balance { get; set; }
        public string BusinessType { get; set; }
    }
}

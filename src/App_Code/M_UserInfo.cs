/*
 * Holds one ZL_User row, and IsNull is true when B_User matched no row.
 */
namespace ZoomLa.Model
{
    public class M_UserInfo
    {
        public bool IsNull { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string CompanyName { get; set; }
    }
}

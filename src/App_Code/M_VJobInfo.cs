/*
 * Holds the Jendtime text that B_VJobInfo.GetSelect reads from ZL_VJobInfo.
 */
namespace ZoomLa.Model
{
    public class M_VJobInfo
    {
        public string Jendtime { get; set; }
    }
}

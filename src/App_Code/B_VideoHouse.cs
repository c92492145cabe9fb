/*
 * Returns ZL_VideoHouse rows through SqlHelper.Select_Where, which joins the fields, where and
 * order texts into one select.
 */
using System.Data;
using ZoomLa.Common;

namespace ZoomLa.BLL
{
    public class B_VideoHouse
    {
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select_Where("ZL_VideoHouse", where, fields, order);
        }
    }
}

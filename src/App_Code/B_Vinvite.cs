namespace ZoomLa.BLL
{
    // The invitations of ZL_Vinvite; PersonHouse reads them through its rooms query.
    public class B_Vinvite
    {
    }
}

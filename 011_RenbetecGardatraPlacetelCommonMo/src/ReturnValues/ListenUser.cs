/*
 * Pairs a user name with a ListenType, both set through the constructor; there is no parameterless
 * constructor.
 */
namespace Renbetec.GardatraPlacetel.Common.Model.ReturnValues
{
    public class ListenUser
    {
        public string User { get; set; }
        public ListenTypes ListenType { get; set; }

        public ListenUser(string user, ListenTypes listenType)
        {
            User = user;
            ListenType = listenType;
        }
    }
}

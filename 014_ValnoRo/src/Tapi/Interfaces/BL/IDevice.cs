/*
 * A phone device with a name, a long ID and an active flag. Its Call overloads take a number, a
 * number with address details, or an existing call.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    public interface IDevice
    {
        bool IsActive { get; set; }

        string Name { get; set; }

        long DeviceID { get; }

        bool Call(string number, int adressId, System.Nullable<System.Guid> adressActivityId);

        bool Call(string number);

        bool Call(ICall call);

        string GetConnectedCallNumber();
    }
}

/*
 * A device list indexed by position, by name, or by an int read according to FindDeviceBy. It also
 * exposes a current device, an EmptyDevice property and change events.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
	using ValnoRo.Tapi.Enums;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

    public interface IDeviceList : IList<IDevice>
    {
        IDevice this[int index, FindDeviceBy find] { get; set; }

        IDevice this[string name] { get; set; }

        IDevice Current { get; set; }
        
        IDevice EmptyDevice { get; }

        event EventHandler CurrentItemChanged;

        event ListChangedEventHandler ListChanged;

		IDevice[] ToArray();
    }
}

/*
 * Exposes one read-only flag for whether the potential filter is active.
 */
using ValnoRo.Database.Classes;

namespace ValnoRo.Database.Interfaces {


	public interface IEfficencySettings {
		bool PotentialFilterActive { get; }

    }



}

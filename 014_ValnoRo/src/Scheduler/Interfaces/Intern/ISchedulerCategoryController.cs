/*
 * Category data access over ICategory, initialised with a scheduler provider.
 */
using ValnoRo.Scheduler.Interfaces.Provider;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	public interface ISchedulerCategoryController : ISchedulerDataAccessControllerBase<ICategory>
	{
		bool InitCategoryController(ISchedulerProvider extender);
	}
}

/*
 * Selects whether the wizard adds, edits or copies, with Add as zero.
 */
namespace ValnoRo.TableTemplates
{
	public enum WizardMode
	{
		Add,
		Edit,
		Copy
	}

}

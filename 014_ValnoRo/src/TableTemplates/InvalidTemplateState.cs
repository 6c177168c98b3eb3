/*
 * Lists template validity states, with Ok as the zero default.
 */
namespace ValnoRo.TableTemplates
{
	public enum InvalidTemplateState
	{
		Ok,
		MissingTable,
		MissingField,
		MissingTemplate,
		FieldTypeChanged
	}



}

/*
 * Enumerates failure reasons, with Unknown as the zero default value.
 */
namespace ValnoRo.TableTemplates.Exceptions
{
	public enum ExceptionReason
	{
		Unknown,
		FieldNotFound,
		TableNotFound,
		TemplateNotFound,
		LayoutNotFound,
		NoDefaultLayout
	}



}

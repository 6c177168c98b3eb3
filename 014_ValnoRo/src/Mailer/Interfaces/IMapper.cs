/*
 * Mapper contract holding a current format, subject and body field lists, body tables and a
 * modified body string.
 */
using System.Collections.Generic;
using ValnoRo.Mailer.Models;
using ValnoRo.SerialMailer.Interfaces;

namespace ValnoRo.Mailer.Interfaces
{
	public interface IMapper
	{
		IFormat CurrentFormat
		{
			get;
			set;
		}

		List<MetaField> SubjectFields
		{
			get;
			set;
		}

		List<MetaField> BodyFields
		{
			get;
			set;
		}

		List<MetaTable> BodyTables
		{
			get;
			set;
		}

		string ModifiedBody
		{
			get;
			set;
		}

		/// <summary>
		/// Parses a string into a list of MetaTable entries.
		/// </summary>
		List<MetaTable> ReadTables(string value);
		/// <summary>
		/// Fills the given table object from the metas list; the table is passed untyped as object,
		/// with an extra integer tempId.
		/// </summary>
		void FillTables(object htmlTable, List<MetaTable> metas, int tempId);
	}
}

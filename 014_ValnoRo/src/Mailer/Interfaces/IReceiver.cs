/*
 * Receiver contract that ties a current record id, its table info and a unit of work to a mapper
 * and a list of data links. It exposes the current mail address, subject and body, and a mode
 * choosing preview or send.
 */
using System.Collections.Generic;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.Mailer.Models;
using ValnoRo.Mailer.Types;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.Mailer.Interfaces
{
	public interface IReceiver
	{
		int CurrentID
		{
			get;
			set;
		}

		ReadOnlyDynamicClass CurrentRecord
		{
			get;
		}

		TableInfo CurrentTableInfo
		{
			get;
			set;
		}

		GardatraUnitOfWork UnitOfWork
		{
			get;
		}

		IMapper CurrentMapper
		{
			get;
		}

		List<DataLink> DataLinks
		{
			get;
		}

		string CurrentMailAdress
		{
			get;
			set;
		}

		string CurrentSubject
		{
			get;
		}

		string CurrentBody
		{
			get;
		}

		bool IgnorePermissions
		{
			get;
			set;
		}

		ReceiverMode CurrentMode
		{
			get;
			set;
		}

		/// <summary>
		/// Bind sits beside separate binders for subject fields, body fields and body tables.
		/// </summary>
		void Bind();
		void BindSubjectFields();
		void BindBodyFields();
		void BindBodyTables();
		/// <summary>
		/// Resolves a MetaField to its linked value, returned as object.
		/// </summary>
		object GetDataLink(MetaField metaField);
	}
}

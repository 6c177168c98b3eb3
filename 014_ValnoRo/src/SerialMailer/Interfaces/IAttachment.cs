/*
 * Declares a mail attachment record with an id, name, extension, content bytes, embedding flag and
 * source kind, which is persisted through Save and Delete.
 */
using System;
namespace ValnoRo.SerialMailer.Interfaces
{
	public interface IAttachment
	{
		Guid ID
		{
			set;
			get;
		}
		/// <summary>
		/// Size can only be read.
		/// </summary>
		string Size
		{
			get;
		}
		byte[] Stream
		{
			set;
			get;
		}
		string Name
		{
			set;
			get;
		}
		string Extension
		{
			set;
			get;
		}
		bool Embedded
		{
			set;
			get;
		}
		AttachmentType AttachmentType
		{
			set;
			get;
		}
		string AttachmentParameter
		{
			set;
			get;
		}
		string FileNameFormat
		{
			set;
			get;
		}
		void Save();
		void Delete();
	}
}

/*
 * Holds named field values for one record in a dictionary keyed by logical field name. Fields are
 * added by name, by FieldInfo or by membership flags over a TableInfo, and each starts as null.
 * LoadValues copies the current value of every held field from a record, and SaveValues writes
 * them back, skipping "ID" and turning "FK" fields into objects of the record's session. Get and
 * Set work only on fields that were added first.
 */
using System.Collections.Generic;
using System.Linq;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.Logging;

namespace BririZa.Helper
{
	public class SingleRecord
	{
		#region Fields

		/// <summary>
		/// A null value means either not loaded yet or loaded as null.
		/// </summary>
		private readonly Dictionary<string, object> _fieldValues;

		#endregion

		#region Constructor

		public SingleRecord()
		{
			_fieldValues = new Dictionary<string, object>();
		}

		#endregion

		#region Properties

		public IEnumerable<string> FieldNames
		{
			// Returns a copied list, so callers can iterate while fields are added or removed.
			get { return _fieldValues.Keys.ToList(); }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// HasFlag requires every bit of membership: a field with flags A|B matches A but not A|C.
		/// </summary>
		public void AddFields(FieldMemberShip membership, TableInfo tableInfo)
		{
			foreach (FieldInfo field in tableInfo.FieldCollection)
			{
				// test every field if membership is ok
				if (field.Membership.HasFlag(membership))
				{
					AddField(field);
				}
			}
		}
		public void AddFields(FieldMemberShipExt membership, TableInfo tableInfo)
		{
			foreach (FieldInfo field in tableInfo.FieldCollection)
			{
				// test every field if membership is ok
				if (field.MembershipExt.HasFlag(membership))
				{
					AddField(field);
				}
			}
		}
		public bool AddField(FieldInfo fieldInfo)
		{
			return AddField(fieldInfo.LogicalName);
		}
		/// <summary>
		/// A duplicate name returns false and keeps its existing value.
		/// </summary>
		public bool AddField(string fieldName)
		{
			var ok = false;
			if (!_fieldValues.ContainsKey(fieldName))
			{
				_fieldValues.Add(fieldName, null);
				ok = true;
			}

			return ok;
		}
		public void RemoveFields(FieldMemberShip membership, TableInfo tableInfo)
		{
			foreach (FieldInfo field in tableInfo.FieldCollection)
			{
				// test every field if membership is ok
				if (field.Membership.HasFlag(membership))
				{
					RemoveField(field);
				}
			}
		}
		public void RemoveFields(FieldMemberShipExt membership, TableInfo tableInfo)
		{
			foreach (FieldInfo field in tableInfo.FieldCollection)
			{
				// test every field if membership is ok
				if (field.MembershipExt.HasFlag(membership))
				{
					RemoveField(field);
				}
			}
		}
		public bool RemoveField(FieldInfo fieldInfo)
		{
			return RemoveField(fieldInfo.LogicalName);
		}
		public bool RemoveField(string fieldName)
		{
			var ok = false;
			if (_fieldValues.ContainsKey(fieldName))
			{
				_fieldValues.Remove(fieldName);
				ok = true;
			}
			return ok;
		}
		public void ClearFields()
		{
			_fieldValues.Clear();
		}
		public void AddAllFields(TableInfo tableInfo)
		{
			foreach (FieldInfo field in tableInfo.FieldCollection)
			{
				AddField(field);
			}
		}
		public void LoadValues(ReadOnlyDynamicClass record)
		{
			// Iterates a copy of the names because values are assigned into the dictionary inside
			// the loop.
			foreach (var s in FieldNames.ToList())
			{
				var value = record.GetMemberValue(s);
				_fieldValues[s] = value;
			}
		}
		/// <summary>
		/// Values under "FK" keys are cast to DynamicClass; a null value leaves that member
		/// untouched, otherwise the object is reloaded by class info and id in the record's
		/// session. Any failure is logged and rethrown.
		/// </summary>
		public void SaveValues(ReadOnlyDynamicClass record)
		{
			try
			{
				foreach (var keyValuePair in _fieldValues)
				{
					if (keyValuePair.Key == "ID") 
						continue;
					var valueToSave = _fieldValues[keyValuePair.Key];
					if (keyValuePair.Key.StartsWith("FK"))
					{
						// Fremdschlüssel wird gefüllt
						var linkedObj = (DynamicClass) valueToSave;
						if (linkedObj != null)
							record.SetMemberValue(keyValuePair.Key,
							                      record.Session.GetObjectByKey(linkedObj.ClassInfo, linkedObj.CurrentId));
					}
					else
					{
						record.SetMemberValue(keyValuePair.Key, valueToSave);
					}
				}
			}
			catch (System.Exception e)
			{
				GardatraMain.Logger.Error("Error in BririZa.Helper.SingleRecord.SaveValues(): " + e.Message);
				throw;
			}
		}
		public bool FieldExists(string fieldName)
		{
			return _fieldValues.ContainsKey(fieldName);
		}
		/// <summary>
		/// Returns null both for a missing field and for a stored null; FieldExists tells them
		/// apart.
		/// </summary>
		public object GetFieldValue(string fieldName)
		{
			object value = null;
			if (_fieldValues.ContainsKey(fieldName))
			{
				value = _fieldValues[fieldName];
			}
			return value;
		}
		/// <summary>
		/// Returns false without adding when the field was never added.
		/// </summary>
		public bool SetFieldValue(string fieldName, object fieldValue)
		{
			var ok = false;
			if (_fieldValues.ContainsKey(fieldName))
			{
				_fieldValues[fieldName] = fieldValue;
				ok = true;
			}
			return ok;
		}
		#endregion
	}
}

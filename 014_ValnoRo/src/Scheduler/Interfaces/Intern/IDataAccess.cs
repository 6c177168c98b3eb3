using System;
using System.Collections.Generic;

using ValnoRo.Scheduler.Interfaces.Provider;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// This interface is the blueprint for all CRUD-controllers.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface IDataAccess<T>
	{
		/// <summary>
		/// <see cref="ISchedulerProvider"/>
		/// </summary>
		ISchedulerProvider Extender { set; }
		/// <summary>
		/// Creates one instance for the object
		/// </summary>
		/// <param name="value">The new instance</param>
		/// <returns>The newly created instance as a copy of the original</returns>
		T Create(T value);
		/// <summary>
		/// Gets the instance for a given entryId.
		/// </summary>
		/// <param name="entryId">The ID to find.</param>
		/// <returns>The newly created instance as a copy of the original</returns>
		T Read(object entryId);
		/// <summary>
		/// Updates the instance for a given entryId.
		/// </summary>
		/// <param name="current">The new instance with the new values to write.</param>
		/// <returns>The modified instance as a copy of the original</returns>
		T Update(T current);
		/// <summary>
		/// Deletes the instance for a given entryId.
		/// </summary>
		/// <param name="entryId">The ID to find.</param>
		bool Delete(object entryId);
		/// <summary>
		/// Returns all instances.
		/// </summary>
		/// <returns>All instances as a copy of the original</returns>
		IEnumerable<T> GetCollection();
		/// <summary>
		/// Returns instances within a given date range.
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		IEnumerable<T> GetCollection(DateTime start, DateTime end);
		/// <summary>
		/// Returns instances related to a given id as a copy of the original.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		IEnumerable<T> GetCollection(object id);
	}
}

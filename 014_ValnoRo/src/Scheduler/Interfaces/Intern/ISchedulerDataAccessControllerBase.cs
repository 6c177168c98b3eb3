using System;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Intern
{
	/// <summary>
	/// This interface is the blueprint for all CRUD-controllers.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface ISchedulerDataAccessControllerBase<T>
	{
		T GetDummy();
		/// <summary>
		/// Creates one instance for the object
		/// </summary>
		/// <param name="tobject">The new instance</param>
		/// <returns>The newly created instance as a copy of the original</returns>
		T Create(T tobject);
		/// <summary>
		/// Gets the instance for a given entryId.
		/// </summary>
		/// <param name="tobject">The instance to find.</param>
		/// <returns>The newly created instance as a copy of the original</returns>
		T Read(T tobject);
		/// <summary>
		/// Updates the instance for a given entryId.
		/// </summary>
		/// <param name="tobject">The new instance with the new values to write.</param>
		/// <returns>The modified instance as a copy of the original</returns>
		T Update(T tobject);
		/// <summary>
		/// Deletes the instance for a given entryId.
		/// </summary>
		/// <param name="tobject">The instance to delete.</param>
		bool Delete(T tobject);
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
		IEnumerable<T> GetCollectionByDate(DateTime start, DateTime end);
		/// <summary>
		/// Returns instances related to a given id as a copy of the original.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		IEnumerable<T> GetCollectionById(object id);

	}
}

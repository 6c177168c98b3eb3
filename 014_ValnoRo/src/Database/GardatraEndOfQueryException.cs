/*
 * Defines a serializable exception derived from GardatraBaseException; the parameterless
 * constructor passes an empty message.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Database {
	[Serializable]
	public class GardatraEndOfQueryException : ValnoRo.Exceptions.GardatraBaseException {

		public GardatraEndOfQueryException() : base(string.Empty) { }
		public GardatraEndOfQueryException(String message) : base(message) { }

		public GardatraEndOfQueryException(string message, Exception innerException)
			: base(message, innerException) { }

	}
}

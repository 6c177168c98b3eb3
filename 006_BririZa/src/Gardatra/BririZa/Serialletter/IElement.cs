/*
 * Elements report which of four kinds they are through Type.
 */
using System;

namespace Gardatra.BririZa.Serialletter
{
	public enum ElementType
	{
		Home,
		Repertory,
		Files,
		Options
	}

	public interface IElement
	{
		ElementType Type { get; }
	}
}

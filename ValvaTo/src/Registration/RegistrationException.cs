/*
 * Thrown by RegistrationCore when running Licenser.exe fails or returns a nonzero exit code.
 */
using System;

namespace ValvaTo.Registration
{
	public class RegistrationException : Exception
	{
		public RegistrationException()
		{
		}
	}
}

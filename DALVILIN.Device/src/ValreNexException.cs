/*
 * Declares an ApplicationException subtype that carries a message and, optionally, the causing
 * exception.
 */
using System;
using SerialProject;

namespace DALVILIN.Device {
	public class ValreNexException : ApplicationException
	{
		public ValreNexException(string desc) : base (desc) {}
		public ValreNexException(string Message,Exception InnerException) : base (Message, InnerException) {}
	}
}

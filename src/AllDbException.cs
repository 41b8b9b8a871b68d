/*
 * Wrapper exceptions for this client: the general one keeps the provider exception as its inner
 * exception and reuses its message.
 */
namespace BrateDor.Data.AllDbClient
{
	using System;

	public class AllDbException : System.SystemException
	{
		public AllDbException(string msg, Exception exc) : base(msg, exc)
			{
			}

			public AllDbException(Exception exc) : base (exc.Message, exc)
			{
			}
	}

	public class AllDbNoCursorException : AllDbException
	{
		public AllDbNoCursorException(string msg) : base(msg, null)
		{
		}
	}
}

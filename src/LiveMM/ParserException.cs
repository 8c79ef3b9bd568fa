/*
 * Exception that carries a parse error message together with the Location it refers to.
 */
using System;
using Delta.Model.BaseType;

namespace Delta.LiveMM
{
	public class ParserException : Exception
	{
		private readonly Location loc;

		public ParserException(Location loc, string message) : base(message)
		{
			this.loc = loc;
		}

		public Location getLocation()
		{
			return loc;
		}
	}
}

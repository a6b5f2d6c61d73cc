// Small working replacement for Boo's runtime (no registry serves Boo): only the one member the scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins the two operands as text: "char_" and 5f give "char_5".</summary>
		public static string op_Addition(object lhs, object rhs)
		{
			return Convert.ToString(lhs, CultureInfo.InvariantCulture) + Convert.ToString(rhs, CultureInfo.InvariantCulture);
		}
	}
}

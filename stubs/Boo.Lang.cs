// Stand-in for Boo.Lang's runtime services (the library behind the scripts' UnityScript roots, which
// no registry serves): only the helper that the scripts call.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>A string joined with a value: "Hole" + 1 gives "Hole1".</summary>
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}

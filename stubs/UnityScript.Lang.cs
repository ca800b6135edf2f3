// Stand-in for UnityScript.Lang's extensions (the UnityScript library, which no registry serves).
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		/// <summary>An array's length.</summary>
		public static int get_length(Array a) => a.Length;
	}
}

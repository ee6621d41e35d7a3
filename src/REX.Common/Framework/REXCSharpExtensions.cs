/*
 * Adds an insert-or-overwrite Set for dictionaries, so a repeated key replaces its value without
 * throwing.
 */
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
	public static class REXCSharpExtensions
	{
		public static void Set<TKey, TValue>(this Dictionary<TKey, TValue> source, TKey key, TValue value)
		{
			if (source.ContainsKey(key))
			{
				source[key] = value;
			}
			else
			{
				source.Add(key, value);
			}
		}
	}
}

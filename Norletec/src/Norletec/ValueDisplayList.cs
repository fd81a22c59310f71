/*
 * Holds pairs of a value and its display text as a plain list. The two-argument Add wraps both
 * parts in a new pair, and Clone gives a separate list holding the same entries.
 */
using System;
using System.Collections.Generic;

namespace Norletec
{
	[System.Reflection.ObfuscationExcludeType()]
	public class ValueDisplayList<TValue, TDisplay> : List<ValueDisplayPair<TValue, TDisplay>>, ICloneable
	{
		public void Add(TValue value, TDisplay display)
		{
			ValueDisplayPair<TValue, TDisplay> item = new ValueDisplayPair<TValue, TDisplay>(value, display);
			base.Add(item);
		}
		
		public object Clone()
		{
			// The pairs are added as they are, not rebuilt, so removing an entry from the clone
			// leaves the source list unchanged.
			ValueDisplayList<TValue, TDisplay> clone = new ValueDisplayList<TValue, TDisplay>();
			foreach (ValueDisplayPair<TValue, TDisplay> item in this) {
				clone.Add(item);
			}
			return clone;
		}
	}
}

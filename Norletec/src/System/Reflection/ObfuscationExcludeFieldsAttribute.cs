/*
 * Declares an empty sealed attribute that holds no data and only marks what it is applied to.
 */
using System;

namespace System.Reflection
{
	public sealed class ObfuscationExcludeFieldsAttribute : Attribute
	{}
}

/*
 * Repeatable assembly-level attribute that takes a namespace name and does not store it.
 */
using System;

namespace vc.cppcli.attributes.d
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string namespaceName)
		{
		}
	}
}

/*
 * Attributes that mark a class as a table with a name and key fields, and mark properties to leave
 * out.
 */
using System;
using System.Reflection;

namespace Elrolor.Client.Communication.WebDS
{
	[AttributeUsage(AttributeTargets.Class)]
	public class TableAttribute : Attribute
	{
		public string Name { get; set; }

		public string[] KeyFields { get; set; }
	}

	[AttributeUsage(AttributeTargets.Property, Inherited = false)]
	public class TableFieldIgnoreAttribute : Attribute
	{
		public static bool IsPresent(PropertyInfo pi)
		{
			// Checks only attributes declared on this property itself, not inherited ones.
			return pi.GetCustomAttributes(typeof (TableFieldIgnoreAttribute), false).Length != 0;
		}
	}
}

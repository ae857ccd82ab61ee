/*
 * Supplies default values used in place of database nulls: zero for numbers, an empty string for
 * text, false for booleans and 1 January 1900 for dates. One SetNull chooses from an object's
 * runtime type; the other chooses from a property's declared type, and CBO.FillObject uses that
 * one when a column holds DBNull.
 */
using System;
using System.Reflection;
using System.Collections;

namespace DALVILIN.Class
{
	public class NULL
	{
		public NULL()
		{
		}
		public static int NullInteger
		{
			get {return 0;}
		}
		public static DateTime NullDate
		{
			get {return new DateTime(1900,1,1);}
		}
		public static string NullString
		{
			get {return "";}
		}
		public static bool NullBoolean
		{
			get{return false;}
		}
		public static object SetNull(object objField)
		{
			// A null argument yields the empty string instead of throwing.
			if (objField == null) return NullString;

				if (objField.GetType() == typeof(string))
				{
					return NullString;
				}
				else if (objField.GetType() == typeof(Int32) ||	
						objField.GetType() == typeof(float) ||	
						objField.GetType() == typeof(double) ||	
						objField.GetType() == typeof(decimal) ||	
						objField.GetType() == typeof(long))	
				{
					// Every listed numeric type maps to the same boxed int 0, even for double or
					// decimal input.
					return NullInteger;
				}
				else if (objField.GetType() == typeof(bool))
				{
					return NullBoolean;
				}
				else
					throw new Exception("Unknow type" + objField.GetType().ToString());		

		}
		public static object SetNull(PropertyInfo objPropertyInfo)
		{
			Hashtable htTypes = new Hashtable(20, .5f);
			htTypes.Add("System.Int16", 0);
			htTypes.Add("System.Int32", 1);
			htTypes.Add("System.Int64", 2);
			htTypes.Add("System.Single", 3);		//float
			htTypes.Add("System.Double", 4);
			htTypes.Add("System.Decimal", 5);
			htTypes.Add("System.String", 6);
			htTypes.Add("System.Char", 7);
			htTypes.Add("System.Boolean", 8);
			htTypes.Add("System.DateTime", 9);
			// Types not in the table, such as nullable types, get a null index and return the
			// empty string.
			object typeIndex = htTypes[objPropertyInfo.PropertyType.ToString()];
			if (typeIndex == null)
				return NullString;
			switch (( int) typeIndex)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					return NullInteger;
				case 9:
					return NullDate;
				case 6:
				case 7:
					return NullString;
				case 8:
					return NullBoolean;
				default:
					return NullString;
			}
		
		}

	}//class
}//namespace

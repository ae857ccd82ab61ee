/*
 * Copies values between a DataRow and an object by reflection, matching each public property to
 * the column with the same name. SaveObject writes readable properties into the row. FillObject
 * reads columns into writable properties and uses NULL.SetNull defaults where a column holds
 * DBNull.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace DALVILIN.Class
{
	/// <summary>
	/// Summary description for CBO.
	/// </summary>
	public class CBO
	{
		public CBO()
		{
		}
	public static ArrayList GetPropertyInfo(Type objType)
	{
		ArrayList infos = new ArrayList();
		foreach(PropertyInfo info in objType.GetProperties())
		{
			
				infos.Add(info);
		}
		return infos;
	}
	public static void SaveObject(DataRow dr, object obj){
		foreach(PropertyInfo info in GetPropertyInfo(obj.GetType())){
			if(info.CanRead){ 
				dr[info.Name] = info.GetValue(obj,null);
			}
		}
	}
	public static void FillObject(DataRow dr, object obj){
		foreach(PropertyInfo info in GetPropertyInfo(obj.GetType())){
			if(info.CanWrite){ 
				// DBNull cannot be assigned to a typed property, so the default for the property's
				// type is set instead.
				if(dr[info.Name] == DBNull.Value){
					info.SetValue(obj,NULL.SetNull(info),null);
				}else{
					info.SetValue(obj,dr[info.Name],null);
				}
			}
		}
	}
	}//class
} //namespace

using System;
using System.Collections.Generic;

namespace ValdeFen.Common
{
	/// <summary>
	/// A library of the resource generator (LibComp of LibConfig.xml) with its resource files
	/// </summary>
	public class LibComp
	{
		#region public members
		public String Name { get; set; }
		public String SourceFolder { get; set; }
		public List<LibRes> ResourceFiles { get; private set; }

		public LibComp()
		{
			ResourceFiles = new List<LibRes>();
		}

		/// <summary>
		/// Sets the value of entry szResName in the resource file szResPath
		/// </summary>
		public void UpdateResource(String szResPath, String szResName, String szValue)
		{
			// Every file with that name is updated; if none matches, nothing changes.
			foreach (LibRes file in ResourceFiles)
			{
				if (file.Name == szResPath)
					file.Resources[szResName] = szValue;
			}
		}

		/// <summary>
		/// Only empties the lists, so the object can be filled again afterwards.
		/// </summary>
		public void Dispose()
		{
			foreach (LibRes file in ResourceFiles)
				file.Resources.Clear();
			ResourceFiles.Clear();
		}
		#endregion
	}
}

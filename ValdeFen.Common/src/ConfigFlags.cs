/*
 * Keeps a fixed, ordered set of named boolean flags and mirrors them in a 64-bit coded value,
 * where the flag at list position i adds 2^i. The constructor takes the names from the elements of
 * an array as strings and stores them twice: as Hashtable keys and in a list whose order fixes the
 * bit positions. SetBitValue changes one flag and recomputes the code, and SetCodedValue goes the
 * other way by decoding each bit into the flags. The file also holds a sorted container for
 * library resources, the comparer it sorts with, and static copy and delete helpers for directory
 * trees.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Collections.Generic;
namespace ValdeFen.Common
{
	/// <summary>
	/// Named on/off flags, stored in a Hashtable and packed into a coded value
	/// </summary>
	public class ConfigFlags
	{
		#region pblmSrv

		/// <summary>
		/// Config Flags
		/// </summary>
		public ConfigFlags(Array objEnumList)
		{
			// Every name starts as false and the coded value as 0. Hashtable.Add throws
			// ArgumentException if two elements give the same string, so names must be unique. The
			// list index i becomes that flag's bit position.
			if (m_cobjConfigArray == null)
				m_cobjConfigArray = new Hashtable();
			else
				m_cobjConfigArray.Clear();

			if (m_cszNames == null)
				m_cszNames = new List<string>();
			else
				m_cszNames.Clear();

			for (int i = 0; i < objEnumList.Length; i++)
			{
				m_cobjConfigArray.Add(objEnumList.GetValue(i).ToString(), false);
				m_cszNames.Add(objEnumList.GetValue(i).ToString());
			}
		}

		/// <summary>
		/// Both collections are null afterwards, so this must be the last call on the instance.
		/// </summary>
		public void Dispose()
		{
			m_cobjConfigArray.Clear();
			m_cobjConfigArray = null;
			m_cszNames.Clear();
			m_cszNames = null;
		}

		public Boolean GetBitValue(string szFlagName)
		{
			// An unknown name reads as false instead of throwing, unlike SetBitValue.
			if (!(m_cobjConfigArray.ContainsKey(szFlagName)))
				return false;
			return (Boolean)m_cobjConfigArray[szFlagName];
		}

		public void SetBitValue(string szFlagName, bool bNewValue)
		{
			// An unknown name throws, and each successful set recomputes the whole coded value.
			if (!(m_cobjConfigArray.ContainsKey(szFlagName)))
				throw new System.Exception("Value not in list");
			m_cobjConfigArray[szFlagName] = bNewValue;
			CalcCodedValue();
		}

		/// <summary>
		/// Calculate m_nCoded value (decimal) in dependence of bit(true) positions
		/// </summary>
		private void CalcCodedValue()
		{
			// Sums 2^i over the true flags in list order. Example: names A, B, C with B and C true
			// gives 2 + 4 = 6. With more than 64 names, the weight 2^64 doesn't fit in UInt64, so
			// Convert.ToUInt64 throws OverflowException once such a flag is true.
			UInt64 nTempCoded = 0;
			int i;
			for (i = 0; i < m_cszNames.Count; i++)
			{
				if ((Boolean)m_cobjConfigArray[m_cszNames[i]] == true)
				{
					nTempCoded += Convert.ToUInt64(Math.Pow(2, Convert.ToDouble(i)));
				}
			}
			m_nCoded = nTempCoded;
		}

		/// <summary>
		/// Set m_nCoded value (decimal) and set every bit position in m_cobjConfigArray
		/// </summary>
		public void SetCodedValue(UInt64 nCodedValue)
		{
			int i;
			for (i = 0; i < m_cszNames.Count; i++)
			{
				// Each bit below the name count is tested and written through SetBitValue, which
				// recomputes the code for every flag. Example: 5 with three names sets A and C
				// true and B false.
				if ((nCodedValue & Convert.ToUInt64(Math.Pow(2, Convert.ToDouble(i)))) > 0)
					SetBitValue(m_cszNames[i], true);
				else
					SetBitValue(m_cszNames[i], false);
			}
			// The argument is stored as given, so bits at or above the name count stay in
			// CodedValue and are counted by GetNumActiveFlags even though no flag matches them.
			m_nCoded = nCodedValue;
		}

		/// <summary>
		/// Get Number of active flags
		/// </summary>
		public Int16 GetNumActiveFlags()
		{
			//number of bits in ULONG == 64
			Int16 nReturnCount = 0;
			UInt64 nMask = 1;
			// Counts set bits across all 64 positions of the stored code, so 6 gives 2.
			for (int i = 0; i < 64; i++)
				if ((m_nCoded & (nMask << i)) > 0)
					nReturnCount++;
			return nReturnCount;
		}

		#endregion

		#region pblmProperties

		public UInt64 CodedValue
		{
			get { return m_nCoded; }
		}
		#endregion

		#region pvtmMember

		/// <summary>
		/// Maps each flag name to a boxed bool and holds exactly the names in m_cszNames.
		/// </summary>
		private Hashtable m_cobjConfigArray;
		/// <summary>
		/// The order of the names defines the bit positions for both encoding and decoding.
		/// </summary>
		private List<string> m_cszNames;
		private UInt64 m_nCoded;

		#endregion

	}
	/// <summary>
	/// Container class for resources in a library, with sorting
	/// </summary>
	public class LibRes
	{
		#region private members
		private String m_szName = String.Empty;
		private String m_szNameSpace = String.Empty;
		private String m_szPath = String.Empty;
		/// <summary>
		/// Maps resource key to value, ordered by AscendingComparer. SortedList.Add throws on a
		/// duplicate key.
		/// </summary>
		private SortedList m_cResources = new SortedList(new AscendingComparer());
		#endregion

		#region public members
		public LibRes()
		{

		}
		#endregion

		#region public properties

		public String Name
		{
            get { return m_szName; }
            set { m_szName = value; }
		}
		public String Path
		{
            get { return m_szPath; }
            set { m_szPath = value; }
		}
		public String NameSpace
		{
            get { return m_szNameSpace; }
            set { m_szNameSpace = value; }
		}
		public System.Collections.SortedList Resources
		{
		    get { return m_cResources; }
		}
		#endregion

	}
    /// <summary>
    /// Sorting ressources asceding
    /// </summary>
    public class AscendingComparer : IComparer
    {
        public int Compare(object objA, object objB)
        {
            // Orders by the ToString text of both objects, using culture-sensitive String.Compare.
            // A null argument throws.
            return String.Compare(objA.ToString(), objB.ToString());
        }
    }
	/// <summary>
	/// Helper functions for file system functions not in .NET framework
	/// </summary>
	public class FileSystem
	{
		public static void copyDirectory(string Src, string Dst)
		{
			copyDirectory(Src, Dst, false);
		}

		public static void copyDirectory(string Src, string Dst, bool overwrite)
		{
			String[] Files;

			// Dst must be non-empty. The trailing separator is added so that file and
			// sub-directory names can be appended by plain concatenation.
			if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
				Dst += Path.DirectorySeparatorChar;
			if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
			Files = Directory.GetFileSystemEntries(Src);
			foreach (string Element in Files)
			{
				// Sub directories
				if (Directory.Exists(Element))
				{
					String stop = Path.GetFileName(Element);
					// Sub-directories whose name starts with a dot are not copied. All others are
					// copied recursively with the same overwrite setting.
					if (!(stop.StartsWith(".")))
						copyDirectory(Element, Dst + Path.GetFileName(Element), overwrite);
				}
				else
					// no sub directories
				{
					String szFile = Dst + Path.GetFileName(Element);
					// Without overwrite, an existing target file is left untouched, so files
					// already present don't make File.Copy throw.
					if (!File.Exists(szFile) || overwrite)
						File.Copy(Element, szFile, overwrite);
				}
			}
		}

		public static void deleteDirectory(String szDir, Boolean recursiv)
		{
			String[] Files;

			Files = Directory.GetFileSystemEntries(szDir);
			// Without recursion, Directory.Delete is called directly and throws if the directory
			// still has entries.
			if (!recursiv)
			{
				// no sub directories
				Directory.Delete(szDir);
				return;
			}
			//recursive
			foreach (String element in Files)
			{
				if (Directory.Exists(element))
				{
					deleteDirectory(element, recursiv);
				}

				if (File.Exists(element))
				{
					// Clearing the attributes first lets read-only files be deleted.
					File.SetAttributes(element, FileAttributes.Normal);
					File.Delete(element);
				}
			}
			// The directory itself is removed only once everything inside it is gone.
			if (Directory.GetFileSystemEntries(szDir).Length == 0)
				Directory.Delete(szDir);
		}
	}

}

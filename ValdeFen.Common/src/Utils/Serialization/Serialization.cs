using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ValdeFen.Utils.Serialization
{
	/// <summary>
	/// Writes values into a byte array (see SerializationReader, which reads them back in the same order).
	/// Strings may be null; objects are written with the BinaryFormatter (ISerializable objects through their GetObjectData).
	/// </summary>
	public class SerializationWriter : BinaryWriter
	{
		public SerializationWriter()
			: base(new MemoryStream())
		{
		}

		public override void Write(string szValue)
		{
			Write(szValue != null);
			if (szValue != null)
				base.Write(szValue);
		}

		public void Write(DateTime objValue)
		{
			Write(objValue.ToBinary());
		}

		public void WriteObject(object objValue)
		{
			Flush();
			new BinaryFormatter().Serialize(BaseStream, objValue);
		}

		public byte[] ToArray()
		{
			Flush();
			return ((MemoryStream)BaseStream).ToArray();
		}
	}

	/// <summary>
	/// Reads the values written by a SerializationWriter; ReadObject reads only objects of the types given to the constructor.
	/// </summary>
	public class SerializationReader : BinaryReader
	{
		private readonly Type[] m_aobjTypes;

		public SerializationReader(byte[] objData, params Type[] aobjTypes)
			: base(new MemoryStream(objData))
		{
			m_aobjTypes = aobjTypes;
		}

		public override string ReadString()
		{
			return ReadBoolean() ? base.ReadString() : null;
		}

		public DateTime ReadDateTime()
		{
			return DateTime.FromBinary(ReadInt64());
		}

		public object ReadObject()
		{
			return new BinaryFormatter { Binder = new TypeBinder(m_aobjTypes) }.Deserialize(BaseStream);
		}

		/// <summary>Binds the given types only (by full name and assembly name); any other type stops the reading.</summary>
		private class TypeBinder : SerializationBinder
		{
			private readonly Type[] m_aobjTypes;

			public TypeBinder(Type[] aobjTypes)
			{
				m_aobjTypes = aobjTypes;
			}

			public override Type BindToType(string szAssemblyName, string szTypeName)
			{
				string szAssembly = new AssemblyName(szAssemblyName).Name;
				foreach (Type objType in m_aobjTypes)
					if (objType.FullName == szTypeName && objType.Assembly.GetName().Name == szAssembly)
						return objType;
				throw new SerializationException("Type not expected here: " + szTypeName);
			}
		}
	}
}

using System;
using System.IO;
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
			// The flag goes first so a null string survives the round trip; ReadString reads this
			// flag before deciding whether a string follows.
			Write(szValue != null);
			if (szValue != null)
				base.Write(szValue);
		}

		public void Write(DateTime objValue)
		{
			// ToBinary keeps the DateTimeKind along with the ticks; ReadDateTime restores both
			// with FromBinary.
			Write(objValue.ToBinary());
		}

		public void WriteObject(object objValue)
		{
			// Flush first so the values written before are in the stream ahead of the object's
			// bytes.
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
	/// Reads the values written by a SerializationWriter.
	/// </summary>
	public class SerializationReader : BinaryReader
	{
		public SerializationReader(byte[] objData)
			: base(new MemoryStream(objData))
		{
		}

		public override string ReadString()
		{
			// Reads the flag written by Write(string); false yields null without reading any
			// string bytes.
			return ReadBoolean() ? base.ReadString() : null;
		}

		public DateTime ReadDateTime()
		{
			return DateTime.FromBinary(ReadInt64());
		}

		public object ReadObject()
		{
			return new BinaryFormatter().Deserialize(BaseStream);
		}
	}
}

/*
 * Round-trips an object through an XML file with XmlSerializer, building each serializer from the
 * runtime type of an object argument.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace xmloperation
{
	public static class xmloperation
	{

		/// <summary>
		/// Only the runtime type of type is used, so callers pass an instance of the target class,
		/// and the result must be cast back.
		/// </summary>
		public static object DeserializeFromXML(string path, object type)
		{
			// A missing file returns null instead of throwing.
			if (File.Exists(path))
			{
				try
				{
					XmlSerializer deserializer = new XmlSerializer(type.GetType());
					using TextReader reader = new StreamReader(path);
					object tmp = deserializer.Deserialize(reader);
					reader.Close();

					return tmp;
				}
				catch (FileNotFoundException e)
				{
					throw new FileNotFoundException(e.ToString());
				}
				catch (InvalidOperationException e)
				{
					throw new InvalidOperationException(e.ToString());
				}
				catch (Exception e)
				{
					throw new Exception(e.ToString());
				}
			}
			else
				return null;
		}

		public static void SerializeToXML(object obj, string path)
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer(obj.GetType());
				// StreamWriter creates the file or overwrites an existing one.
				using TextWriter writer = new StreamWriter(path);

				serializer.Serialize(writer, obj);
				writer.Close();
			}
			catch (IOException e)
			{
				throw new IOException(e.ToString());
			}
			catch (Exception e)
			{
				throw new Exception(e.ToString());
			}

		}

	}
}

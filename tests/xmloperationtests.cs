/*
 * Tests the xmloperation serialize and deserialize helpers against temporary files. Item
 * round-trips. A type with no parameterless constructor and an Item stored behind an object field
 * are both refused with an Exception. A missing input file yields null, malformed input throws,
 * and a missing target folder throws.
 */
using System;
using System.IO;
using Xunit;
using static xmloperation.xmloperation;

namespace xmloperation.tests
{
	public class Item
	{
		public string Text;
	}

	public class Holder
	{
		public object Value;
	}

	public class NoParameterlessConstructor
	{
		public NoParameterlessConstructor(int value)
		{
		}
	}

	public class xmloperationtests
	{
		[Fact]
		public void RoundTripOverwritesTheFile()
		{
			string path = Path.GetTempFileName();
			SerializeToXML(new Item { Text = "a longer first text" }, path);
			Assert.Equal("a longer first text", ((Item)DeserializeFromXML(path, new Item())).Text);
			// The second text is shorter, so leftover bytes from the first write would break this
			// read unless the file is truncated.
			SerializeToXML(new Item { Text = "second" }, path);
			Assert.Equal("second", ((Item)DeserializeFromXML(path, new Item())).Text);
		}

		[Fact]
		public void DeserializeMissingOrBadFile()
		{
			string path = Path.GetTempFileName();
			Assert.Null(DeserializeFromXML(path + ".missing", new Item()));
			File.WriteAllText(path, "not xml");
			Assert.Throws<InvalidOperationException>(() => DeserializeFromXML(path, new Item()));
			// FileShare.None fails if any handle from the calls above is still open, so this
			// checks the file was released.
			File.Open(path, FileMode.Open, FileAccess.Write, FileShare.None).Close();
		}

		[Fact]
		public void SerializeToMissingFolderOrRefusedType()
		{
			string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "item.xml");
			Assert.Throws<IOException>(() => SerializeToXML(new Item(), missing));
			string path = Path.GetTempFileName();
			Assert.Contains(nameof(NoParameterlessConstructor), Assert.Throws<Exception>(() => SerializeToXML(new NoParameterlessConstructor(1), path)).Message);
			Assert.Throws<Exception>(() => SerializeToXML(new Holder { Value = new Item() }, path));
			File.Open(path, FileMode.Open, FileAccess.Write, FileShare.None).Close();
		}
	}
}

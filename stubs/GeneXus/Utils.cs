// Stand-in for the GeneXus .NET runtime's utilities: event log, strings, and the XML of structured data types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace GeneXus.Utils
{
	public static class GXUtil
	{
		/// <summary>
		/// This stub only prints to standard error, unlike GeneXus, which logs it.
		/// </summary>
		public static void SaveToEventLog(string source, Exception e) => Console.Error.WriteLine(source + ": " + e);
	}

	public static class StringUtil
	{
		public static int StrCmp(string a, string b) => string.CompareOrdinal(a, b);
		public static string NewLine() => Environment.NewLine;
	}

	// A structured data type: its XML follows the element names and the namespace that the type declares.
	public class GxUserType
	{
		public string ToXml(bool includeHeader, bool includeState, string name, string ns)
		{
			var names = new XmlSerializerNamespaces();
			names.Add("", ns);
			var text = new StringWriter();
			using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader }))
				new XmlSerializer(GetType(), new XmlRootAttribute(name) { Namespace = ns }).Serialize(writer, this, names);
			return text.ToString();
		}

		public bool FromXml(string xml, string name)
		{
			var type = GetType().GetCustomAttribute<XmlTypeAttribute>();
			try
			{
				var read = new XmlSerializer(GetType(), new XmlRootAttribute(name == "" ? type.TypeName : name) { Namespace = type.Namespace }).Deserialize(new StringReader(xml));
				foreach (var property in GetType().GetProperties())
					property.SetValue(this, property.GetValue(read));
				return true;
			}
			catch (InvalidOperationException)
			{
				return false;
			}
		}
	}

	// Collections of structured data types are 1-based.
	public class GXBaseCollection<T> : List<T>
	{
		public T Item(int i) => this[i - 1];
	}
}

// Stand-in for Xamarin.Forms' XAML loader: the public Xamarin.Forms.Xaml types the app's code names.
using System;
using System.Xml;

namespace Xamarin.Forms.Xaml
{
	public enum XamlCompilationOptions
	{
		/// <summary>
		/// Xamarin.Forms also declares Skip = 1 &lt;&lt; 0; this stub has only Compile.
		/// </summary>
		Compile = 1 << 1,
	}

	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class, Inherited = false)]
	public sealed class XamlCompilationAttribute : Attribute
	{
		public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
		{
			XamlCompilationOptions = xamlCompilationOptions;
		}

		public XamlCompilationOptions XamlCompilationOptions { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class XamlFilePathAttribute : Attribute
	{
		public XamlFilePathAttribute(string filePath = "")
		{
			FilePath = filePath;
		}

		public string FilePath { get; }
	}

	public interface IMarkupExtension
	{
		object ProvideValue(IServiceProvider serviceProvider);
	}

	public class XamlParseException : Exception
	{
		public XamlParseException(string message, IXmlLineInfo xmlInfo = null, Exception innerException = null)
			: base(xmlInfo != null && xmlInfo.HasLineInfo() ? $"Position {xmlInfo.LineNumber}:{xmlInfo.LinePosition}. {message}" : message, innerException)
		{
			XmlInfo = xmlInfo;
		}

		public IXmlLineInfo XmlInfo { get; }
	}
}

/*
 * XAML markup extension that turns its Text key into a translated string. It returns an empty
 * string for null or empty Text, and the key itself when the translator returns null.
 */
using System;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Localization
{
	[ContentProperty("Text")]
	public class TranslateExtension : IMarkupExtension
	{
		public string Text { get; set; }

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			if (string.IsNullOrEmpty(Text))
			{
				return string.Empty;
			}

			string retorno = SOLRITRATranslator.Instance.GetResourceByKey(Text);
			retorno = (retorno != null) ? retorno : Text;

			return retorno;
		}
	}
}

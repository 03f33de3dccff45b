/*
 * Looks up keys whose upper-cased form starts with "SEDU" (for example
 * "SEduCaptionEfetuandoPagamento") in this assembly's resources, returning "[key]" when none is
 * found. All other keys go to the base dictionary built over the library's Dictionary resources.
 */
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Localization.Translator;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;

namespace SyviRia.Dalberio.Localization
{
	public class EduResourceDictionary : SOLRITRAResourceDictionary
	{
		protected ResourceManager EduResource { get; set; }

		public EduResourceDictionary() : base(typeof(global::SyviRia.Lib.Xamarin.Localization.Dictionary))
		{
			EduResource = Dictionary.ResourceManager;
		}

		public override string GetResourceByKey(string key)
		{
			if (key.ToUpper().StartsWith("SEDU"))
			{
				return EduResource.GetString(key, this.Culture) ?? "[" + key + "]";
			}
			else
			{
				return base.GetResourceByKey(key);
			}
		}
	}
}

namespace SyviRia.Dalberio.Droid
{
	// The ids of the resources in Resources/ that the code looks up (the rest of the Resource class is in Resource.designer.cs).
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int Icon = 0x7f020000;
			public const int ic_stat_onesignal_default = 0x7f020001;
		}

		public partial class Id
		{
			public const int tabs = 0x7f050000;
			public const int toolbar = 0x7f050001;
		}

		public partial class Layout
		{
			public const int Tabbar = 0x7f030000;
			public const int Toolbar = 0x7f030001;
		}
	}
}

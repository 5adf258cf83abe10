//------------------------------------------------------------------------------
// 厳密に型指定されたリソース クラス（Resources.resx の重要度の絵 L0～L9）
//------------------------------------------------------------------------------

namespace TVGet.Properties
{
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("TVGet.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap L0
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L0")));
			}
		}

		internal static global::System.Drawing.Bitmap L1
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L1")));
			}
		}

		internal static global::System.Drawing.Bitmap L2
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L2")));
			}
		}

		internal static global::System.Drawing.Bitmap L3
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L3")));
			}
		}

		internal static global::System.Drawing.Bitmap L4
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L4")));
			}
		}

		internal static global::System.Drawing.Bitmap L5
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L5")));
			}
		}

		internal static global::System.Drawing.Bitmap L6
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L6")));
			}
		}

		internal static global::System.Drawing.Bitmap L7
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L7")));
			}
		}

		internal static global::System.Drawing.Bitmap L8
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L8")));
			}
		}

		internal static global::System.Drawing.Bitmap L9
		{
			get
			{
				return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("L9")));
			}
		}
	}
}

using System.Drawing;
using System.Resources;

namespace Revolution.Properties
{
	/// <summary>
	/// Strongly typed access to the images in Resources.resx.
	/// </summary>
	internal class Resources
	{
		internal static readonly ResourceManager ResourceManager = new ResourceManager("Revolution.Properties.Resources", typeof(Resources).Assembly);

		internal static Bitmap shitushiti => (Bitmap)ResourceManager.GetObject("shitushiti");

		internal static Bitmap shituxiankuang => (Bitmap)ResourceManager.GetObject("shituxiankuang");

		internal static Bitmap shituzhushitu => (Bitmap)ResourceManager.GetObject("shituzhushitu");

		internal static Bitmap shituzuoshitu => (Bitmap)ResourceManager.GetObject("shituzuoshitu");

		internal static Bitmap shitufushitu => (Bitmap)ResourceManager.GetObject("shitufushitu");
	}
}

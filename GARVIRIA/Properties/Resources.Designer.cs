namespace GARVIRIA.Properties
{
	/// <summary>
	/// Strongly typed access to the images of Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("GARVIRIA.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap credit_card
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("credit_card"); }
		}

		internal static System.Drawing.Bitmap wrench
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wrench"); }
		}

		internal static System.Drawing.Bitmap folder_horizontal_open
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder_horizontal_open"); }
		}

		internal static System.Drawing.Bitmap disk_black
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("disk_black"); }
		}

		internal static System.Drawing.Bitmap add2
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add2"); }
		}

		internal static System.Drawing.Bitmap _021
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_021"); }
		}

		internal static System.Drawing.Bitmap Service_Manager
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Service_Manager"); }
		}

		internal static System.Drawing.Bitmap _001
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_001"); }
		}

		internal static System.Drawing.Bitmap information_balloon
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("information_balloon"); }
		}
	}
}

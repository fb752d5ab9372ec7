/*
 * Builds the About dialog entirely in code: a fixed-size, non-resizable box centred on its parent
 * that shows the assembly's product name and version. It has an OK button that closes it with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GARVIRIA
{
	/// <summary>
	/// The About box: the program's name and version, and OK.
	/// </summary>
	class FormAbout : Form
	{
		public FormAbout()
		{
			Assembly assembly = typeof(FormAbout).Assembly;
			AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));

			Text = "О программе";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 100);

			Label label = new Label();
			label.Location = new Point(12, 12);
			label.Size = new Size(276, 40);
			// The product name and "Версия" plus the assembly version go on two lines of a
			// 40-pixel-high label.
			label.Text = product.Product + Environment.NewLine + "Версия " + assembly.GetName().Version;

			Button button_OK = new Button();
			button_OK.Location = new Point(113, 62);
			button_OK.Text = "OK";
			button_OK.DialogResult = DialogResult.OK;

			Controls.Add(label);
			Controls.Add(button_OK);
			// Setting AcceptButton makes Enter press OK, which closes a modally shown dialog.
			AcceptButton = button_OK;
		}
	}
}

/*
 * A tab control that cuts paint flicker: the constructor turns on double-buffered painting, and on
 * OS major versions above 5 the window is also created composited.
 */
using System;
using System.Windows.Forms;

namespace antivirus {
	internal class CMyTabControl : TabControl {
		public CMyTabControl() {
			// Mono doesn't perform double-buffering, so do it ourselves
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;

                OperatingSystem os = Environment.OSVersion;
                if (os.Version.Major > 5)
				{
					cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED;
				}

				return cp;
			}
		}
	}
}

/*
 * Paints a flat background with a bitmap logo anchored to the bottom-right corner, and hides the
 * logo whenever a child control or the ClipRectangle set by the caller would overlap it. The logo
 * is loaded and made transparent once in the constructor. UpdateLogoVisibleState caches the
 * overlap result in m_LogoVisible, and OnPaint reads that cache together with the ShowLogo switch.
 * The cache is refreshed on construction, on every resize and whenever ClipRectangle is set, and
 * each resize also forces the window frame to be recalculated so the border repaints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CyleNor;
using CWGuiControls.GenericControl;

using System.Runtime.InteropServices;

namespace IXVIVEX
{
    [ComVisible(false)]
    public class DTMBaseDisplayControl : CWGuiControls.GenericControl.BaseDisplayControl
    {
        /// <summary>
        /// Field order matches the Win32 RECT layout, which sequential marshalling relies on.
        /// </summary>
        private struct WinAPI_RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        };

        private struct WinAPI_NCCALCSIZE_PARAMS
        {
            public WinAPI_RECT rgrc0;
            public WinAPI_RECT rgrc1;
            public WinAPI_RECT rgrc2;
            public IntPtr lppos;
        };

        /// <summary>
        /// Bit flags for the uFlags argument of SetWindowPos, combined with |.
        /// </summary>
        private struct WinAPI_SWP
        {
            public const int SWP_NOSIZE = 0x1;
            public const int SWP_NOMOVE = 0x2;
            public const int SWP_NOZORDER = 0x4;
            public const int SWP_NOREDRAW = 0x8;
            public const int SWP_NOACTIVATE = 0x10;
            public const int SWP_FRAMECHANGED = 0x20;		/* The frame changed: send WM_NCCALCSIZE */
            public const int SWP_DRAWFRAME = 0x20;
            public const int SWP_SHOWWINDOW = 0x40;
            public const int SWP_HIDEWINDOW = 0x80;
            public const int SWP_NOCOPYBITS = 0x100;
            public const int SWP_NOOWNERZORDER = 0x200;	/* Don't do owner Z ordering */
            public const int SWP_NOREPOSITION = 0x200;
            public const int SWP_NOSENDCHANGING = 0x400;	/* Don't send WM_WINDOWPOSCHANGING */
        }

        private const int CBORDERWIDTH = 1;

        [DllImport("User32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("User32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Owned by this control and disposed in Dispose(true); it must be non-null before
        /// UpdateLogoVisibleState or OnPaint runs.
        /// </summary>
        private Bitmap m_Logo = null;
        /// <summary>
        /// Cached result of UpdateLogoVisibleState: false when the logo area overlaps a child
        /// control or ClipRectangle.
        /// </summary>
        private bool m_LogoVisible = false;
        private bool m_ShowLogo = true;

        /// <summary>
        /// Empty means there is no extra region to avoid; a non-empty rectangle in the same
        /// coordinates as child locations hides the logo if it meets the logo area.
        /// </summary>
        private Rectangle m_ClipRectangle = Rectangle.Empty;


        public DTMBaseDisplayControl()
        {
            // Bitmap(Type, string) reads an embedded resource scoped to the namespace and assembly
            // of the runtime type, so a derived class elsewhere needs its own logo.gif. The logo
            // is loaded before InitializeComponent because setting Size there can raise OnResize,
            // which reads m_Logo.
            m_Logo = new Bitmap(this.GetType(), "logo.gif");
            // White pixels become transparent so the background colour shows around the logo.
            m_Logo.MakeTransparent(Color.White);

            InitializeComponent();

            // Together these styles route all painting through OnPaint into an off-screen buffer
            // and repaint the whole control on resize, so the corner logo moves without leaving
            // traces.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            ShowBorder = true;

            UpdateLogoVisibleState();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // Only on the disposing path; the finalizer path leaves the managed bitmap alone.
                m_Logo.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = Color.FromArgb((213), (218), (225));
            this.Name = "UltraDisplayControl";
            this.Size = new System.Drawing.Size(792, 468);

        }
        #endregion
        /// <summary>
        /// Read only by OnPaint, so a change shows at the next repaint.
        /// </summary>
        public bool ShowLogo
        {
            get { return m_ShowLogo; }
            set { m_ShowLogo = value; }
        }

        /// <summary>
        /// Setting it recomputes logo visibility immediately against the new rectangle.
        /// </summary>
        public Rectangle ClipRectangle
        {
            get { return m_ClipRectangle; }
            set { m_ClipRectangle = value; UpdateLogoVisibleState(); }
        }

        #region event handlers

        //Force Non-client area to repaint (the border!)
        private void invalidateNC()
        {
            // Zero position and size are ignored because of NOMOVE and NOSIZE; FRAMECHANGED makes
            // Windows send WM_NCCALCSIZE and redraw the non-client border. Reading Handle creates
            // the window handle if it does not exist yet.
            SetWindowPos(this.Handle, IntPtr.Zero, 0, 0, 0, 0, WinAPI_SWP.SWP_FRAMECHANGED | WinAPI_SWP.SWP_NOACTIVATE | WinAPI_SWP.SWP_NOMOVE | WinAPI_SWP.SWP_NOSIZE | WinAPI_SWP.SWP_NOZORDER);
        }

        protected override void OnResize(EventArgs e)
        {
            // The frame is refreshed before base.OnResize so the border follows the new size, and
            // visibility is recomputed afterwards against the new Width and Height.
            invalidateNC();

            base.OnResize(e);

            UpdateLogoVisibleState();
        }


        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // draw background
            g.Clear(BackColor);

            // Skips the logo when the control is one pixel or less in either direction.
            if (Width > 1 && Height > 1)
            {
                if (m_LogoVisible && m_ShowLogo)
                {
                    // Placed 4 px from the right and bottom edges: with Width 792 and a 100 px
                    // wide logo, x is 792 - 100 - 4 = 688.
                    g.DrawImage(m_Logo, Width - m_Logo.Width - 4, Height - m_Logo.Height - 4);
                }
            }

            base.OnPaint(e);
        }
        #endregion
        #region helper
        /// <summary>
        /// Builds the logo area 2 px in from the bottom-right corner, for example (690, 426, 100,
        /// 40) for a 792 x 468 control and a 100 x 40 logo. It then clears m_LogoVisible at the
        /// first child whose bounds intersect it, and after that for an intersecting non-empty
        /// ClipRectangle. With no children and an empty clip, the logo stays visible.
        /// </summary>
        private void UpdateLogoVisibleState()
        {
            Rectangle logoRect = new Rectangle(Width - m_Logo.Width - 2, Height - m_Logo.Height - 2, m_Logo.Width, m_Logo.Height);

            m_LogoVisible = true;
            // Only children present at the moment of the call are checked; adding a control later
            // does not rerun this.
            foreach (Control c in Controls)
            {
                Rectangle cRect = new Rectangle(c.Location, c.Size);

                if (logoRect.IntersectsWith(cRect))
                {
                    m_LogoVisible = false;
                    break;
                }
            }

            if (m_LogoVisible && !m_ClipRectangle.IsEmpty && logoRect.IntersectsWith(m_ClipRectangle))
            {
                m_LogoVisible = false;
            }
        }
        #endregion
    }
}

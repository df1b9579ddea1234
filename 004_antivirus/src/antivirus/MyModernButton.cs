/*
 * Owner-drawn button. When Branding supplies a normal button colour, it paints its own background,
 * border, centred text and a white hover glow; otherwise it leaves drawing to the base button.
 * Mouse handlers update the shared press state, glow direction and glow point, then start the
 * timer. Timer_Tick steps the glow intensity and repaints until the target is reached. OnPaint
 * draws through DrawButton, which ends with DrawText, and overlays the glow only in the Normal
 * state. With IsStateButton set, each press toggles between Normal and Pressed, and the caption
 * switches between the two state texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace antivirus
{
    public class MyModernButton : MyTextButton
    {
        enum ButtonState
        {
            Normal,
            Pressed
        };
        enum GlowState
        {
            None,
            FadeIn,
            FadeOut
        };
        public enum State
        {
            On,
            Off
        };

        /// <summary>
        /// Drives the glow animation. Mouse moves and leaves start it, and it stops itself on the
        /// first tick after _GlowAnimation is cleared.
        /// </summary>
        Timer timer = new Timer();
        private bool _IsStateButton;
        private string _StateNormalText = "On";
        private string _StatePressedText = "Off";
        private Point _GlowPoint = Point.Empty;
        private const int _GlowAnimationSpeed = 1;
        /// <summary>
        /// Glow alpha runs from 0 to 30 out of 255, so even full glow is a faint white overlay.
        /// </summary>
        private ushort _GlowIntensity;
        private const ushort _GlowUpperbound = 30;
        private const ushort _GlowLowerbound = 0;
        /// <summary>
        /// Read at paint time. It chooses rounded or square drawing for the classic background and
        /// for the glow; the Windows 8 style ignores it for the background.
        /// </summary>
        public bool fRoundCorners = true;
        private Color colorDisabled = SystemColors.ControlLight;
        private Color colorNormal = SystemColors.ControlDarkDark;
        private Color colorPressed = SystemColors.ControlDark;
        private Color colorHover;
        private ButtonState _ButtonState;
        private bool _GlowAnimation = false;
        private GlowState _GlowState = GlowState.None;
        /// <summary>
        /// Changed only by presses on a state button.
        /// </summary>
        private State _CurrentState = State.Off;

        /// <summary>
        /// Enables this control to act as a toggle button with a specified state text.
        /// </summary>
        public bool IsStateButton
        {
            get
            {
                return _IsStateButton;
            }
            set
            {
                _IsStateButton = value;
                Invalidate();
            }
        }

        public string StateNormalText
        {
            get
            {
                return _StateNormalText;
            }
            set
            {
                _StateNormalText = value;
            }
        }

        public string StatePressedText
        {
            get
            {
                return _StatePressedText;
            }
            set
            {
                _StatePressedText = value;
            }
        }

        /// <summary>
        /// The setter caps the value at 30. A FadeIn step from 27 gives 30, and 28 + 3 = 31 is cut
        /// to 30.
        /// </summary>
        private ushort GlowIntensity
        {
            set
            {
                if (value < 0)
                {
                    _GlowIntensity = 0;
                    return;
                }

                if (value > _GlowUpperbound)
                {
                    _GlowIntensity = _GlowUpperbound;
                    return;
                }
                else
                    _GlowIntensity = value;
            }

            get
            {
                return _GlowIntensity;
            }
        }

        /// <summary>
        /// Takes effect only in modern mode. SetStyle runs first because it resets all four colours
        /// from Branding; running it afterwards would discard the arguments.
        /// </summary>
        public void SetColors(Color disabled, Color normal, Color pressed, Color hover)
        {
            if (IsModernMode())
            {
                SetStyle();
                colorDisabled = disabled;
                colorNormal = normal;
                colorPressed = pressed;
                colorHover = hover;
            }
        }

        public State CurrentState
        {
            get { return _CurrentState; }
        }

        /// <summary>
        /// Outside modern mode no style is applied and the timer is never hooked up. Every override
        /// checks the same mode, so the control then paints and reacts as its base class.
        /// </summary>
        public MyModernButton()
        {
            if (IsModernMode())
            {
                SetStyle();

                timer.Enabled = true;
                timer.Interval = _GlowAnimationSpeed;
                timer.Tick += new EventHandler(Timer_Tick);
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, then the button registers with the designer
        /// container so it is disposed along with it.
        /// </summary>
        public MyModernButton(IContainer container)
        {
            if (IsModernMode())
            {
                SetStyle();

                timer.Enabled = true;
                timer.Interval = _GlowAnimationSpeed;
                timer.Tick += new EventHandler(Timer_Tick);
            }
            container.Add(this);
        }

        /// <summary>
        /// Makes the native flat button draw nothing visible: no border, and transparent back and
        /// text colours. Only the OnPaint drawing shows, and the four colours are loaded from
        /// Branding.
        /// </summary>
        void SetStyle()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            FlatAppearance.CheckedBackColor = Color.Transparent;
            FlatAppearance.BorderColor = Color.FromArgb(0, Color.White);
            BackColor = System.Drawing.Color.Transparent;
            ForeColor = Color.Transparent;

            colorDisabled = Branding.ButtonColorDisabled;
            colorNormal = Branding.ButtonColorNormal;
            colorPressed = Branding.ButtonColorPressed;
            colorHover = Branding.ButtonColorHover;
        }

        bool IsModernMode()
        {
            return Branding.ButtonColorNormal != Color.Empty;
        }

        bool IsWindows8Style()
        {
            return Branding.fWindows8StyleButton;
        }

        /// <summary>
        /// Exceptions from custom drawing are swallowed, so a failed paint leaves whatever
        /// base.OnPaint produced.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                if (IsModernMode())
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

                    // The glow is laid over the button only in the Normal state, so a pressed
                    // button shows no hover glow.
                    if (_ButtonState == ButtonState.Normal)
                    {
                        DrawButton(e.Graphics, _ButtonState);
                        DrawGlow(e.Graphics);
                    }
                    else
                        DrawButton(e.Graphics, _ButtonState);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Mouse-down also cancels any glow animation and sets the intensity to zero.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (IsModernMode())
            {
                // A state button toggles here rather than on mouse up. Normal becomes Pressed and
                // reports Off, and Pressed becomes Normal and reports On.
                if (IsStateButton)
                {
                    if (_ButtonState == ButtonState.Normal)
                    {
                        _ButtonState = ButtonState.Pressed;
                        _CurrentState = State.Off;
                    }
                    else
                    {
                        _ButtonState = ButtonState.Normal;
                        _CurrentState = State.On;
                    }
                }
                else
                {
                    _ButtonState = ButtonState.Pressed;
                }
                timer.Stop();
                GlowIntensity = 0;

                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (IsModernMode())
            {
                // Only plain buttons spring back to Normal; a state button keeps the state chosen
                // on mouse down.
                if (!IsStateButton)
                {
                    _ButtonState = ButtonState.Normal;
                }

                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (IsModernMode())
            {
                // Each move restarts the fade-in unless the glow is already full, and it records
                // the pointer as the centre for the Windows 8 gradient.
                _GlowState = GlowState.FadeIn;
                if (GlowIntensity < _GlowUpperbound)
                {
                    _GlowAnimation = true;
                    timer.Start();
                }
                _GlowPoint = e.Location;

                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (IsModernMode())
            {
                // Fades out from the current intensity; there is nothing to animate when it is
                // already 0.
                _GlowState = GlowState.FadeOut;
                if (GlowIntensity > 0)
                {
                    _GlowAnimation = true;
                    timer.Start();
                }

                Invalidate();
            }
        }

        /// <summary>
        /// FadeIn adds 3 per tick and FadeOut subtracts 1. From 0, full glow takes 10 ticks, and
        /// fading from 30 takes 30 ticks. When no animation is running, the tick stops the timer;
        /// it repaints in either case.
        /// </summary>
        void Timer_Tick(object sender, EventArgs e)
        {
            if (_GlowAnimation)
                switch (_GlowState)
                {
                    case GlowState.FadeIn:
                        if ((GlowIntensity += 3) >= _GlowUpperbound)
                            _GlowAnimation = false;
                        break;
                    case GlowState.FadeOut:
                        if ((--GlowIntensity) <= 0)
                            _GlowAnimation = false;
                        break;
                }
            else
                timer.Stop();

            Invalidate();
        }

        void DrawButton(Graphics g, ButtonState state)
        {
            // rc is one pixel smaller than the control, so the 1-pixel border stays inside. rcGlow
            // spans from -2 to +2 times the size around the top-left corner and covers the whole
            // button. A 100x30 button gives rc 99x29 and rcGlow at (-198,-58), 396x116.
            Rectangle rc = Rectangle.FromLTRB(0, 0, Width - 1, Height - 1);
            Rectangle rcGlow = new Rectangle(
                rc.X - 2 * rc.Width, rc.Y - 2 * rc.Height, rc.Width * 4, rc.Height * 4
                );

            // The centre and surround colours are equal, so the gradient fills with one flat
            // colour chosen by the enabled and pressed state. The border is a rectangle at alpha
            // 70, or 20 when disabled.
            if (IsWindows8Style())
            {
                Color centerColor;
                int borderOpacity = 70;

                if (!Enabled)
                {
                    centerColor = colorDisabled;
                    borderOpacity = 20;
                }
                else if (state == ButtonState.Pressed)
                    centerColor = colorPressed;
                else
                    centerColor = colorNormal;

                using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
                {
                    path.AddEllipse(rcGlow);
                    using (PathGradientBrush brush = new PathGradientBrush(path))
                    {
                        brush.CenterPoint = _GlowPoint;
                        brush.CenterColor = centerColor;
                        brush.SurroundColors = new Color[] { centerColor };
                        brush.FocusScales = new PointF(0, 0);
                        g.FillRectangle(brush, rcGlow);
                    }
                }

                using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
                {
                    path.AddRectangle(rc);
                    g.DrawPath(new Pen(Color.FromArgb(borderOpacity, Color.Black)), path);
                }
            }
            else
            {
                // Each state fills the rounded rectangle (radius 8) with its base colour and lays
                // a top-to-bottom translucent gradient over it. With fRoundCorners off, the whole
                // surface is cleared to the base colour and the gradient fills rcGlow instead.
                using (GraphicsPath button = GetRoundedRect(rc, 8))
                {
                    if (!Enabled)
                    {
                        if (fRoundCorners)
                        {
                            g.FillPath(new SolidBrush(colorDisabled), button);
                            g.FillPath(new LinearGradientBrush(
                                    Point.Empty,
                                    new Point(0, Height),
                                    Color.FromArgb(100, Color.White),
                                    Color.FromArgb(70, Color.Black)
                                ), button);
                        }
                        else
                        {
                            g.Clear(colorDisabled);
                            g.FillRectangle(new LinearGradientBrush(
                                    Point.Empty,
                                    new Point(0, Height),
                                    Color.FromArgb(100, Color.White),
                                    Color.FromArgb(70, Color.Black)
                                ), rcGlow);
                        }
                    }

                    else if (state == ButtonState.Pressed)
                    {
                        if (fRoundCorners)
                        {
                            g.FillPath(new SolidBrush(colorPressed), button);
                            g.FillPath(new LinearGradientBrush(
                                    Point.Empty,
                                    new Point(0, Height),
                                    Color.FromArgb(100, Color.Black),
                                    Color.FromArgb(20, Color.White)
                                ), button);
                        }
                        else
                        {
                            g.Clear(colorPressed);
                            g.FillRectangle(new LinearGradientBrush(
                                    Point.Empty,
                                    new Point(0, Height),
                                    Color.FromArgb(100, Color.Black),
                                    Color.FromArgb(20, Color.White)
                                ), rcGlow);
                        }
                    }
                    else
                    {
                        if (fRoundCorners)
                        {
                            g.FillPath(new SolidBrush(colorNormal), button);
                            g.FillPath(new LinearGradientBrush(
                                    Point.Empty,
                                    new Point(0, Height),
                                    Color.FromArgb(20, Color.White),
                                    Color.FromArgb(150, Color.Black)
                                ), button);
                        }
                        else
                        {
                            g.Clear(colorNormal);
                            g.FillRectangle(new LinearGradientBrush(
                                    Point.Empty,
                                    new Point(0, Height),
                                    Color.FromArgb(20, Color.White),
                                    Color.FromArgb(150, Color.Black)
                                ), rcGlow);
                        }
                    }

                    // The border follows the same rounded path; in square mode it is the ellipse
                    // of rcGlow.
                    if (fRoundCorners)
                        g.DrawPath(new Pen(Color.FromArgb(70, Color.Black)), button);
                    else
                    {
                        GraphicsPath ButtonBorder = new GraphicsPath(FillMode.Alternate);
                        ButtonBorder.AddEllipse(rcGlow);

                        g.DrawPath(new Pen(Color.FromArgb(70, Color.Black)), ButtonBorder);
                    }
                } //using
            }
            // Text is drawn after background and border. OnPaint then draws the glow, which lies
            // over the text as well.
            DrawText(g);
        }

        /// <summary>
        /// Overlays white with alpha equal to the current intensity, 0 to 30; at 0 nothing visible
        /// is drawn.
        /// </summary>
        void DrawGlow(Graphics g)
        {
            Rectangle rc = Rectangle.FromLTRB(0, 0, Width - 1, Height - 1);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(GlowIntensity, Color.White)))
            {
                if (fRoundCorners)
                {
                    GraphicsPath glow = GetRoundedRect(rc, 8);
                    g.FillPath(brush, glow);
                }
                else
                    g.FillRectangle(brush, DisplayRectangle);
            }
        }

        void DrawText(Graphics g)
        {
            // State buttons show the text for the current press state. Other buttons prefer MyText
            // and fall back to Text when MyText is null or empty.
            string str = string.Empty;
            if (IsStateButton)
            {
                str = (_ButtonState == ButtonState.Normal)
                     ? _StateNormalText : _StatePressedText;
            }
            else
                if (string.IsNullOrEmpty(MyText))
                    str = Text;
                else
                    str = MyText;

            SizeF size = g.MeasureString(str, Font);
            Brush brush;
            if (!Enabled)
                brush = Brushes.DarkGray;
            else
                brush = Brushes.White;
            // Centres the text and shifts it 1 pixel left. Example: a 121x23 button with 40x13
            // text gives x = 60 - 20 - 1 = 39 and y = 11 - 6.5 = 4.5.
            g.DrawString(str, Font, brush,
                new PointF(Width / 2 - size.Width / 2 - 1, Height / 2 - size.Height / 2));
        }

        /// <summary>
        /// Builds a closed path from four corner arcs, each radius wide, going top-left, top-right,
        /// bottom-right, bottom-left. GraphicsPath joins consecutive arcs with straight lines, and
        /// CloseFigure adds the last edge. The right and bottom arcs are pulled in by one pixel. A
        /// radius of 0 or less gives a plain rectangle.
        /// </summary>
        public static GraphicsPath GetRoundedRect(RectangleF r, float radius)
        {
            GraphicsPath p = new GraphicsPath();
            p.StartFigure();
            r = new RectangleF(r.Left, r.Top, r.Width, r.Height);
            if (radius <= 0)
            {
                p.AddRectangle(r);
            }
            else
            {
                p.AddArc(r.X, r.Y, radius, radius, 180, 90);
                p.AddArc(r.Right - radius, r.Y, radius - 1, radius, 270, 90);
                p.AddArc(r.Right - radius, r.Bottom - radius - 1, radius - 1, radius, 0, 90);
                p.AddArc(r.X, r.Bottom - radius - 1, radius - 1, radius, 90, 90);
            }
            p.CloseFigure();
            return p;
        }

        /// <summary>
        /// Which handler runs depends on IsModernMode, the same test that gates every other
        /// override here.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (IsModernMode())
                base.BaseInvokeOnEnabledChanged(e);
            else
                base.OnEnabledChanged(e);
        }
    }

    /// <summary>
    /// Adds nothing to MyModernButton: OnClick only forwards to the base handler, and the class can
    /// only be created with a container.
    /// </summary>
    class MyModernPasswordButton : MyModernButton
    {
        public MyModernPasswordButton(IContainer container)
            : base(container)
        {
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
    }

}

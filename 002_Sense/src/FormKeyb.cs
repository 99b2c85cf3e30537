/*
 * Hosts an on-screen keyboard on a form. The active ClassKeyboard, plus up to three more chained
 * through With_Keyboard, is drawn on the form and receives its mouse events. A keyboard flagged
 * Panel is drawn inside keybpanel instead, while the keyboard stored in its Behind, with its own
 * chain, stays painted on the form beneath it. SetKeyboard only records the requested keyboard and
 * starts a 1 ms timer. The switch happens in timer1_Tick, which invalidates only the screen areas
 * of keyboards not already shown and then calls the AfterSetKeyboard hook.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;

namespace Sense {
    public class FormKeyb : FormBase {
        /// <summary>
        /// Keyboard currently painted and receiving input; null means none, and the tick handler
        /// also nulls it on purpose to force a full repaint.
        /// </summary>
        ClassKeyboard actkeyboard;
        /// <summary>
        /// Child panel that hosts a Panel keyboard; it starts off-screen at x = -1000 and is sized
        /// and shown by FormKeyb_Paint from the keyboard's scaled bounds.
        /// </summary>
        public System.Windows.Forms.Panel keybpanel;
        /// <summary>
        /// One-shot timer with a 1 ms interval; SetKeyboard starts it and timer1_Tick stops it on
        /// its first tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Keyboard requested by SetKeyboard and waiting for the next tick; during the tick it is
        /// reused to walk the new chain, so afterwards it may hold a chain member or null.
        /// </summary>
        private ClassKeyboard keyb;
        private System.ComponentModel.IContainer components;
        // Tastaturleiste früherer Masken (Umschalttaste, Menütaste), von abgeleiteten Designern befüllt
        protected System.Windows.Forms.Panel panelFondKeyb;
        protected ButtonKeyb btShift;
        protected MyButton mbFunctions;
        protected System.Windows.Forms.MenuItem miSep0;
        protected System.Windows.Forms.MenuItem miSep1;

        /// <summary>
        /// Creates no components, so keybpanel and timer1 stay null and no handlers are attached;
        /// SetKeyboard and the paint and mouse handling need the other constructor.
        /// </summary>
        public FormKeyb() {
        }
        public FormKeyb(ClassAppBase app, int theme)
            : base(app, theme) {

            InitializeComponent();

            // Starts with no keyboard, so painting and mouse handling do nothing until a keyboard
            // is set.
            ActKeyboard = null;
            
        }
        /// <summary>
        /// Plain access to the active keyboard; setting it neither invalidates anything nor touches
        /// the timer, so the caller must trigger the repaint.
        /// </summary>
        public ClassKeyboard ActKeyboard {
            set {
                actkeyboard = value;
            }
            get {
                return actkeyboard;
            }
        }
        /// <summary>
        /// Hook run at the end of every timer1_Tick, after the new keyboard is active and its area
        /// invalidated; empty here.
        /// </summary>
        virtual protected void AfterSetKeyboard() {
        }
        virtual public void SetAlphaKeyboard() { 
        }

        /// <summary>
        /// Paint order matters: for a Panel keyboard the base keyboard in Behind and its chain are
        /// drawn first, then the active keyboard and its chain; the nesting follows at most three
        /// With_Keyboard links, so a fifth keyboard in a chain is never drawn.
        /// </summary>
        private void FormKeyb_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            if (actkeyboard != null) {
                if (actkeyboard.Panel) {
                    actkeyboard.Behind.PaintKeyboard(this, e.Graphics);
                    if (actkeyboard.Behind.With_Keyboard != null) {
                        actkeyboard.Behind.With_Keyboard.PaintKeyboard(this, e.Graphics);
                        if (actkeyboard.Behind.With_Keyboard.With_Keyboard != null) {
                            actkeyboard.Behind.With_Keyboard.With_Keyboard.PaintKeyboard(this, e.Graphics);
                            if (actkeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                                actkeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard.PaintKeyboard(this, e.Graphics);
                            }
                        }
                    }
                }
                // On the first paint after a switch to a Panel keyboard, keybpanel is placed over
                // the keyboard area with its units scaled by fFactorX and fFactorY (e.g. Left 10
                // at fFactorX 1.5 gives x 15) and raised above the other controls; later paints
                // leave it where it is.
                if (actkeyboard.Panel) {
                    if (!keybpanel.Visible) {
                        this.keybpanel.Bounds = new Rectangle((int)(actkeyboard.Left * theApp.fFactorX), (int)(actkeyboard.Top * theApp.fFactorY), (int)(actkeyboard.Width * theApp.fFactorX), (int)(actkeyboard.Height * theApp.fFactorY));
                        this.keybpanel.BringToFront();

                        this.keybpanel.Visible = true;
                    }
                }
                else {
                    // A non-panel keyboard draws straight on the form, so the panel is hidden.
                    keybpanel.Visible = false;
                }
                actkeyboard.PaintKeyboard(this, e.Graphics);
                if (actkeyboard.With_Keyboard != null) {
                    actkeyboard.With_Keyboard.PaintKeyboard(this, e.Graphics);
                    if (actkeyboard.With_Keyboard.With_Keyboard != null) {
                        actkeyboard.With_Keyboard.With_Keyboard.PaintKeyboard(this, e.Graphics);
                        if (actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                            actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard.PaintKeyboard(this, e.Graphics);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Every keyboard in the chain receives the same form-relative press; nothing stops the
        /// forwarding early.
        /// </summary>
        private void FormKeyb_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (actkeyboard != null) {
                if (actkeyboard.Panel) {
                    actkeyboard.Behind.MouseDown(this, e.X, e.Y);
                    if (actkeyboard.Behind.With_Keyboard != null) {
                        actkeyboard.Behind.With_Keyboard.MouseDown(this, e.X, e.Y);
                        if (actkeyboard.Behind.With_Keyboard.With_Keyboard != null) {
                            actkeyboard.Behind.With_Keyboard.With_Keyboard.MouseDown(this, e.X, e.Y);
                            if (actkeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                                actkeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard.MouseDown(this, e.X, e.Y);
                            }
                        }
                    }
                    // Returns here because a Panel keyboard gets its presses through
                    // keybpanel_MouseDown, not from the form.
                    return;
                }
                actkeyboard.MouseDown(this, e.X, e.Y);
                if (actkeyboard.With_Keyboard != null) {
                    actkeyboard.With_Keyboard.MouseDown(this, e.X, e.Y);
                    if (actkeyboard.With_Keyboard.With_Keyboard != null) {
                        actkeyboard.With_Keyboard.With_Keyboard.MouseDown(this, e.X, e.Y);
                        if (actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                            actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard.MouseDown(this, e.X, e.Y);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlike MouseDown, forwarding stops at the first keyboard whose MouseUp returns true; the
        /// result from the fourth keyboard is ignored.
        /// </summary>
        private void FormKeyb_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (actkeyboard != null) {
                if (actkeyboard.Panel) {
                    if (actkeyboard.Behind.MouseUp(this, e.X, e.Y)) return;
                    if (actkeyboard.Behind.With_Keyboard != null) {
                        if (actkeyboard.Behind.With_Keyboard.MouseUp(this, e.X, e.Y)) return;
                        if (actkeyboard.Behind.With_Keyboard.With_Keyboard != null) {
                            if (actkeyboard.Behind.With_Keyboard.With_Keyboard.MouseUp(this, e.X, e.Y)) return;
                            if (actkeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                                actkeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard.MouseUp(this, e.X, e.Y);
                            }
                        }
                    }
                    return;
                }
                if (actkeyboard.MouseUp(this, e.X, e.Y)) return;
                if (actkeyboard.With_Keyboard != null) {
                    if (actkeyboard.With_Keyboard.MouseUp(this, e.X, e.Y)) return;
                    if (actkeyboard.With_Keyboard.With_Keyboard != null) {
                        if (actkeyboard.With_Keyboard.With_Keyboard.MouseUp(this, e.X, e.Y)) return;
                        if (actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                            actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard.MouseUp(this, e.X, e.Y);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only records the request; the 1 ms timer applies it after the current event returns, and
        /// a second call before the tick replaces the first.
        /// </summary>
        public void SetKeyboard(ClassKeyboard _keyb) {
            timer1.Enabled = true;
            keyb = _keyb;
        }
        /// <summary>
        /// Keyboard coordinates are form-relative, so Left and Top are zeroed while it draws into
        /// the panel (Left 10, Top 100 becomes 0, 0) and then restored so the form-side bounds and
        /// hit tests keep using the real position.
        /// </summary>
        private void keybpanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            if (actkeyboard != null) {
                int iLeft = actkeyboard.Left;
                int iTop = actkeyboard.Top;
                actkeyboard.Left = 0;
                actkeyboard.Top = 0;
                actkeyboard.PaintKeyboard(this, e.Graphics);
                actkeyboard.Left = iLeft;
                actkeyboard.Top = iTop;
            }
        }

        /// <summary>
        /// Passes the panel-relative point unchanged, and only to the active keyboard, not to its
        /// chain.
        /// </summary>
        private void keybpanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (actkeyboard != null) {
                actkeyboard.MouseDown(this, e.X, e.Y);
            }
        }

        private void keybpanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (actkeyboard != null) {
                actkeyboard.MouseUp(this, e.X, e.Y);
            }
        }

        /// <summary>
        /// Switches the active keyboard to the requested one. It first decides whether a full
        /// repaint is needed; if not, it compares the new keyboard and its chain of up to three
        /// With_Keyboard links with the old chain and invalidates only the rectangles of keyboards
        /// not already on screen.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e) {
            // Stopping the timer first makes each SetKeyboard produce a single switch.
            timer1.Enabled = false;
            // Re-requesting the active keyboard while Shift is off drops it, so it takes the
            // full-repaint path below instead of being skipped as unchanged.
            if (actkeyboard == keyb && !actkeyboard.Shift) {
                actkeyboard = null;
            }
            // The requested keyboard always starts with Shift and Insert on; a repeated request
            // for the active keyboard with Shift already on falls through with no repaint.
            keyb.Shift = true;
            keyb.Insert = true;
            // For two form keyboards, the old one is dropped when it lies lower, is taller, starts
            // further left or is wider than the new one (e.g. old Top 120 against new Top 100), so
            // the whole form is repainted rather than only the new rectangle.
            if (actkeyboard != null && keyb != null && !keyb.Panel && !actkeyboard.Panel) {
                if (actkeyboard.Top > keyb.Top || actkeyboard.Height > keyb.Height || actkeyboard.Left < keyb.Left || actkeyboard.Width > keyb.Width) {
                    actkeyboard = null;
                }
            }
            if (actkeyboard != keyb) {
                // No old keyboard to compare with: adopt the new one, repaint all of the form or
                // all of keybpanel, and return without the rectangle logic.
                if (actkeyboard == null || (keyb == null)) {
                    actkeyboard = keyb;
                    if (actkeyboard.Panel) {
                        keybpanel.Invalidate();
                    }
                    else {
                        Invalidate();
                    }
                    AfterSetKeyboard();
                    return;
                }
                // Each flag stands for one level of the new chain (keyb, then its first, second
                // and third With_Keyboard) and turns false when that object already appears at any
                // of the four levels of the old chain, so that level is not invalidated; e.g. old
                // A→B and new C→B gives blvalidate1 false and only C's area is redrawn.
                bool blvalidate = true;
                bool blvalidate1 = true;
                bool blvalidate2 = true;
                bool blvalidate3 = true;
                if (keyb != null) {
                    if (actkeyboard != null) {
                        if (keyb == actkeyboard) {
                            blvalidate = false;
                        }
                        else {
                            if (actkeyboard.With_Keyboard != null) {
                                if (keyb == actkeyboard.With_Keyboard) {
                                    blvalidate = false;
                                }
                                else {
                                    if (actkeyboard.With_Keyboard.With_Keyboard != null) {
                                        if (keyb == actkeyboard.With_Keyboard.With_Keyboard) {
                                            blvalidate = false;
                                        }
                                        else {
                                            if (actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                                                if (keyb == actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard) {
                                                    blvalidate = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (keyb.With_Keyboard != null) {
                        if (actkeyboard != null) {
                            if (keyb.With_Keyboard == actkeyboard) {
                                blvalidate1 = false;
                            }
                            else {
                                if (actkeyboard.With_Keyboard != null) {
                                    if (keyb.With_Keyboard == actkeyboard.With_Keyboard) {
                                        blvalidate1 = false;
                                    }
                                    else {
                                        if (actkeyboard.With_Keyboard.With_Keyboard != null) {
                                            if (keyb.With_Keyboard == actkeyboard.With_Keyboard.With_Keyboard) {
                                                blvalidate1 = false;
                                            }
                                            else {
                                                if (actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                                                    if (keyb.With_Keyboard == actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard) {
                                                        blvalidate1 = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (keyb.With_Keyboard.With_Keyboard != null) {
                            if (actkeyboard != null) {
                                if (keyb.With_Keyboard.With_Keyboard == actkeyboard) {
                                    blvalidate2 = false;
                                }
                                else {
                                    if (actkeyboard.With_Keyboard != null) {
                                        if (keyb.With_Keyboard.With_Keyboard == actkeyboard.With_Keyboard) {
                                            blvalidate2 = false;
                                        }
                                        else {
                                            if (actkeyboard.With_Keyboard.With_Keyboard != null) {
                                                if (keyb.With_Keyboard.With_Keyboard == actkeyboard.With_Keyboard.With_Keyboard) {
                                                    blvalidate2 = false;
                                                }
                                                else {
                                                    if (actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                                                        if (keyb.With_Keyboard.With_Keyboard == actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard) {
                                                            blvalidate2 = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (keyb.With_Keyboard.With_Keyboard.With_Keyboard != null && actkeyboard != null) {
                                if (keyb.With_Keyboard.With_Keyboard.With_Keyboard == actkeyboard) {
                                    blvalidate3 = false;
                                }
                                else {
                                    if (actkeyboard.With_Keyboard != null) {
                                        if (keyb.With_Keyboard.With_Keyboard.With_Keyboard == actkeyboard.With_Keyboard) {
                                            blvalidate3 = false;
                                        }
                                        else {
                                            if (actkeyboard.With_Keyboard.With_Keyboard != null) {
                                                if (keyb.With_Keyboard.With_Keyboard.With_Keyboard == actkeyboard.With_Keyboard.With_Keyboard) {
                                                    blvalidate3 = false;
                                                }
                                                else {
                                                    if (actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard != null) {
                                                        if (keyb.With_Keyboard.With_Keyboard.With_Keyboard == actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard) {
                                                            blvalidate3 = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                // Keeps the old keyboard so that a new Panel keyboard can record what it covers.
                ClassKeyboard _behind = actkeyboard;
                actkeyboard = keyb;
                keyb = actkeyboard;
                // keyb already equals actkeyboard here; from this point keyb walks the new chain
                // level by level.
                if (keyb != null) {
                    if (blvalidate) {
                        if (actkeyboard.Panel) {
                            // Panel replacing a panel: the old panel is hidden, the form is
                            // repainted at once through DoEvents with the old base keyboard
                            // active, and then the new panel takes over that same base, so its
                            // Behind is the old panel's base rather than the old panel itself.
                            if (_behind.Panel) {
                                (keybpanel).Visible = false;
                                actkeyboard = _behind.Behind;
                                this.Invalidate();
                                Application.DoEvents();
                                actkeyboard = keyb;
                                actkeyboard.Behind = _behind.Behind;
                            }
                            else {
                                // Panel over a form keyboard: the old keyboard becomes the base
                                // painted under the panel.
                                actkeyboard.Behind = _behind;
                            }
                            // Scaled area with a one-pixel margin on each side, e.g. Left 10 and
                            // Width 200 at fFactorX 1.5 give x 14 and width 302; repainting the
                            // form here also lets FormKeyb_Paint show and place keybpanel.
                            Rectangle _rect = new Rectangle((int)(keyb.Left * theApp.fFactorX) - 1, (int)(keyb.Top * theApp.fFactorY) - 1, (int)(keyb.Width * theApp.fFactorX) + 2, (int)(keyb.Height * theApp.fFactorY) + 2);
                            Invalidate(_rect);
                            // Same size at the panel origin, because keybpanel_Paint draws with
                            // Left and Top zeroed.
                            _rect = new Rectangle((int)(0 * theApp.fFactorX) - 1, (int)(0 * theApp.fFactorY) - 1, (int)(keyb.Width * theApp.fFactorX) + 2, (int)(keyb.Height * theApp.fFactorY) + 2);
                            keybpanel.Invalidate(_rect);
                        }
                        else {
                            (keybpanel).Visible = false;
                            // Form keyboards are repainted from one unit above Top, e.g. Top 100
                            // and Height 80 at fFactorY 1.5 give y = (int)148.5 - 1 = 147 and
                            // height = (int)121.5 + 2 = 123.
                            Rectangle _rect = new Rectangle((int)(keyb.Left * theApp.fFactorX) - 1, (int)(((keyb.Top - 1) * theApp.fFactorY)) - 1, (int)(keyb.Width * theApp.fFactorX) + 2, (int)(((keyb.Height + 1) * theApp.fFactorY)) + 2);
                            Invalidate(_rect);
                        }
                    }
                    // The chained keyboards are invalidated the same way, each only when its flag
                    // allows it.
                    keyb = actkeyboard.With_Keyboard;
                    if (keyb != null) {
                        if (blvalidate1) {
                            Rectangle _rect = new Rectangle((int)(keyb.Left * theApp.fFactorX) - 1, (int)(((keyb.Top - 1) * theApp.fFactorY)) - 1, (int)(keyb.Width * theApp.fFactorX) + 2, (int)(((keyb.Height + 1) * theApp.fFactorY)) + 2);
                            Invalidate(_rect);
                        }
                        keyb = actkeyboard.With_Keyboard.With_Keyboard;
                        if (keyb != null) {
                            if (blvalidate2) {
                                Rectangle _rect = new Rectangle((int)(keyb.Left * theApp.fFactorX) - 1, (int)(((keyb.Top - 1) * theApp.fFactorY)) - 1, (int)(keyb.Width * theApp.fFactorX) + 2, (int)(((keyb.Height + 1) * theApp.fFactorY)) + 2);
                                Invalidate(_rect);
                            }
                            keyb = actkeyboard.With_Keyboard.With_Keyboard.With_Keyboard;
                            if (keyb != null) {
                                if (blvalidate3) {
                                    Rectangle _rect = new Rectangle((int)(keyb.Left * theApp.fFactorX) - 1, (int)(((keyb.Top - 1) * theApp.fFactorY)) - 1, (int)(keyb.Width * theApp.fFactorX) + 2, (int)(((keyb.Height + 1) * theApp.fFactorY)) + 2);
                                    Invalidate(_rect);
                                }
                            }
                        }
                    }
                }
            }
            // Also reached when the requested keyboard was already active, in which case nothing
            // was invalidated.
            AfterSetKeyboard();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the panel, the timer and the protected bar controls, and wires the form's own
        /// Paint and mouse handlers; keybpanel stays off-screen at x = -1000 until a Panel keyboard
        /// is painted.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.keybpanel = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer();
            this.panelFondKeyb = new System.Windows.Forms.Panel();
            this.btShift = new ButtonKeyb();
            this.mbFunctions = new MyButton();
            this.miSep0 = new System.Windows.Forms.MenuItem("-");
            this.miSep1 = new System.Windows.Forms.MenuItem("-");
            this.SuspendLayout();
            // 
            // panelFondKeyb
            // 
            this.panelFondKeyb.Location = new System.Drawing.Point(0, 0);
            this.panelFondKeyb.Name = "panelFondKeyb";
            this.panelFondKeyb.Size = new System.Drawing.Size(0, 0);
            this.btShift.Name = "btShift";
            this.mbFunctions.Name = "mbFunctions";
            // 
            // keybpanel
            // 
            this.keybpanel.Location = new System.Drawing.Point(-1000, 95);
            this.keybpanel.Name = "keybpanel";
            this.keybpanel.Size = new System.Drawing.Size(50, 50);
            this.keybpanel.TabIndex = 0;
            this.keybpanel.Paint += new System.Windows.Forms.PaintEventHandler(this.keybpanel_Paint);
            this.keybpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.keybpanel_MouseDown);
            this.keybpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.keybpanel_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormKeyb
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 400);
            this.Controls.Add(this.keybpanel);
            this.Controls.Add(this.panelFondKeyb);
            this.Name = "FormKeyb";
            this.Text = "FormKeyb";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormKeyb_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormKeyb_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormKeyb_MouseUp);
            this.ResumeLayout(false);
        }
    }
}

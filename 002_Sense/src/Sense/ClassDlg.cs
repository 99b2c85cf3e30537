/*
 * Binds text boxes on a data-entry form to the fields of a dataset and drives them from a touch
 * keyboard drawn on that form. FormDb fills its boxes from the dataset (Read, ClearFields, then
 * FillEdit), shows the boxes of the current plane (Page, ShowPage) and saves only after the
 * overridable Test finds no bad box. ClassKeyboard keeps its key layout in unscaled units and maps
 * touches through the application's fFactorX/fFactorY. MouseDown marks one key as pressed, and
 * MouseUp carries out that key's action: it clicks a named button, writes a value into a box,
 * jumps focus, picks an entry from a paged value list or sends a character, and then calls the
 * form's Calc. Each repaint after a press or release is deferred to a one-shot timer that
 * invalidates a stored rectangle. TextBoxFi watches digit and decimal-point patterns typed into it
 * and moves the leading part into a paired length box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using System.Globalization;

namespace Sense
{
    /// <summary>
    /// Base for dialogs whose TextBoxDb/TextBoxFi children read from and write to a ClassDbDataset;
    /// subclasses fill in the hooks Test, Calc, FieldEnteredEx, MovePrev/MoveNext and ShowPageEx.
    /// </summary>
    public class FormDb : FormKeyb
    {
        public TextBoxDb ActField;
        /// <summary>
        /// Cleared by SaveDs, Read and ClearFields, and set to true by ClassKeyboard.MouseUp
        /// whenever a key writes a value into one of this form's boxes.
        /// </summary>
        public bool bChanged;
        private bool bsetnextemptyfield;
        private ClassKeyboard keyboard;
        private ClassDbDataset dataset;
        private TextBoxDb centralfield;
        private TextBoxDb lastfocused;
        private uint page;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts as true but is replaced in the main constructor by the application's
        /// AutoNextPlane setting.
        /// </summary>
        private bool autonextplane = true;
     
        #region Basis
        /// <summary>
        /// Does not run InitializeComponent and does not read application settings, so
        /// AutoNextPlane keeps its default of true here.
        /// </summary>
        public FormDb()
        {
        }   
        /// <summary>
        /// Keyboard and CentralField start as null, and Dataset is not set here, so a subclass
        /// constructor must assign Dataset before InitDialog runs.
        /// </summary>
        public FormDb(ClassAppBase app, int theme) : base(app, theme)
        {
            InitializeComponent();
            Keyboard = null;
            CentralField = null;
            AutoNextPlane = app.AutoNextPlane;
        }

        /// <summary>
        /// Declared without override, so this version runs only when called through a FormDb-typed
        /// reference; it forgets the last focused box before focusing the form.
        /// </summary>
        public void Focus()
        {
            LastFocused = null;
            base.Focus();
        }

        /// <summary>
        /// A missing Dataset only raises a message box; the dialog keeps opening, and any later
        /// dataset call would fail on the null reference.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            LastFocused = null;
            if (Dataset == null)
            {
                MessageBoxAttention.Show("Please define Dataset property in Constructor!", "Error");
            }
        }
        #endregion Basis
        #region Properties

        public bool SetNextEmptyField 
        {
            get { return bsetnextemptyfield; }
            set { bsetnextemptyfield = value; }
        }
        public bool AutoNextPlane 
        {
            get { return autonextplane; }
            set { autonextplane = value; }
        }

        public ClassKeyboard Keyboard
        {
            get { return keyboard; }
            set { keyboard = value; }
        }

        /// <summary>
        /// Every data method of the form (SaveDs, Field, Read, ClearFields) goes straight to this
        /// object, so it must be non-null before they run.
        /// </summary>
        public ClassDbDataset Dataset 
        {
	        get { return dataset; }
	        set { dataset = value; }
        }

        public TextBoxDb CentralField
        {
            get { return centralfield; }
            set { centralfield = value; }
        }

        /// <summary>
        /// Cleared by Focus, InitDialog and the base Calc, so it holds a box only between those
        /// calls.
        /// </summary>
        public TextBoxDb LastFocused
        {
            get { return lastfocused; }
            set { lastfocused = value;}
        }
        #endregion Properties
        /// <summary>
        /// Focusing btEnter first takes focus off the box being edited, so that box's lost-focus
        /// handling (for example the splitting in TextBoxFi) runs before Test checks the values.
        /// </summary>
        public bool SaveDs()
        {
            btEnter.Focus();
            TextBoxDb tbtest = Test();
            // A null result from Test means every box passed, so the changed flag is reset and the
            // dataset is written; otherwise the first bad box gets focus and nothing is saved.
            if (tbtest == null)
            {
                
                bChanged = false;
                Dataset.SaveDs();
                return true;
            }
            else
            {

                tbtest.Focus();
                return false;
            }
        }

        /// <summary>
        /// Pure pass-through to the dataset's field lookup by name.
        /// </summary>
        public ClassDbField Field(string name)
        {
            return Dataset.Field(name);
        }

        /// <summary>
        /// Copies each bound field's value, as returned by GetNoSpacesValue, into its box. Only
        /// direct children of the form are visited, so boxes inside panels or other containers are
        /// not filled.
        /// </summary>
        public virtual void FillEdit()
        {
            bool rdo;
            bool en;
            foreach (Control control in Controls)
            {
                // Exact type comparison: a TextBoxFi, although derived from TextBoxDb, does not
                // match here and is handled by the second branch, and any further subclass matches
                // neither.
                if (control.GetType() == System.Type.GetType("Sense.TextBoxDb"))
                {
                    ((TextBoxDb)control).Text = ((TextBoxDb)control).DbField.GetNoSpacesValue();
                    // Right-aligned boxes put the caret after the last character so the end of a
                    // long value stays in view.
                    if (((TextBoxDb)control).TextAlign == HorizontalAlignment.Right)
                    {
                        ((TextBoxDb)control).SelectionStart = ((TextBoxDb)control).Text.Length;
                        ((TextBoxDb)control).ScrollToCaret();
                        ((TextBoxDb)control).Refresh();
                    }
                    // Left-aligned boxes scroll back to the start. ReadOnly and Enabled are saved,
                    // forced on for the scroll and restored afterwards, and any exception from the
                    // selection calls is swallowed so the restore still happens.
                    if (((TextBoxDb)control).TextAlign == HorizontalAlignment.Left)
                    {
                        rdo = ((TextBoxDb)control).ReadOnly;
                        en = ((TextBoxDb)control).Enabled;
                        ((TextBoxDb)control).ReadOnly = false;
                        ((TextBoxDb)control).Enabled = true;
                        try
                        {
                            ((TextBoxDb)control).SelectionStart = 0;
                            ((TextBoxDb)control).SelectionLength = 0;
                            ((TextBoxDb)control).ScrollToCaret();
                            ((TextBoxDb)control).Refresh();
                        }
                        catch
                        {
                        }
                        ((TextBoxDb)control).ReadOnly = rdo;
                        ((TextBoxDb)control).Enabled = en;
                    }
                }
                // TextBoxFi boxes only get their text; no caret or scroll handling is done for
                // them.
                if (control.GetType() == System.Type.GetType("Sense.TextBoxFi"))
                {
                    ((TextBoxFi)control).Text = ((TextBoxFi)control).DbField.GetNoSpacesValue();
                }
            }
        }

        /// <summary>
        /// Reloads the dataset, treats the result as unchanged and pushes the values into the
        /// boxes.
        /// </summary>
        public virtual void Read()
        {
            bChanged = false;
            Dataset.Read();
            FillEdit();
        }

        /// <summary>
        /// Same sequence as Read, but the dataset's fields are emptied instead of reloaded.
        /// </summary>
        public virtual void ClearFields()
        {
            bChanged = false;
            Dataset.ClearFields();
            FillEdit();
        }

        /// <summary>
        /// Validation hook for SaveDs: return the first box whose value is not acceptable, or null
        /// to allow saving. The base accepts everything.
        /// </summary>
        protected virtual TextBoxDb Test()
        {
            return null;
        }

        #region switch planes

        /// <summary>
        /// Empty hooks for moving between planes; subclasses supply the behaviour.
        /// </summary>
        public virtual void MovePrev()
        {

        }

        public virtual void MoveNext()
        {

        }

        /// <summary>
        /// Plane number handed to each box's ShowField by ShowPage and by TextBoxFi when it shows
        /// its KluppeField.
        /// </summary>
        public uint Page
        {
            get { return page; }
            set { page = value; }
        }
    
        /// <summary>
        /// Each TextBoxDb and TextBoxFi child decides through ShowField(Page) how it appears for
        /// the current plane. The same exact-type matching as in FillEdit applies.
        /// </summary>
        public virtual void ShowPage()
        {
            foreach (Control control in this.Controls)
            {
                if (control.GetType() == System.Type.GetType("Sense.TextBoxDb"))
                {
                    ((TextBoxDb)control).ShowField(Page);
                }
                if (control.GetType() == System.Type.GetType("Sense.TextBoxFi"))
                {
                    ((TextBoxFi)control).ShowField(Page);
                }

            }
        }
        #endregion switch planes

        /// <summary>
        /// Called by ClassKeyboard after it writes a value into a box, and by TextBoxFi after it
        /// splits a number, always with the DbField name of the box that changed. The base only
        /// clears LastFocused, so overrides that recalculate dependent fields should call it as
        /// well.
        /// </summary>
        public virtual void Calc(string lastfield)
        {
            LastFocused = null;
        }

        /// <summary>
        /// Empty hook for subclasses.
        /// </summary>
        public virtual void FieldEntered(string lastfield)
        {
        }

        /// <summary>
        /// Called by ClassKeyboard when a Jump key targets a box that already has focus, before
        /// Focus is called on it again.
        /// </summary>
        public virtual void FieldEnteredEx(string lastfield)
        {
        }

        /// <summary>
        /// Empty hook taking a keyboard; subclasses supply the behaviour.
        /// </summary>
        public virtual void ShowPageEx(ClassKeyboard keyb)
        {
        }
        #region Component Designer generated code

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-style setup: a 300 by 400 client area with automatic scaling turned off, since
        /// the keyboard does its own scaling through fFactorX/fFactorY.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormDb
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(300, 400);
            this.Name = "FormDb";
            this.Text = "FormDb";
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }


    /// <summary>
    /// Touch keyboard drawn directly onto a FormKeyb or its keybpanel. Key rectangles are in
    /// unscaled units relative to the keyboard's Left/Top. The optional value list (text_array with
    /// a parallel long or text value array) is shown page_length entries at a time.
    /// </summary>
    public class ClassKeyboard
    {
        private int indextext;
        private int left;
        private int top;
        private int width;
        private int height;
        /// <summary>
        /// 1-based page of the value list; stays 0 with the plain constructor.
        /// </summary>
        public int act_page;
        public int tot_pages;
        /// <summary>
        /// Number of value-list entries per page, used to turn a key's Index into an array
        /// position.
        /// </summary>
        public int page_length;
        /// <summary>
        /// Labels of the value-list entries; a null label marks an empty slot that writes nothing
        /// when its key is pressed.
        /// </summary>
        public string[] text_array;
        public long[] value_long_array;
        public string[] value_text_array;
        /// <summary>
        /// Name of the form control that receives value-list picks; matched against Control.Name in
        /// MouseUp.
        /// </summary>
        private string editbox;

        private bool pressed;
        /// <summary>
        /// Index into keys of the key being held, or -1 when no key is held.
        /// </summary>
        private int pressedkey = -1;
        public ClassKey[] keys;
        /// <summary>
        /// Starts on: while set, keys that have a Text2 send Text2's first character instead of
        /// Text1's.
        /// </summary>
        private bool shift = true;
        private bool insert = true;
        private bool pagination = true;
        private ClassKeyboard with_keyboard;
        /// <summary>
        /// Fill colour for the whole keyboard rectangle in PaintKeyboard.
        /// </summary>
        public Color BackColor = Color.Black;
        
        #region Realtime

        /// <summary>
        /// Area the timer invalidates on its next tick, in form coordinates or, when Panel is set,
        /// panel coordinates; mForm is the form it belongs to.
        /// </summary>
        private Rectangle mRect;
        private FormKeyb mForm;
        private System.Windows.Forms.Timer mKeyTimer;
        #endregion

        #region Constructors
        /// <summary>
        /// Keyboard without a value list: tot_pages is 0, so page_down never moves and the swipe
        /// paging in MouseUp never fires.
        /// </summary>
        public ClassKeyboard(ClassAppBase app, int x, int y, int cx, int cy, ClassKey[] keys_array, ClassKeyboard with)
        {
            
            left = x;
            top = y;
            width = cx;
            height = cy;
            keys = keys_array;
            tot_pages = 0;
            with_keyboard = with;
            panel = false;
            InitTimer();            
        }

        /// <summary>
        /// Value-list keyboard whose picks write long values; paging starts on page 1 and
        /// value_text_array stays null, so only the long branch in MouseUp can apply.
        /// </summary>
        public ClassKeyboard(ClassAppBase app, int x, int y, int cx, int cy, ClassKey[] keys_array,  string[] key_text_array, long[] key_long_array, string control, int length, int pages, ClassKeyboard with)
        {

            left = x;
            top = y;
            width = cx;
            height = cy;
            keys = keys_array;
            page_length = length;
            act_page = 1;
            tot_pages = pages;
            text_array = key_text_array;
            value_long_array = key_long_array;
            value_text_array = null;
            editbox = control;
            with_keyboard = with;
            panel = false;
            InitTimer();            
        }

        /// <summary>
        /// Value-list keyboard whose picks write strings; here value_long_array stays null, so only
        /// the text branch in MouseUp can apply.
        /// </summary>
        public ClassKeyboard(ClassAppBase app, int x, int y, int cx, int cy, ClassKey[] keys_array, string[] key_text_array, string[] key_textvalue_array, string control, int length, int pages, ClassKeyboard with)
        {

            left = x;
            top = y;
            width = cx;
            height = cy;
            keys = keys_array;
            page_length = length;
            act_page = 1;
            tot_pages = pages;
            text_array = key_text_array;
            value_long_array = null;
            value_text_array = key_textvalue_array;
 
            editbox = control;
            with_keyboard = with;
            panel = false;
            InitTimer();            
        }

        /// <summary>
        /// One-shot timer with a 2 ms interval. Its tick turns it off and invalidates mRect, so the
        /// repaint is queued through the message loop after the current mouse handler has finished
        /// instead of running inside it.
        /// </summary>
        void InitTimer()
        {
            mKeyTimer = new System.Windows.Forms.Timer();
            mKeyTimer.Tick += new EventHandler(mKeyTimer_Tick);
            mKeyTimer.Interval = 2;
            mKeyTimer.Enabled = false;
        }
        #endregion


        #region Property
        public int IndexText
        {
            get { return indextext; }
            set { indextext = value; }
        }
        public int Left
        {
            get { return left; }
            set { left = value; }
        }
        public int Top
        {
            get { return top; }
            set { top = value; }
        }
        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        public int Height
        {
            get { return height; }
            set { height = value; }
        }
        public string EditBox
        {
            get { return editbox; }
            set { editbox = value; }
        }
        /// <summary>
        /// Set by MouseDown when a key is hit and cleared at the start of handling in MouseUp.
        /// </summary>
        public bool Pressed
        {
            get { return pressed; }
            set { pressed = value; }
        }
        public int PressedKey
        {
            get { return pressedkey; }
            set { pressedkey = value; }
        }
        public bool Shift
        {
            get { return shift; }
            set { shift = value; }
        }
        public bool Insert
        {
            get { return insert; }
            set { insert = value; }
        }
        public ClassKeyboard With_Keyboard
        {
            get { return with_keyboard; }
            set { with_keyboard = value; }
        }
        public bool Pagination
        {
            get { return pagination; }
            set { pagination = value; }
        }
        #endregion


        #region MouseInteraction
        /// <summary>
        /// Background scaled from unscaled units, for example Left 10 with fFactorX 1.5 fills from
        /// x 15. While a key is held only that key is painted, in pressed state, on top of the
        /// fill; otherwise all keys are painted in normal state.
        /// </summary>
        public void PaintKeyboard(FormKeyb form, System.Drawing.Graphics g)
        {           
            g.FillRectangle(new SolidBrush(BackColor), (int)(Left * form.theApp.fFactorX), (int)(Top * form.theApp.fFactorY), (int)(Width * form.theApp.fFactorX), (int)(Height * form.theApp.fFactorY));
            if (PressedKey > -1)
            {
                keys[PressedKey].PaintKey(form, g, this, true, Pressed, PressedKey); 
            }
            else
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    keys[i].PaintKey(form, g, this, (PressedKey == i), Pressed, i);
                }
            }
 
        }
        /// <summary>
        /// Raw Y positions, before scaling, of the last touch-down and touch-up; MouseUp compares
        /// them to detect a vertical swipe.
        /// </summary>
        int downY;
        int upY;

        /// <summary>
        /// Turns screen pixels into layout units, for example x 150 with fFactorX 1.5 gives 100. In
        /// panel mode the panel's own position is added back.
        /// </summary>
        public void MouseDown(FormKeyb form, int x, int y)
        {

            downY = y;

            x = (int)(x / form.theApp.fFactorX);
            y = (int)(y / form.theApp.fFactorY);
            if (Panel)
            {
                x = x + (int)(form.keybpanel.Left / form.theApp.fFactorX);
                y = y + (int)(form.keybpanel.Top / form.theApp.fFactorY);
            }


            // A touch while a key is still marked from an earlier press only clears that mark; the
            // touch itself is ignored.
            if (Pressed || PressedKey > -1)
            {
                Pressed = false;
                PressedKey = -1;
                return;
            }

            // Both edges count as inside. The key loop does not stop at the first hit, so where
            // two keys share an edge the one later in the array ends up pressed.
            if (x >= left && x <= left + width && y >= top && y <= top + height)
            {
                x = x - left;
                y = y - top;

                for (int i = 0; i < keys.Length; i++)
                {
                    if (x >= keys[i].Left && x <= keys[i].Left + keys[i].Width &&
                        y >= keys[i].Top && y <= keys[i].Top + keys[i].Height)
                    {
                        Pressed = true;
                        PressedKey = i;
                        // The click sound is played only for single-character keys (no Text2) that
                        // are not cursor, delete or tab keys.
                        if (keys[PressedKey].Text2 == null &&
                            keys[PressedKey].Control != "btLeft" && keys[PressedKey].Control != "btRight" &&
                            keys[PressedKey].Control != "btUp" && keys[PressedKey].Control != "btDown" &&
                            keys[PressedKey].Control != "btDel" &&  keys[PressedKey].Control != "btTab")
                        {
                            form.theApp.PlayKeyboard();       
                        }
                            // The hit key's rectangle, widened by one pixel on each side, is
                            // queued for repaint so it shows as pressed.
                            mForm = form;
                            if (Panel)
                            {
                                mRect = new System.Drawing.Rectangle((int)(keys[i].Left * form.theApp.fFactorX) - 1, (int)(keys[i].Top * form.theApp.fFactorY) - 1, (int)(keys[i].Width * form.theApp.fFactorX) + 2, (int)(keys[i].Height * form.theApp.fFactorY) + 2);
                            }
                            else
                            {
                                mRect = new System.Drawing.Rectangle((int)((Left + keys[i].Left) * form.theApp.fFactorX) - 1, (int)((Top + keys[i].Top) * form.theApp.fFactorY) - 1, (int)(keys[i].Width * form.theApp.fFactorX) + 2, (int)(keys[i].Height * form.theApp.fFactorY) + 2);
                            }
                            mKeyTimer.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a key press was consumed. It returns false when no key was held, or
        /// when the finger was released outside the held key, after any swipe paging has been sent.
        /// </summary>
        public bool MouseUp(FormKeyb form, int x, int y)
        {
            upY = y;

            x = (int)(x / form.theApp.fFactorX);
            y = (int)(y / form.theApp.fFactorY);
            if (Panel)
            {
                x = x + (int)(form.keybpanel.Left / form.theApp.fFactorX);
                y = y + (int)(form.keybpanel.Top / form.theApp.fFactorY);
            }
            // Release without a matching press resets both press fields and does nothing else.
            if (!Pressed || PressedKey == -1)
            {
                Pressed = false;
                PressedKey = -1;
                return false;
            }

            
            // Clears the pressed look first and queues the key's rectangle for repaint, before
            // deciding what the key does.
            Pressed = false;
                mForm = form;
                if (Panel)
                {
                    mRect = new System.Drawing.Rectangle((int)(keys[PressedKey].Left * form.theApp.fFactorX) - 1, (int)(keys[PressedKey].Top * form.theApp.fFactorY) - 1, (int)(keys[PressedKey].Width * form.theApp.fFactorX) + 2, (int)(keys[PressedKey].Height * form.theApp.fFactorY) + 2);
                }
                else
                {
                    mRect = new System.Drawing.Rectangle((int)((Left + keys[PressedKey].Left) * form.theApp.fFactorX) - 1, (int)((Top + keys[PressedKey].Top) * form.theApp.fFactorY) - 1, (int)(keys[PressedKey].Width * form.theApp.fFactorX) + 2, (int)(keys[PressedKey].Height * form.theApp.fFactorY) + 2);
                }
                mKeyTimer.Enabled = true;
            // The release counts only if it lands inside the same key that was pressed; otherwise
            // control falls through to the swipe check at the end.
            x = x - left;
            y = y - top;

            if (x >= keys[PressedKey].Left && x <= keys[PressedKey].Left + keys[PressedKey].Width &&
                y >= keys[PressedKey].Top && y <= keys[PressedKey].Top + keys[PressedKey].Height)
            {
                // Keys with a Control name perform a named action; the checks below run in order
                // and several of them return early.
                if (keys[PressedKey].Control != null)
                {
                    // Moves forward only while pages remain, and then repaints the whole keyboard
                    // for the new page. On the last page the key falls through to the control
                    // lookup below.
                    if (keys[PressedKey].Control == "page_down" && act_page < tot_pages)
                    {
                        act_page++;
                        PressedKey = -1;
 
                        mForm = form;
                        if (Panel)
                        {
                            // In panel mode the keyboard rectangle starts at the panel origin, so
                            // 0,0 is used instead of Left/Top.
                            mRect = new System.Drawing.Rectangle((int)(0 * form.theApp.fFactorX) - 1, (int)(0 * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                        }
                        else
                        {
                            mRect = new System.Drawing.Rectangle((int)(Left * form.theApp.fFactorX) - 1, (int)(Top * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                        }
                        mKeyTimer.Enabled = true;
                        
                        return true;
                    }
                    // Mirror of page_down: it moves back only from page 2 or later, otherwise it
                    // falls through.
                    if (keys[PressedKey].Control == "page_up" && act_page > 1)
                    {
                        act_page--;
                        PressedKey = -1;
                        mForm = form;
                        if (Panel)
                        {
                            mRect = new System.Drawing.Rectangle((int)(0 * form.theApp.fFactorX) - 1, (int)(0 * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                        }
                        else
                        {
                            mRect = new System.Drawing.Rectangle((int)(Left * form.theApp.fFactorX) - 1, (int)(Top * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                        }
                        mKeyTimer.Enabled = true;
                        return true;
                    }
                    // Toggles Shift and repaints the whole keyboard so the labels change. There is
                    // no return here, so the control lookup below still runs for the same name.
                    if (keys[PressedKey].Control == "btShift")
                    {
                        Shift = !Shift;
                        mForm = form;
                        if (Panel)
                        {
                            mRect = new System.Drawing.Rectangle((int)(0 * form.theApp.fFactorX) - 1, (int)(0 * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                        }
                        else
                        {
                            mRect = new System.Drawing.Rectangle((int)(Left * form.theApp.fFactorX) - 1, (int)(Top * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                        }
                        mKeyTimer.Enabled = true;
                    }
                    // Toggles Insert without a repaint.
                    if (keys[PressedKey].Control == "btInsert")
                    {
                        Insert = !Insert;
                    }
                    // Hands off to the form's own handler for switching key sets and returns at
                    // once.
                    if (keys[PressedKey].Control == "bt123")
                    {
                        PressedKey = -1;
                        form.bt123_Click(null, null);
                        return true;
                    }
                    if (keys[PressedKey].Control == "btSonder")
                    {
                        PressedKey = -1;
                        form.btSonder_Click(null, null);
                        return true;  
                    }
                    // Only direct children of the form are searched by name; the search stops
                    // after the first control with a matching name.
                    foreach (Control control in form.Controls)
                    {
                        if (control.Name == keys[PressedKey].Control)
                        {
                            // Button targets are clicked. PressedKey is reset before the click so
                            // handlers see no held key.
                            if (control.GetType() == System.Type.GetType("Sense.MyButton") || control.GetType() == System.Type.GetType("Sense.ButtonKeyb"))
                            {
                                PressedKey = -1;
                                if (control is MyButton) ((MyButton)control).PerformClick(); else ((ButtonKeyb)control).PerformClick();
                            }
                            else
                                if ((control.GetType() == System.Type.GetType("Sense.TextBoxMasked") 
                                    ||  control.GetType() == System.Type.GetType("Sense.TextBoxDb")
                                    || control.GetType() == System.Type.GetType("Sense.TextBoxFi"))
                                    && keys[PressedKey].Text1 != null )
                                {
                                    // The form passed in must be a FormDb for this branch. Text
                                    // fields get Text1 as a string; numeric fields get it
                                    // converted to an integer, so "7" becomes 7.
                                    if (((TextBoxMasked)control).ValidateFor == ValidationType.Text)
                                    {
                                        ((TextBoxMasked)control).SetValue(keys[PressedKey].Text1);
                                    }
                                    if (((TextBoxMasked)control).ValidateFor == ValidationType.Numeric)
                                    {
                                        ((TextBoxMasked)control).SetValue(System.Convert.ToInt32(keys[PressedKey].Text1));
                                    }
                                    // Records the key's IndexText and marks the form changed. Calc
                                    // then receives the field's DbField name, and AfterInput is
                                    // called last.
                                    IndexText = keys[PressedKey].IndexText;
                                    ((FormDb)form).bChanged = true;
                                    PressedKey = -1;
                                    if (control.GetType() == System.Type.GetType("Sense.TextBoxDb"))
                                    {
                                        ((FormDb)form).Calc(((TextBoxDb)control).DbField.Name);
                                    }
                                    if (control.GetType() == System.Type.GetType("Sense.TextBoxFi"))
                                    {
                                        ((FormDb)form).Calc(((TextBoxFi)control).DbField.Name);
                                    }
                                    ((TextBoxMasked)control).AfterInput();
                                }
                            break;
                        }
                    }
                        // Any named key, found or not, ends as a consumed press.
                        PressedKey = -1;
                    return true;
                }
                else
                {
                    // Jump keys move focus to the named TextBoxDb/TextBoxFi. If that box is
                    // already focused, FieldEnteredEx gets its field name first.
                    if (keys[PressedKey].Jump != null)
                    {
                        foreach (Control control in form.Controls)
                        {
                            if (control.Name == keys[PressedKey].Jump)
                            {
                                if (control.GetType() == System.Type.GetType("Sense.TextBoxDb"))
                                {
                                    if (((TextBoxDb)control).Focused)
                                    {
                                        ((FormDb)form).FieldEnteredEx(((TextBoxDb)control).DbField.Name);
                                    }
                                    ((TextBoxDb)control).Focus();
                                }
                                if (control.GetType() == System.Type.GetType("Sense.TextBoxFi"))
                                {
                                    if (((TextBoxFi)control).Focused)
                                    {
                                        ((FormDb)form).FieldEnteredEx(((TextBoxFi)control).DbField.Name);
                                    }
                                    ((TextBoxFi)control).Focus();
                                }
                                PressedKey = -1;
                                return true;
                            }
                        }
                        // A Jump name with no matching control is still reported as consumed.
                        PressedKey = -1;
                        return true;
                    }
                    else
                    {
                        // Value-list key: its Index is offset by the current page, for example
                        // page 2 with page_length 8 and Index 3 reads entry 11. The bounds check
                        // is made against the value array's length.
                        if (keys[PressedKey].Index != -1)
                        {
                            foreach (Control control in form.Controls)
                            {
                                if (control.Name == editbox)
                                {
                                    // Long-valued list: the value is written into the EditBox
                                    // control, the form is marked changed, Calc runs with the
                                    // field's name, and then AfterInput is called.
                                    if (value_long_array != null && ((act_page - 1) * page_length + keys[PressedKey].Index) < value_long_array.GetLength(0))
                                    {
                                        if (text_array[(act_page-1) * page_length + keys[PressedKey].Index] == null)
                                        {
                                            PressedKey = -1;
                                            return true;
                                        }
                                        ((TextBoxMasked)control).SetValue(value_long_array[(act_page - 1) * page_length + keys[PressedKey].Index]);
                                        ((FormDb)form).bChanged = true;
                                        if (control.GetType() == System.Type.GetType("Sense.TextBoxDb"))
                                        {
                                            ((FormDb)form).Calc(((TextBoxDb)control).DbField.Name);
                                        }
                                        if (control.GetType() == System.Type.GetType("Sense.TextBoxFi"))
                                        {
                                            ((FormDb)form).Calc(((TextBoxFi)control).DbField.Name);
                                        }
                                        ((TextBoxMasked)control).AfterInput();
                                    }
                                    // Text-valued list: same steps as the long branch, except for
                                    // the special entry handled below.
                                    if (value_text_array != null && ((act_page - 1) * page_length + keys[PressedKey].Index) < value_text_array.GetLength(0))
                                    {
                                        if (text_array[(act_page - 1) * page_length + keys[PressedKey].Index] == null)
                                        {
                                            PressedKey = -1;
                                            return true;
                                        }
                                        // The entry whose value is "< ABC >" switches the form to
                                        // the alphabetic keyboard instead of writing a value.
                                        if (value_text_array[(act_page - 1) * page_length + keys[PressedKey].Index] == "< ABC >")
                                        {
                                            form.SetAlphaKeyboard();
                                            PressedKey = -1;
                                            return true;
                                        }
                                        ((TextBoxMasked)control).SetValue(value_text_array[(act_page - 1) * page_length + keys[PressedKey].Index]);
                                        ((FormDb)form).bChanged = true;
                                        if (control.GetType() == System.Type.GetType("Sense.TextBoxDb"))
                                        {
                                            ((FormDb)form).Calc(((TextBoxDb)control).DbField.Name);
                                        }
                                        if (control.GetType() == System.Type.GetType("Sense.TextBoxFi"))
                                        {
                                            ((FormDb)form).Calc(((TextBoxFi)control).DbField.Name);
                                        }
                                        ((TextBoxMasked)control).AfterInput();
                                    }
                                    // A matching EditBox ends the press whether or not an entry
                                    // was written.
                                    PressedKey = -1;
                                    return true;
                                }
                            }
                            PressedKey = -1;
                            return true;
                        }
                        else
                        {
                            // Character key: the characters in SonderZeichen's list are sent
                            // there. Otherwise a character is sent only when the key has a Text2
                            // (Text2 when Shift is on, else Text1); a key with only a Text1
                            // outside that list sends nothing here.
                            if (keys[PressedKey].Text1 != "")
                            {
                                if (SonderZeichen(PressedKey))
                                {
                                    PressedKey = -1;
                                    return true;
                                }
                                else
                                {
                                    if (keys[PressedKey].Text2 != null)
                                    {
                                        if (Shift)
                                        {
                                            Externals.SendChar(keys[PressedKey].Text2[0]);
                                        }
                                        else
                                        {
                                            Externals.SendChar(keys[PressedKey].Text1[0]);
                                        }
                                    }
                                }
                            }
                            PressedKey = -1;
                            return true;
                        }
                    }
                }

            }
            // Swipe paging applies only when the application enables it and the list has more than
            // one page. A release above the touch-down sends key code 40, a release below sends
            // 38, and no vertical movement sends nothing.
            if (form.theApp.bArrowsPage && tot_pages > 1)
            {
                if (upY - downY < 0)
                {
                    Externals.keybd_event(40, 0, 0, 0);
                }
                if (upY - downY > 0)
                {
                    Externals.keybd_event(38, 0, 0, 0);
                }
            }
            PressedKey = -1;
            return false;
        }

        /// <summary>
        /// Picks the shifted character when Shift is on and the held key has a Text2, otherwise the
        /// key's Text1. Listed punctuation, umlauts, ß and € are sent at once and return true;
        /// anything else returns false so MouseUp decides.
        /// </summary>
        private bool SonderZeichen(int i)
        {
            char cc;
            if (Shift && keys[PressedKey].Text2 != null)
            {
                cc = keys[PressedKey].Text2[0];
            }
            else
            {
                cc = keys[PressedKey].Text1[0];
            }
            switch (cc)
            {
                case '!':
                case '"':
                case '#':
                case '$':
                case '%':
                case '&':
                case '\'':
                case '(':
                case ')':
                case '*':
                case '+':
                case ',':
                case '-':
                case '.':
                case '/':
                case ':':
                case ';':
                case '<':
                case '=':
                case '>':
                case '?':
                case '@':
                case '[':
                case '\\':
                case ']':
                case '^':
                case '_':
                case '{':
                case '|':
                case '}':
                case 'Ä':
                case 'Ö':
                case 'Ü':
                case 'ß':
                case 'ä':
                case 'ö':
                case 'ü':
                case '€':
                    Externals.SendChar(cc);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Invalidates one key, widened by a pixel on each side, in form coordinates with the
        /// keyboard's Left/Top offset; a null form is ignored.
        /// </summary>
        public void Refresh(int iKey, FormKeyb form)
        {
            if (form != null)
            {
                Rectangle r = new System.Drawing.Rectangle((int)((Left + keys[iKey].Left) * form.theApp.fFactorX) - 1, (int)((Top + keys[iKey].Top) * form.theApp.fFactorY) - 1, (int)(keys[iKey].Width * form.theApp.fFactorX) + 2, (int)(keys[iKey].Height * form.theApp.fFactorY) + 2);
                form.Invalidate(r);
            }
        }
        #endregion MouseInteraction
        /// <summary>
        /// Chooses whether touches are shifted by keybpanel's position and whether repaints go to
        /// the panel or to the form.
        /// </summary>
        private bool panel = false;
        /// <summary>
        /// Panel: wenn gesetzt, Koordinaten relativ zu Panel 
        /// </summary>
        public bool Panel 
        {
            get { return panel; }
            set { panel = value; }
        }
        private ClassKeyboard behind;
        public ClassKeyboard Behind
        {
            get { return behind; }
            set { behind = value; }
        }

        /// <summary>
        /// Runs once per press or release: it turns itself off, then invalidates mRect on the panel
        /// or on the form, depending on Panel.
        /// </summary>
        private void mKeyTimer_Tick(object sender, EventArgs e)
        {
            mKeyTimer.Enabled = false;
            if (Panel)
            {
                mForm.keybpanel.Invalidate(mRect);
            }
            else
            {
                mForm.Invalidate(mRect);
            }
        }
    }

    /// <summary>
    /// Box whose typing can split into a paired length box. The two SetProperties overloads must be
    /// used so that the length box is known before any key press or focus loss.
    /// </summary>
    public class TextBoxFi: TextBoxDb
    {
        /// <summary>
        /// Paired box that receives the leading part of the typed number; it is set by
        /// SetProperties and read without a null check afterwards.
        /// </summary>
        private TextBoxDb lengthfield;
        // Kluppe (Messgerät) aktiv: Eingaben gehen in das verborgene KluppeField
        public bool KluppeAktiv;
        public TextBoxDb KluppeField;

        /// <summary>
        /// Both arguments are ignored; only the parameterless constructor runs.
        /// </summary>
        public TextBoxFi(ClassAppBase app, FormDb dlg) : this()
        { 
        }

        public TextBoxFi(): base()
        {
        }

        /// <summary>
        /// Sets up the base box for a plane, fixes this box at one decimal and copies the length
        /// field's After value into its LengthFieldDecimals.
        /// </summary>
        public void SetProperties(ClassDbField field, uint plane, ClassKeyboard keyb, MyLabel lab, TextBoxDb after, TextBoxDb len, int tabindex)
        {
            SetProperties(field, plane, keyb, lab, after, tabindex);
            lengthfield = len;
            DecimalPlaces = 1;
            lengthfield.LengthFieldDecimals = lengthfield.DbField.After;
        }

        /// <summary>
        /// Same as the plane overload, but sets up the base box from edit-mode flags.
        /// </summary>
        public void SetProperties(ClassDbField field, EditModeFlags flags, ClassKeyboard keyb, MyLabel lab, TextBoxDb after, TextBoxDb len, int tabindex)
        {
            SetProperties(field, flags, keyb, lab, after, tabindex);
            lengthfield = len;
            DecimalPlaces = 1;
            lengthfield.LengthFieldDecimals = lengthfield.DbField.After;
        }

        /// <summary>
        /// BeginInvoke needs a window handle, so the deferred call is skipped while none exists.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (IsHandleCreated)
            {
                // nach dem Fokuswechsel, wie SelectAllOnTimer: die Masken setzen KluppeAktiv erst nach dem Fokus auf den Durchmesser
                BeginInvoke(new MethodInvoker(KluppeFocus));
            }
        }

        /// <summary>
        /// Focused is checked again because focus may have moved before the deferred call ran.
        /// </summary>
        private void KluppeFocus()
        {
            if (KluppeAktiv && KluppeField != null && Focused)
            {
                // verborgenes Kluppenfeld auf der Seite des Durchmessers zeigen und freigeben (die Übernahme sperrt es)
                KluppeField.ShowField(Page);
                KluppeField.Enabled = true;
                KluppeField.Focus();
            }
        }

        /// <summary>
        /// Runs after base key handling and reads the resulting Text and caret position to decide
        /// whether the typed digits belong in the length box.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            try
            {
                NumberFormatInfo numberformat = new CultureInfo("de-DE", false).NumberFormat;
                numberformat.NumberDecimalSeparator = ".";

                double val = System.Convert.ToDouble(Text, numberformat);
            }
            catch
            {
            }
            // One digit plus a point, for example "4.": the length box gets "4. ", this box is
            // zeroed, and focus goes to the length box with its trailing space selected at
            // position 2. SelectAllOnTimer is off while focusing so that selection is kept.
            if (SelectionStart == 2 && Text[0] >= '0' && Text[0] <= '9' && Text[1] == '.')
            {
                lengthfield.Text = Text[0].ToString() + Text[1].ToString() + " ";
                SetValue(0);
                lengthfield.SelectAllOnTimer = false;
                lengthfield.DecimalPlaces = 1;
                lengthfield.Focus();
                lengthfield.SelectionStart = 2;
                lengthfield.SelectionLength = 1;
                lengthfield.Caret = 2;
                lengthfield.SelectAllOnTimer = true;
                return;
            }

            // Three characters "4.5": the whole text goes to the length box, this box is zeroed,
            // and focus visits the length box and then returns here.
            if (SelectionStart == 3)
            {
                if (Text[0] >= '0' && Text[0] <= '9' && Text[1] == '.' && Text[2] >= '0' && Text[2] <= '9')
                {
                    lengthfield.Text = Text;
                    lengthfield.DecimalPlaces = 1;
                    lengthfield.Focus();
                    SetValue(0);
                    Focus();
                    return;
                }
                else
                {
                    // Two digits plus a point, for example "12.": the length box gets "12. " with
                    // the space at position 3 selected, in the same way as the single-digit case.
                    if (Text[0] >= '0' && Text[0] <= '9' && Text[1] >= '0' && Text[1] <= '9' && Text[2] == '.')
                    {
                        lengthfield.Text = Text[0].ToString() + Text[1].ToString() + Text[2].ToString() + " ";
                        SetValue(0);
                        lengthfield.SelectAllOnTimer = false;
                        lengthfield.DecimalPlaces = 1;
                        lengthfield.Focus();
                        lengthfield.SelectionStart = 3;
                        lengthfield.SelectionLength = 1;
                        lengthfield.Caret = 3;
                        lengthfield.SelectAllOnTimer = true;
                        return;
                    }
                }
            }

            // Four selected digits, for example "1234": "12" goes to the length box, this box
            // becomes 34, and focus visits the length box and then returns here.
            if (SelectionStart == 0 && SelectionLength == 4 && Text[0] >= '0' && Text[0] <= '9' && Text[1] >= '0' && Text[1] <= '9' && Text[2] >= '0' && Text[2] <= '9' && Text[3] >= '0' && Text[3] <= '9')
            {
                lengthfield.Text = Text.Substring(0,2);
                lengthfield.DecimalPlaces = 1;
                lengthfield.Focus();
                SetValue(Int32.Parse(Text.Substring(2,2)));
                Focus();
            }
        }

        /// <summary>
        /// Trimmed text shorter than three characters takes normal lost-focus handling. A
        /// digit-point-digit text returns without base handling, keeping the value as typed.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            string st = Text.TrimEnd(' ');
            if (st.Length < 3)
            {
                base.OnLostFocus(e);
                return;
            }
            if (Text[0] >= '0' && Text[0] <= '9' && Text[1] == '.' && Text[2] >= '0' && Text[2] <= '9')
            {
                return;
            }

            // Integers above 199 are split. For "1234", After 1 puts 1234/100*10 = 120 into the
            // length box, After 2 puts 1200, and this box keeps 1234 % 100 = 34. Calc then runs on
            // the form parent with the length field's name.
            try
            {
                if (Int32.Parse(Text) > 199)
                {
                    if (lengthfield.DbField.After == 1)
                    {
                        lengthfield.SetValue(Int32.Parse(Text) / 100 * 10);
                    }
                    if (lengthfield.DbField.After == 2)
                    {
                        lengthfield.SetValue(Int32.Parse(Text) / 100 * 100);
                    }
                    Text = (Int32.Parse(Text) % 100).ToString();
                    ((FormDb)Parent).Calc(lengthfield.DbField.Name);
                    base.OnLostFocus(e);
                }
                else
                {
                    // Integers up to 199 stay in this box unchanged. Text that does not parse as
                    // an integer ends in the empty catch, so base lost-focus handling does not run
                    // for it.
                    base.OnLostFocus(e);
                }
            }
            catch
            {
            }
         }
    }
} 

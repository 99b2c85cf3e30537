/*
 * Describes one on-screen keyboard key and paints it: its position and size relative to its
 * keyboard, its texts, command and jump strings, its icons and its appearance flags. Each
 * constructor sets the geometry and content first, then calls SetFlags, which resets the colours
 * and derives the font from the flag bits, so any font or colour arguments are applied after that
 * call. PaintKey reads the owning keyboard's offset, shift state and paged text array, and scales
 * everything by the application's X, Y and font factors. It fills a two-colour gradient through a
 * device context, then draws the icon and the text on top. A pressed key swaps the gradient
 * colours and uses the pressed icon.
 */
namespace Sense
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Drawing.Imaging;

    public class ClassKey : System.ICloneable
    {
        int index, indextext;
        int left, top, width, height, right, bottom;
        string text1, text2;
        string control, jump;
        int flags;
        System.Drawing.Font textfont;
        Color textcolor, bgrcolor, bgrcolor2;
        Bitmap icon;
        Bitmap icon_pressed;

        public object Clone()
        {
            // Shallow copy: the clone shares the same Font and Bitmap objects with the original,
            // so disposing or changing them affects both keys.
            return this.MemberwiseClone();
        }

        // leere Taste, Felder werden einzeln gesetzt (Tastatur aus der Konfiguration)
        public ClassKey() : this(0, 0, 0, 0, -1, 0)
        {
        }

        /// <summary>
        /// Indexed key: with idx above -1, PaintKey takes the text from the keyboard's text_array
        /// for the current page instead of Text1 or Text2. Icons, texts and commands all start
        /// null.
        /// </summary>
        public ClassKey(int x, int y, int cx, int cy, int idx, int keyflags)
        {
            Left = x;
            Top = y;
            Width = cx;
            Height = cy;
            Index = idx;
            Text1 = null;
            Text2 = null;
            Control = null;
            Jump = null;
            Icon = null;
            // Flags must be assigned before SetFlags, because SetFlags reads it to pick the font
            // style and size.
            Flags = keyflags;
            SetFlags();
            
        }

        public ClassKey(int x, int y, int cx, int cy, int idx, int keyflags
                        , System.Drawing.Font keyfont, Color keytextcolor, Color keybgrcolor, Color keybgrcolor2)
        {
            Left = x;
            Top = y;
            Width = cx;
            Height = cy;
            Index = idx;
            Text1 = null;
            Text2 = null;
            Control = null;
            Jump = null;
            Icon = null;
            Flags = keyflags;
            SetFlags();

            // Assigned after SetFlags, which would otherwise overwrite these values with its
            // defaults: black text, white and gray background, and a flag-derived font.
            TextFont = keyfont;
            TextColor = keytextcolor;
            BgrColor = keybgrcolor;
            BgrColor2 = keybgrcolor2;
        }

        /// <summary>
        /// Free-text key: Index -1 makes PaintKey show Text1, or Text2 while shift is active and
        /// Text2 is not null.
        /// </summary>
        public ClassKey(int x, int y, int cx, int cy, string key_text1, string key_text2, int keyflags, params Bitmap[] bitmap)
        {
            Left = x;
            Top = y;
            Width = cx;
            Height = cy;
            Index = -1;
            Text1 = key_text1;
            Text2 = key_text2;
            Control = null;
            Jump = null;

            // An explicitly passed null array clears both icons. An empty array leaves them at
            // their default null.
            if (bitmap == null)
            {
                Icon = null;
                Icon_Pressed = null;
            }
            else
            {
                // The first bitmap becomes Icon and the second Icon_Pressed, and any further
                // bitmaps are ignored. With a single bitmap, the key shows no icon while pressed,
                // because PaintKey does not fall back to Icon.
                for (int i = 0; i < bitmap.Length; i++)
                {
                    if (i == 0) { Icon = bitmap[i]; }
                    if (i == 1) { Icon_Pressed = bitmap[i]; }
                }
            }

            Flags = keyflags;
            SetFlags();

        }

        public ClassKey(int x, int y, int cx, int cy, string key_text1, string key_text2, int keyflags, System.Drawing.Font keyfont,
            Color keytextcolor, Color keybgrcolor, Color keybgrcolor2, params Bitmap[] bitmap)
        {
            Left = x;
            Top = y;
            Width = cx;
            Height = cy;
            Index = -1;
            Text1 = key_text1;
            Text2 = key_text2;
            Control = null;
            Jump = null;

            if (bitmap == null)
            {
                Icon = null;
                Icon_Pressed = null;
            }
            else
            {
                for (int i = 0; i < bitmap.Length; i++)
                {
                    if (i == 0) { Icon = bitmap[i]; }
                    if (i == 1) { Icon_Pressed = bitmap[i]; }
                }
            }

            Flags = keyflags;
            SetFlags();

            // Set after SetFlags so that the caller's font and colours replace the defaults.
            TextFont = keyfont;
            TextColor = keytextcolor;
            BgrColor = keybgrcolor;
            BgrColor2 = keybgrcolor2;
        }

        /// <summary>
        /// Command key: Text2 stays null, so shift never changes its caption, and Control and Jump
        /// carry the given identifiers.
        /// </summary>
        public ClassKey(int x, int y, int cx, int cy, string key_text1, string control_id, string jump_id, int keyflags, params Bitmap[] bitmap)
        {
            Left = x;
            Top = y;
            Width = cx;
            Height = cy;
            Index = -1;
            Text1 = key_text1;
            Text2 = null;
            Control = control_id;
            Jump = jump_id;

            if (bitmap == null)
            {
                Icon = null;
                Icon_Pressed = null;
            }
            else
            {
                for (int i = 0; i < bitmap.Length; i++)
                {
                    if (i == 0) { Icon = bitmap[i]; }
                    if (i == 1) { Icon_Pressed = bitmap[i]; }
                }
            }

            Flags = keyflags;
            SetFlags();

        }

        public ClassKey(int x, int y, int cx, int cy, string key_text1, string control_id, string jump_id, int keyflags,System.Drawing.Font keyfont,
            Color keytextcolor, Color keybgrcolor, Color keybgrcolor2, params Bitmap[] bitmap)
        {
            Left = x;
            Top = y;
            Width = cx;
            Height = cy;
            Index = -1;
            Text1 = key_text1;
            Text2 = null;
            Control = control_id;
            Jump = jump_id;

            if (bitmap == null)
            {
                Icon = null;
                Icon_Pressed = null;
            }
            else
            {
                for (int i = 0; i < bitmap.Length; i++)
                {
                    if (i == 0) { Icon = bitmap[i]; }
                    if (i == 1) { Icon_Pressed = bitmap[i]; }
                }
            }

            Flags = keyflags;
            SetFlags();

            // Set after SetFlags so that the caller's font and colours replace the defaults.
            TextFont = keyfont;
            TextColor = keytextcolor;
            BgrColor = keybgrcolor;
            BgrColor2 = keybgrcolor2;
        }

        /// <summary>
        /// Resets the colours to black text on a white-to-gray background and builds a sans-serif
        /// font from Flags. Calling it again after a constructor discards any custom font and
        /// colours.
        /// </summary>
        public void SetFlags()
        {

            //default
            TextColor = Color.Black;
            BgrColor = Color.White;
            BgrColor2 = Color.Gray;

            FontStyle style;
            float fsize;

            // Bit 16 selects regular weight. Without it the text is bold.
            if ((Flags & 16) > 0){ style = FontStyle.Regular; } else { style = FontStyle.Bold; }
            
            // The first matching bit wins, in the order 262144, 8, 2, 1. For example, Flags 10
            // (bits 8 and 2) gives 20, and Flags 0 gives the bold 12.5 default.
            if ((Flags & 262144) > 0) { fsize = 16.5F; }
            else if ((Flags & 8) > 0) { fsize = 20F; }
            else if ((Flags & 2) > 0) { fsize = 9F; }
            else if ((Flags & 1) > 0) { fsize = 7.5F; }
            else { fsize = 12.5F; }                                             //standard size, default

            TextFont = new Font(FontFamily.GenericSansSerif, fsize, style);

        }
                
        #region Properties


        //Key index 0-9, -1 = individual key
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public int IndexText
        {
            get { return indextext; }
            set { indextext = value; }
        }

        // Left coordinate, relative to top left corner of parent Keyboard area
        public int Left
        {
            get { return left; }
            set { left = value; }
        }

        // Top coordinate, relative to top left corner of parent Keyboard area
        public int Top
        {
            get { return top; }
            set { top = value; }
        }

        // Width of the key
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        // Height of the key
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        // Right coordinate, relative to top left corner of parent Keyboard area
        public int Right
        {
            // Derived, not stored: Left 10 and Width 50 give Right 60. Bottom works the same way
            // with Top and Height.
            get { return left + width; }
        }

        // Bottom coordinate, relative to top left corner of parent Keyboard area
        public int Bottom
        {
            get { return top + height; }
        }

        //Text to display
        public string Text1
        {
            get { return text1; }
            set { text1 = value; }
        }

        //Text to display, if shift is active
        public string Text2
        {
            get { return text2; }
            set { text2 = value; }
        }

        //Button function
        public string Control
        {
            get { return control; }
            set { control = value; }
        }

        //Jump to screen
        public string Jump
        {
            get { return jump; }
            set { jump = value; }
        }

        //Flags defining the appearance of the key
        public int Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        //the font used to display the text
        public System.Drawing.Font TextFont
        {
            get { return textfont; }
            set { textfont = value; }
        }
        
        //text color
        public Color TextColor
        {
            get { return textcolor; }
            set { textcolor = value; }
        }
        
        //Key's background inital color
        public Color BgrColor
        {
            get { return bgrcolor; }
            set { bgrcolor = value; }
        }

        //Key's background ending color
        public Color BgrColor2
        {
            get { return bgrcolor2; }
            set { bgrcolor2 = value; }
        }

        //Display this icon
        public Bitmap Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        //Display this icon while the key is pressed
        public Bitmap Icon_Pressed
        {
            get { return icon_pressed; }
            set { icon_pressed = value; }
        }

        #endregion

        /// <summary>
        /// Draws the key in three layers, in this order: gradient background, then the icon, then
        /// the text, so each later layer covers the earlier ones. Key coordinates are relative to
        /// the keyboard, so keyboard.Left/Top are added before scaling by fFactorX/fFactorY.
        /// </summary>
        public void PaintKey(FormBase form, Graphics g, ClassKeyboard keyboard, bool thiskey, bool pressed, int iKey)
        {

            //determine output string
            string n = this.TextFont.Name;
            float s = this.TextFont.Size;
            FontStyle f = this.TextFont.Style;

            // A scaled copy of TextFont is built for each paint. For example, size 12.5 with
            // fFactorFont 1.6 gives 12.5 × 1.6 × 0.6 = 12.
            System.Drawing.Font fnt = new Font(n, s * (float)form.theApp.fFactorFont * 0.6F, f);
                                    
            string keystring;
            RectangleF recta;

            //determine text for key
            if (Index > -1)
            {//old indexed style
                if (keyboard.text_array != null)
                {
                    // Page-relative lookup: with act_page 2, page_length 10 and Index 3, the
                    // position is 13. If text_array is shorter than 14, the caption is empty.
                    if (((keyboard.act_page - 1) * keyboard.page_length + Index) < keyboard.text_array.GetLength(0))
                    { keystring = keyboard.text_array[(keyboard.act_page - 1) * keyboard.page_length + Index]; }
                    else
                    { keystring = ""; }
                }
                else

                {keystring = ""; } 
            }
            else if (keyboard.Shift && (text2 != null)) { keystring = text2; } //writes text2 if shift active
            else {keystring = text1;}

            // The text is measured with the scaled font, so the dividing in xs and w below
            // converts the size back into unscaled key units before it is compared with Width and
            // Height.
            SizeF strsize = g.MeasureString(keystring, fnt);

            recta = new RectangleF((keyboard.Left + Left) * form.theApp.fFactorX, (keyboard.Top + Top) * form.theApp.fFactorY,
                Width * form.theApp.fFactorX, Height * form.theApp.fFactorY);

            //default text appearance
            StringFormat sf = new StringFormat();
            // Bit 32 aligns the text to the near side, otherwise bit 64 to the far side, otherwise
            // the text is centred. Bit 32768 also disables wrapping.
            if ((Flags & 32) > 0) { sf.Alignment = StringAlignment.Near; }
            else if ((Flags & 64) > 0) { sf.Alignment = StringAlignment.Far; }
            else { sf.Alignment = StringAlignment.Center; }
            if ((Flags & 32768) > 0) { sf.FormatFlags = StringFormatFlags.NoWrap; }
            
            float xs = strsize.Height / (float)form.theApp.fFactorY;
            float w = strsize.Width / (float)form.theApp.fFactorX;

            if ((Flags & 128) > 0) //Position to bottom
            {
                // Bit 128 keeps the text box at the key's top edge.
                recta = new RectangleF((keyboard.Left + Left) * form.theApp.fFactorX, (keyboard.Top + Top) * form.theApp.fFactorY,
                Width * form.theApp.fFactorX, Height * form.theApp.fFactorY);
            }
            else if ((Flags & 256) > 0) //Position to bottom 2/3
            {
                // Bit 256 starts the text box two thirds down the key. With Height 60, it starts
                // 40 units below Top.
                recta = new RectangleF((keyboard.Left + Left) * form.theApp.fFactorX, (keyboard.Top + Top + Height * 2 / 3) * form.theApp.fFactorY,
                Width * form.theApp.fFactorX, Height * form.theApp.fFactorY);
            }
            else if (((w < Width || (Flags & 32768) > 0))) //Position to center vertically to need width 
            {
                // The text fits on one line, or wrapping is off: it is centred vertically. With
                // Height 60 and a text height of 20, the box starts 20 units down.
                recta = new RectangleF((keyboard.Left + Left) * form.theApp.fFactorX, (keyboard.Top + Top + (Height - xs) / 2) * form.theApp.fFactorY,
                Width * form.theApp.fFactorX, Height * form.theApp.fFactorY);
            }
            else  //Position to center vertically to need width and hieght
            {
                // The text is wider than the key, so it is treated as two lines and centred with
                // twice the text height. With Height 60 and xs 20, the box starts 10 units down.
                recta = new RectangleF((keyboard.Left + Left) * form.theApp.fFactorX, (keyboard.Top + Top + (Height - xs * 2) / 2) * form.theApp.fFactorY,
                Width * form.theApp.fFactorX, Height * form.theApp.fFactorY);
            }

            
            Pen penfc = new Pen(this.TextColor);
            penfc.Width = 2;
            Pen penbc = new Pen(this.BgrColor);
            penbc.Width = 2;
            Pen penw = new Pen(Color.White);
            penw.Width = 2;
            SolidBrush sbrbgr = new SolidBrush(this.BgrColor);
            SolidBrush sbrfc = new SolidBrush(this.TextColor);

            // dw insets the gradient by one pixel on each side, so that a one-pixel edge of the
            // key is left unpainted.
            int dw = 1;
            // Bit 131072 draws a frame in the text colour one pixel outside the key, then removes
            // the inset so the gradient fills the whole key.
            if ((Flags & 131072) != 0) 
            {
                g.DrawRectangle(penfc, (int)((keyboard.Left + Left) * form.theApp.fFactorX - dw), (int)((keyboard.Top + Top) * form.theApp.fFactorY - dw), 
                    (int)(Width * form.theApp.fFactorX + dw * 2), (int)(Height * form.theApp.fFactorY + dw * 2));
                dw = 0;
            }
            
            // Bit 512 also removes the inset, without drawing a frame.
            if ((Flags & 512) != 0)       
            {
                dw = 0;
            }

            // Only the key reported as the current one and pressed gets the pressed look: reversed
            // gradient colours and Icon_Pressed.
            if ((thiskey == true) && (pressed != false))
            {
                RectangleF grecta = new RectangleF((keyboard.Left + left) * form.theApp.fFactorX+dw, (keyboard.Top + top) * form.theApp.fFactorY + dw,
                width * form.theApp.fFactorX - dw*2, height * form.theApp.fFactorY - dw * 2);
                // The colours are passed swapped, so the gradient runs from BgrColor2 to BgrColor.
                this.GradientPaint(form, g, grecta, this.BgrColor2, this.BgrColor);

                if (Icon_Pressed != null)
                {
                    Rectangle recti;
                    // Bit 65536 draws a square icon two thirds of the shorter side, centred in the
                    // key. For Width 90 and Height 60, the side is 40, placed 25 units in from the
                    // left and 10 units down.
                    if ((Flags & 65536) != 0)       //Icon centered, full size low
                    {
                        if (Width > Height)
                        {
                            recti = new Rectangle((int)((keyboard.Left + Left + (Width - Height*2/3)/2) * form.theApp.fFactorX), 
                                (int)((keyboard.Top + Top + Height/6) * form.theApp.fFactorY), (int)(Height * form.theApp.fFactorX * 2f/3f), 
                                (int)(Height * form.theApp.fFactorY * 2f / 3f));
                        }
                        else
                        {
                            recti = new Rectangle((int)((keyboard.Left + Left + Width/6) * form.theApp.fFactorX), 
                                (int)((keyboard.Top + Top + (Height - Width*2/3)/2) * form.theApp.fFactorY), (int)(Width * form.theApp.fFactorX * 2f/3f), 
                                (int)(Width * form.theApp.fFactorY * 2f / 3f));
                        }
                    }
                    else if ((Flags & 8192) != 0)       //dimentions empasizes squared
                    {
                        // Bit 8192 keeps the key's proportions at two thirds of its width and
                        // height, with a one-sixth margin on each side.
                        recti = new Rectangle((int)((keyboard.Left + Left + Width / 6) * form.theApp.fFactorX), 
                                (int)((keyboard.Top + Top + Height / 6) * form.theApp.fFactorY), (int)(Width * form.theApp.fFactorX * 2f / 3f), 
                                (int)(Height * form.theApp.fFactorY * 2f / 3f)); 
                    }
                    else if ((Flags & 16384) != 0)       //Full Size
                    {
                        // Bit 16384 stretches the icon over the whole key.
                        recti = new Rectangle((int)((keyboard.Left + Left) * form.theApp.fFactorX), (int)((keyboard.Top + Top) * form.theApp.fFactorY), 
                            (int)(Width * form.theApp.fFactorX), (int)(Height * form.theApp.fFactorY));
                    }
                    else //Standard with margin
                    {
                        // Default: half the width and half the height, placed a quarter of the
                        // width in and an eighth of the height down. For an 80 × 64 key, that is
                        // 40 × 32 at offset 20, 8.
                        recti = new Rectangle((int)((keyboard.Left + Left + Width / 4) * form.theApp.fFactorX), 
                            (int)((keyboard.Top + Top + Height / 8) * form.theApp.fFactorY), 
                            (int)(Width * form.theApp.fFactorX*1f / 2f), 
                            (int)(Height * form.theApp.fFactorY* 1f / 2f));
                    }

                    ImageAttributes imgAttr = new ImageAttributes();
					// The colour of the top-left pixel is used as the transparent key, so every
					// pixel of exactly that colour is left undrawn.
					Color c = this.Icon_Pressed.GetPixel(0, 0);
					imgAttr.SetColorKey(c, c);
					
                    g.DrawImage(
                        this.Icon_Pressed, recti, 0,
                          0, this.Icon_Pressed.Width, this.Icon_Pressed.Height, GraphicsUnit.Pixel, imgAttr);

                }                

                // Nothing is drawn for an empty caption. A null caption from Text1 does not match
                // "" and still reaches DrawString.
                if (keystring != "") { g.DrawString(keystring, fnt, sbrfc, recta, sf); }
            }
            else
            {
                RectangleF grecta = new RectangleF((keyboard.Left + left) * form.theApp.fFactorX+dw, (keyboard.Top + top) * form.theApp.fFactorY + dw,
                width * form.theApp.fFactorX - dw * 2, height * form.theApp.fFactorY - dw * 2);
                // Normal state: the gradient runs from BgrColor to BgrColor2, and the normal Icon
                // is drawn.
                this.GradientPaint(form, g, grecta, this.BgrColor, this.BgrColor2);

                if (Icon != null)
                {
                    Rectangle recti;
                    if ((Flags & 65536) != 0)       //Icon centered, full size low
                    {
                        if (Width > Height)
                        {
                            recti = new Rectangle((int)((keyboard.Left + Left + (Width - Height*2/3)/2) * form.theApp.fFactorX), 
                                (int)((keyboard.Top + Top + Height/6) * form.theApp.fFactorY), (int)(Height * form.theApp.fFactorX * 2f/3f), 
                                (int)(Height * form.theApp.fFactorY * 2f / 3f));
                        }
                        else
                        {
                            recti = new Rectangle((int)((keyboard.Left + Left + Width/6) * form.theApp.fFactorX), 
                                (int)((keyboard.Top + Top + (Height - Width*2/3)/2) * form.theApp.fFactorY), (int)(Width * form.theApp.fFactorX * 2f/3f), 
                                (int)(Width * form.theApp.fFactorY * 2f / 3f));
                        }
                    }
                    else if ((Flags & 8192) != 0)       //dimentions empasizes squared
                    {
                        recti = new Rectangle((int)((keyboard.Left + Left + Width / 6) * form.theApp.fFactorX), 
                                (int)((keyboard.Top + Top + Height / 6) * form.theApp.fFactorY), (int)(Width * form.theApp.fFactorX * 2f / 3f), 
                                (int)(Height * form.theApp.fFactorY * 2f / 3f)); 
                    }
                    else if ((Flags & 16384) != 0)       //Full Size
                    {
                        recti = new Rectangle((int)((keyboard.Left + Left) * form.theApp.fFactorX), (int)((keyboard.Top + Top) * form.theApp.fFactorY), 
                            (int)(Width * form.theApp.fFactorX), (int)(Height * form.theApp.fFactorY));
                    }
                    else
                    {
                        recti = new Rectangle((int)((keyboard.Left + Left + Width / 4) * form.theApp.fFactorX), 
                            (int)((keyboard.Top + Top + Height / 8) * form.theApp.fFactorY), 
                            (int)(Width * form.theApp.fFactorX*1f / 2f), 
                            (int)(Height * form.theApp.fFactorY* 1f / 2f));
                    }

                    ImageAttributes imgAttr = new ImageAttributes();
					// The top-left pixel's colour is made transparent here as well, so an icon's
					// background should match its corner pixel.
					Color c = this.Icon.GetPixel(0, 0);
					imgAttr.SetColorKey(c, c);
					
                    g.DrawImage(
                        this.Icon, recti, 0,
                          0, this.Icon.Width, this.Icon.Height, GraphicsUnit.Pixel, imgAttr);

                }
                if (keystring != "") { g.DrawString(keystring, fnt, sbrfc, recta, sf); }

            }
        }

        /// <summary>
        /// Fills recta with a two-colour gradient through the Externals GradientFill wrapper rather
        /// than through GDI+. The first vertex, at the top-left, carries bgr and the second, at the
        /// bottom-right, carries bgr2. Coordinates are rounded to the nearest pixel by adding 0.5
        /// before truncation.
        /// </summary>
        private void GradientPaint(FormBase form, System.Drawing.Graphics g, RectangleF recta, System.Drawing.Color bgr, System.Drawing.Color bgr2)
        {       
            Externals.TRIVERTEX[] gradObjectArray;
            gradObjectArray = new Externals.TRIVERTEX[2]; 

            // create a new Triverex with the gradient values
            gradObjectArray[0] =
                new Externals.TRIVERTEX((int)(recta.X + 0.5), (int)(recta.Y + 0.5), bgr);

            // The second vertex sits at the rectangle's right and bottom edges, so one
            // GRADIENT_RECT, referring to vertices 0 and 1, covers the whole area.
            gradObjectArray[1] =
                new Externals.TRIVERTEX((int)(recta.Right + 0.5), (int)(recta.Bottom + 0.5), bgr2);

            // G R A D I E N T _ R E C T A N G L E
            Externals.GRADIENT_RECT[] gradRectArray = { new Externals.GRADIENT_RECT(0u, 1u) };


            // A .N E T _ C L A S S _ H A N D L I N G
            IntPtr hdc = g.GetHdc();

            // The device context from GetHdc must be released before the Graphics object draws
            // again. ReleaseHdc therefore has to follow directly, before PaintKey draws the icon
            // and text.
            Externals.GradientFill(hdc, gradObjectArray, (uint)gradObjectArray.Length, gradRectArray, (uint)gradRectArray.Length, 1u);
            g.ReleaseHdc(hdc);
        }
    }
}

/*
 * Builds a terminal-style traffic view that a host places on its own form through panelMain: a
 * list box below a strip holding scroll and capture check boxes. Any thread can put incoming bytes
 * on TrafQueue. DoProcessTraf drains them, handling CR, LF, backspace and delete against an
 * editable current line, and keeps that line, with a cursor glyph drawn in, as the list box's last
 * item. Keys typed into the list box go to SendQueue, and with local echo also to TrafQueue. Lines
 * ended by LF go to CaptureQueue while capture is on.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace TagTracker
{
    // ------------------------------------------------------------------------
    public class TrafficBoxClass
    {
        /// <summary>
        /// The root control. The host adds it to its own container, and every control built here
        /// sits inside it.
        /// </summary>
        readonly public Panel panelMain;
        public delegate void TrafficBoxClassDelegate();
        /// <summary>
        /// Bound to DoProcessTraf in the constructor, so a caller can pass rendering to the list
        /// box's thread through this delegate. Windows Forms requires that, because DoProcessTraf
        /// edits the list box.
        /// </summary>
        public TrafficBoxClassDelegate TrafficBoxClassDelegateReaderClass;

        /// <summary>
        /// When set, each typed CR (13) is followed on SendQueue by an LF (10). Local echo adds its
        /// own LF whether or not this is set.
        /// </summary>
        public bool F_SendLE;
        /// <summary>
        /// When set, typed bytes are also queued on TrafQueue, so they appear only on the next
        /// DoProcessTraf call, the same way received data does.
        /// </summary>
        public bool F_LocalEcho;
        /// <summary>
        /// Mirrors checkBoxScroll. DoProcessTraf selects the last line after committing a line only
        /// while this is true.
        /// </summary>
        public bool F_AutoScroll;
        /// <summary>
        /// Mirrors checkBoxCapture. While true, each line committed by an LF is queued on
        /// CaptureQueue.
        /// </summary>
        public bool F_CaptureToFile;
        /// <summary>
        /// Zero or negative disables trimming. Otherwise, once the list holds more items than this,
        /// DoProcessTraf clears it down to the live line alone.
        /// </summary>
        public int MaxListBoxItemsCount;

        /// <summary>
        /// Drawn into the live line at the cursor column. DoCopyToClipboard removes it again from
        /// the last selected item.
        /// </summary>
        public char TrafCursor = '▄';

        /// <summary>
        /// Bytes waiting to be rendered. Being a concurrent queue, other threads can enqueue while
        /// DoProcessTraf drains it.
        /// </summary>
        public ConcurrentQueue<byte> TrafQueue;
        /// <summary>
        /// Bytes typed into the list box, one per key character, in typing order.
        /// </summary>
        public ConcurrentQueue<byte> SendQueue;
        /// <summary>
        /// Text of committed lines without the cursor glyph, queued only while F_CaptureToFile is
        /// true.
        /// </summary>
        public ConcurrentQueue<string> CaptureQueue;

        private Panel panelTop;
        private ListBox listBoxTraffic;
        private CheckBox checkBoxScroll;
        private CheckBox checkBoxCapture;

        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem copySelectedToClipboardToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem clearListToolStripMenuItem;

        /// <summary>
        /// CursorPos is the cursor column inside LineText, which holds the current line's text.
        /// DisplayLine holds the display copy of that line with the cursor drawn in.
        /// </summary>
        private int CursorPos;
        private System.Text.StringBuilder LineText;
        private System.Text.StringBuilder DisplayLine;

        // ------------------------------------------------------------------------
        public TrafficBoxClass(bool F_AutoScrollCheckBoxVisible, bool F_CaptureCheckBoxVisible, int MaxLineCount)
        {
            TrafficBoxClassDelegateReaderClass = new TrafficBoxClassDelegate(DoProcessTraf);

            F_SendLE = false;
            F_LocalEcho = false;
            F_AutoScroll = true;
            F_CaptureToFile = false;

            MaxListBoxItemsCount = MaxLineCount;

            TrafQueue = new ConcurrentQueue<byte>();
            SendQueue = new ConcurrentQueue<byte>();
            CaptureQueue = new ConcurrentQueue<string>();

            CursorPos = 0;

            LineText = new System.Text.StringBuilder(1024);

            DisplayLine = new System.Text.StringBuilder(1024);

            panelMain = new Panel();
            // Layout is suspended while the child controls are created and docked, and resumed
            // once after all of them are added.
            panelMain.SuspendLayout();

            // panelMain
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(100, 100);
            panelMain.TabIndex = 0;

            panelTop = new Panel();
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(0, 0);
            panelTop.Name = "panelMain";
            panelTop.Size = new System.Drawing.Size(20, 20);
            panelTop.TabIndex = 0;

            checkBoxScroll = new CheckBox();
            checkBoxScroll.Dock = DockStyle.Right;
            checkBoxScroll.AutoSize = true;
            checkBoxScroll.Location = new System.Drawing.Point(0, 0);
            checkBoxScroll.Name = "checkBoxScroll";
            checkBoxScroll.Size = new System.Drawing.Size(80, 17);
            checkBoxScroll.TabIndex = 0;
            checkBoxScroll.Text = "Scroll Down";
            checkBoxScroll.Checked = F_AutoScroll;
            checkBoxScroll.UseVisualStyleBackColor = true;
            // Hiding the box leaves F_AutoScroll at its initial true unless a caller changes the
            // field.
            checkBoxScroll.Visible = F_AutoScrollCheckBoxVisible;
            checkBoxScroll.CheckedChanged += new EventHandler(checkBoxScroll_CheckedChanged);

            checkBoxCapture = new CheckBox();
            checkBoxCapture.Dock = DockStyle.Right;
            checkBoxCapture.AutoSize = true;
            checkBoxCapture.Location = new System.Drawing.Point(0, 0);
            checkBoxCapture.Name = "checkBoxCapture";
            checkBoxCapture.Size = new System.Drawing.Size(90, 17);
            checkBoxCapture.TabIndex = 1;
            checkBoxCapture.Text = "Capture To File";
            checkBoxCapture.Checked = F_CaptureToFile;
            checkBoxCapture.UseVisualStyleBackColor = true;
            // Hidden, this leaves capture off unless a caller sets F_CaptureToFile.
            checkBoxCapture.Visible = F_CaptureCheckBoxVisible;
            checkBoxCapture.CheckedChanged += new EventHandler(checkBoxCapture_CheckedChanged);

            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // copySelectedToClipboardToolStripMenuItem
            this.copySelectedToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySelectedToClipboardToolStripMenuItem.Name = "copySelectedToClipboardToolStripMenuItem";
            this.copySelectedToClipboardToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.copySelectedToClipboardToolStripMenuItem.Text = "Copy Selected To Clipboard";
            this.copySelectedToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copySelectedToClipboardToolStripMenuItem_Click);

            // toolStripSeparator
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(218, 6);
            // clearListToolStripMenuItem
            this.clearListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.clearListToolStripMenuItem.Text = "Clear List";
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // contextMenuStrip
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.copySelectedToClipboardToolStripMenuItem,
            this.toolStripSeparator,
            this.clearListToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(222, 76);

            listBoxTraffic = new ListBox();
            listBoxTraffic.Items.Clear();
            listBoxTraffic.BorderStyle = BorderStyle.None;
            listBoxTraffic.Dock = System.Windows.Forms.DockStyle.Fill;
            listBoxTraffic.HorizontalScrollbar = true;
            listBoxTraffic.Location = new System.Drawing.Point(0, 0);
            listBoxTraffic.Name = "listBoxTraffic";
            // MultiExtended lets the user select ranges for copying. It is also why the
            // auto-scroll step clears the selection before selecting the last line.
            listBoxTraffic.SelectionMode = SelectionMode.MultiExtended;
            listBoxTraffic.Size = new System.Drawing.Size(100, 100);
            listBoxTraffic.TabIndex = 1;
            listBoxTraffic.UseTabStops = false;
            listBoxTraffic.KeyDown += new KeyEventHandler(listBoxTraffic_KeyDown);
            listBoxTraffic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(listBoxTraffic_KeyPress);
            listBoxTraffic.Enter += new System.EventHandler(listBoxTraffic_Enter);
            listBoxTraffic.Leave += new System.EventHandler(listBoxTraffic_Leave);
            // A fixed-pitch font gives every character, the cursor glyph included, the same width,
            // so overwritten columns stay aligned.
            listBoxTraffic.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxTraffic.ContextMenuStrip = this.contextMenuStrip;

            panelTop.Controls.Add(checkBoxScroll);
            panelTop.Controls.Add(checkBoxCapture);
            // The Fill-docked list box is added before the Top-docked strip, so the fill takes
            // only the space left below the strip.
            panelMain.Controls.Add(listBoxTraffic);
            panelMain.Controls.Add(panelTop);
            panelMain.ResumeLayout();

            // Seeds the list with one item holding only the cursor glyph. DoProcessTraf relies on
            // the last item being the live line.
            DoClearList();
        }
        // ------------------------------------------------------------------------
        private void listBoxTraffic_KeyDown(object sender, KeyEventArgs e)
        {
            // The body is the single e.Handled line below. Every key except the six navigation
            // keys is marked handled, so the list box keeps only its arrow, page and home/end
            // movement. The copy check after it runs for every key.
            if ((e.KeyCode != Keys.Up) && (e.KeyCode != Keys.Down) &&
                (e.KeyCode != Keys.PageUp) && (e.KeyCode != Keys.PageDown) &&
                (e.KeyCode != Keys.Home) && (e.KeyCode != Keys.End))

                e.Handled = true;
            // Ctrl+C and Ctrl+Insert both copy the current selection.
            if ((e.Control && (e.KeyCode == Keys.C)) || (e.Control && (e.KeyCode == Keys.Insert)))
            {
                DoCopyToClipboard();
            }
        }
        // ------------------------------------------------------------------------
        private void listBoxTraffic_KeyPress(object sender, KeyPressEventArgs e)
        {
            byte c;

            // Every key character is consumed here, so the list box never runs its own type-ahead
            // search.
            e.Handled = true;
            c = (byte)e.KeyChar;
            SendQueue.Enqueue(c);
            // Pressing Enter with F_SendLE set queues 13 then 10. Without it, only 13 is queued.
            if (F_SendLE)
            {
                if (c == 13)
                {
                    SendQueue.Enqueue(10);
                }
            }

            if (F_LocalEcho)
            {
                TrafQueue.Enqueue(c);
                // Echo always pairs CR with LF, so an echoed line is committed even when F_SendLE
                // is off.
                if (c == 13)
                    TrafQueue.Enqueue(10);
            }
        }
        // ------------------------------------------------------------------------
        private void checkBoxScroll_CheckedChanged(object sender, EventArgs e)
        {
            F_AutoScroll = checkBoxScroll.Checked;
        }

        // ------------------------------------------------------------------------
        private void checkBoxCapture_CheckedChanged(object sender, EventArgs e)
        {
            F_CaptureToFile = checkBoxCapture.Checked;
        }

        // ------------------------------------------------------------------------
        private void listBoxTraffic_Enter(object sender, EventArgs e)
        {
            // Both parts turn light yellow while the list box has focus, and Leave turns them back
            // to white.
            this.listBoxTraffic.BackColor = System.Drawing.Color.LightYellow;
            this.panelTop.BackColor = System.Drawing.Color.LightYellow;
        }
        // ------------------------------------------------------------------------
        private void listBoxTraffic_Leave(object sender, EventArgs e)
        {
            this.listBoxTraffic.BackColor = System.Drawing.Color.White;
            this.panelTop.BackColor = System.Drawing.Color.White;
        }

        // ------------------------------------------------------------------------
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBoxTraffic.Items.Count > 0)
            {
                for (int i = 0; i < listBoxTraffic.Items.Count; i++)
                {
                    listBoxTraffic.SetSelected(i, true);
                }
            }
        }

        // ------------------------------------------------------------------------
        private void copySelectedToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoCopyToClipboard();
        }

        // ------------------------------------------------------------------------
        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoClearList();
        }

        // ------------------------------------------------------------------------
        private void DoCopyToClipboard()
        {
            // The copy reads the list box's live selection.
            ListBox.SelectedObjectCollection ASelectedItems = listBoxTraffic.SelectedItems;

            // Each selected item becomes one line ending in Environment.NewLine. Items "AB" and
            // "C▄" give AB, newline, C, newline. Committed lines never carry the glyph, so only
            // the last selected item, which may be the live line, is stripped.
            string s = "";
            if (ASelectedItems.Count > 0)
            {
                for (int i = 0; i < ASelectedItems.Count; i++)
                {
                    string t = ASelectedItems[i].ToString();
                    if (i == (ASelectedItems.Count - 1)) // it's last line
                        t = t.Replace(TrafCursor.ToString(), "");
                    s = s + t + Environment.NewLine;
                }
            }
            // With nothing selected, s stays empty and the clipboard is left as it was.
            if (s.Length > 0)
                Clipboard.SetText(s);
        }
        // ------------------------------------------------------------------------
        private void DoClearList()
        {
            // Resets to the state an LF leaves: empty text, cursor at column 0, and one list item
            // showing only the glyph.
            CursorPos = 0;

            LineText.Clear();

            DisplayLine.Clear();
            DisplayLine.Append(TrafCursor);

            listBoxTraffic.Items.Clear();
            listBoxTraffic.Items.Add(DisplayLine.ToString());
        }

        // ------------------------------------------------------------------------
        public void DoProcessTraf()
        {
            // Drains TrafQueue completely in one call, editing LineText in place, then redraws the
            // live line once rather than once per byte. Printable bytes 0x20 to 0x7E overwrite at
            // the cursor, or append at the end, and advance it.
            byte c;
            bool F_NeedToDisplay;
            bool F_CommitLine;

            F_NeedToDisplay = false;
            F_CommitLine = false;

            while (TrafQueue.TryDequeue(out c))
            {
                // "ABC", then CR, then "X" leaves LineText as "XBC" with the cursor at 1. CR only
                // returns to column 0, and later text overwrites.
                if ((c >= 0x20) && (c < 0x7F))
                {
                    F_NeedToDisplay = true;
                    if (CursorPos < LineText.Length)
                        LineText[CursorPos] = (char)c;
                    else
                    {
                        LineText.Append((char)c);
                    }
                    CursorPos++;
                }
                else // Service Character
                {
                    // Control bytes other than CR, LF, backspace and 0x7F, such as tab, are
                    // dropped and do not trigger a redraw.
                    if (c == 0x0D) // CR
                    {
                        F_NeedToDisplay = true;
                        CursorPos = 0;
                    }
                    else if (c == 0x0A) // LF
                    {
                        F_NeedToDisplay = true;
                        // LF commits the line. The live item is overwritten with the plain text,
                        // without the glyph, and a new empty item becomes the live line. The text
                        // and the cursor then reset.
                        F_CommitLine = true;

                        if (listBoxTraffic.Items.Count == 0)
                        {
                            listBoxTraffic.Items.Add(LineText.ToString());
                        }
                        else
                        {
                            listBoxTraffic.Items[listBoxTraffic.Items.Count - 1] = LineText.ToString();
                        }

                        if (F_CaptureToFile)
                        {
                            // The captured text is the same as what the committed list item shows.
                            CaptureQueue.Enqueue(LineText.ToString());
                        }

                        listBoxTraffic.Items.Add("");
                        LineText.Clear();
                        CursorPos = 0;
                    }
                    else if (c == 0x08) // Back Space
                    {
                        // Backspace at column 0 does nothing. Otherwise it moves left and removes
                        // the character there: "ABC" with the cursor at 3 becomes "AB" with the
                        // cursor at 2.
                        if (CursorPos > 0)
                        {
                            F_NeedToDisplay = true;
                            CursorPos--;
                            if (CursorPos < LineText.Length)
                                LineText.Remove(CursorPos, 1);
                        }
                    }
                    else if (c == 0x7F) // Delete
                    {
                        // Delete removes the character under the cursor and leaves the cursor in
                        // place. At the end of the text it does nothing.
                        if (CursorPos < LineText.Length)
                        {
                            F_NeedToDisplay = true;
                            LineText.Remove(CursorPos, 1);
                        }
                    }
                }
            }

            if (F_NeedToDisplay)
            {
                DisplayLine.Clear();

                if (LineText.Length > 0)
                {
                    // Inside the text, the glyph replaces the character at the cursor rather than
                    // being inserted, so "XBC" with the cursor at 1 shows "X▄C".
                    for (int i = 0; i < LineText.Length; i++)
                    {
                        if (i == CursorPos)
                        {
                            DisplayLine.Append(TrafCursor);
                        }
                        else
                            DisplayLine.Append(LineText[i]);
                    }
                }

                // This covers the cursor sitting just after the last character, which includes an
                // empty line. Since CursorPos never exceeds LineText.Length, the glyph is then
                // appended. For "AB" with the cursor at 2, the line shows "AB▄".
                if (DisplayLine.Length == CursorPos) // cursor position after last char
                {
                    DisplayLine.Append(TrafCursor);
                }

                if (listBoxTraffic.Items.Count > 0)
                {
                    // Trimming drops every committed line from view at once, keeping only the live
                    // line. With a limit of 1000, the list goes from 1001 items to 1. Lines
                    // already queued for capture are unaffected.
                    if ((MaxListBoxItemsCount > 0) && (listBoxTraffic.Items.Count > MaxListBoxItemsCount))
                    {
                        listBoxTraffic.Items.Clear();
                        listBoxTraffic.Items.Add(DisplayLine.ToString());
                    }
                    else
                    {
                        listBoxTraffic.Items[listBoxTraffic.Items.Count - 1] = DisplayLine.ToString();
                    }
                }
                else
                {
                    listBoxTraffic.Items.Add(DisplayLine.ToString());
                }
            }

            // Only a committed line triggers scrolling, and only once per call, after all queued
            // bytes are processed.
            if (F_CommitLine && F_AutoScroll)
            {
                // Under MultiExtended selection, clearing first drops the user's earlier
                // selection, so only the last line ends up selected, which brings it into view.
                listBoxTraffic.SelectedIndex = -1;
                if (listBoxTraffic.Items.Count > 0)
                    listBoxTraffic.SelectedIndex = listBoxTraffic.Items.Count - 1;
            }
        }
    }
}

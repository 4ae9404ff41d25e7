/*
 * Hosts message text in a rich text box where names wrapped between a pair of MarkerBracket
 * characters act as markers. InsertMarker and RemoveMarker build new text and pass it to
 * PushFormattedText, which trims it, appends one space, assigns it and calls AdjustColor.
 * AdjustColor paints each bracket pair and its content in ColorMarker and protects that range, so
 * markers are not edited piece by piece. A bracket typed from the keyboard is swallowed, so
 * brackets are only added through InsertMarker. The caret index is saved before each rebuild and
 * set again afterwards.
 */
namespace ClassLibraryNotification
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ClassLibraryBase;
    using ClassLibraryGenericDataBase;

    /// <summary>
    /// This class will provide an interface to basic control
    /// </summary>
    [ToolboxItem(true)]
    public class RuleMessageControl : RichTextBox
    {
        // The IContainer object.
        private IContainer components;
        /// <summary>
        /// Windows message id for a translated character key press, compared against incoming key
        /// messages below.
        /// </summary>
        private const int WM_CHAR = 0x0102;
        public RuleMessageControl() : base()
        {
            this.InitializeComponent();
        }

        protected override bool ProcessKeyMessage(ref Message m)
        {
            // Returning true marks the message handled, so a typed bracket character never reaches
            // the text and cannot leave a lone bracket that would break the left-to-right pairing
            // used below.
            if (m.Msg == WM_CHAR && ((int)m.WParam) == MsgRuleDataControlBase.MarkerBracketValue)
            {
                return true;
            }
            return base.ProcessKeyMessage(ref m);
        }

        public void InsertMarker(ChannelProcessor CP)
        {
            int inx = this.SelectionStart;
            // For an alias Temp the inserted text is bracket, Temp, bracket and one trailing
            // space, placed at the caret.
            string sMarker = MsgRuleDataControlBase.MarkerBracket.ToString() + CP.AliasName + MsgRuleDataControlBase.MarkerBracket.ToString() + " ";
            string sNewText = this.Text.Insert(inx, sMarker);
            this.PushFormattedText(sNewText);
            // Puts the caret just after the inserted marker and its space, using the index taken
            // before the text was rebuilt.
            this.SelectionStart = inx + sMarker.Length;
            this.SelectionLength = 0;
        }

        public void InsertMarker(string DataName)
        {
            int inx = this.SelectionStart;
            string sMarker = MsgRuleDataControlBase.MarkerBracket.ToString() + DataName + MsgRuleDataControlBase.MarkerBracket.ToString() + " ";
            string sNewText = this.Text.Insert(inx, sMarker);
            this.PushFormattedText(sNewText);
            this.SelectionStart = inx + sMarker.Length;
            this.SelectionLength = 0;
        }

        public void RemoveMarker()
        {
            int cursor = this.SelectionStart;
            int iStart = -1;
            // Pairs brackets left to right: the first bracket opens a marker and the next one
            // closes it.
            for (int iChar = 0; iChar < this.Text.Length; iChar++)
            {
                if (this.Text[iChar] == MsgRuleDataControlBase.MarkerBracket)
                {
                    if (iStart >= 0)
                    {
                        // Both bracket positions count as inside; for a marker spanning 4 to 9,
                        // caret 4 through 9 removes it, caret 10 does not.
                        if (cursor >= iStart && cursor <= iChar)
                        {
                            this.SelectionStart = iStart;
                            this.SelectionLength = (iChar - iStart) + 1;

                            // Clears protection on the marker range before the text is rebuilt
                            // without it.
                            this.SelectionProtected = false;
                            string sNewText = this.Text.Remove(this.SelectionStart, this.SelectionLength);
                            this.PushFormattedText(sNewText);

                            // Sets the caret back to its saved index after removal.
                            this.SelectionStart = cursor;
                            this.SelectionLength = 0;

                            return;
                        }
                        else
                        {
                            // The closed pair did not hold the caret, so scanning resumes looking
                            // for a new opening bracket.
                            iStart = -1;
                        }
                    }
                    else
                    {
                        iStart = iChar;
                    }
                }
            }
        }

        public void RefreshMarker()
        {
            this.AdjustColor();
        }

        private void AdjustColor()
        {

            int cursor = this.SelectionStart;
            // All text first goes back to the default color and unprotected, so colors and
            // protection from earlier markers do not linger.
            this.SelectAll();
            this.SelectionProtected = false;
            this.SelectionColor = this.ForeColor;
            // Handle Markers
            int iStart = -1;
            // Counts characters from the opening bracket through the current one; with brackets at
            // 3 and 7 it reaches 5 and selects indices 3 to 7.
            int iDist = 0;
            for (int iChar = 0; iChar < this.Text.Length; iChar++)
            {
                if (this.Text[iChar] == MsgRuleDataControlBase.MarkerBracket)
                {
                    if (iStart >= 0)
                    {
                        iDist++;
                        this.SelectionStart = iStart;
                        this.SelectionLength = iDist;
                        this.SelectionColor = MsgRuleDataControlBase.ColorMarker;
                        this.SelectionProtected = true;
                        // Collapses the selection so the next marker range starts from a clean
                        // selection.
                        this.SelectionLength = 0;
                        iStart = -1;
                        iDist = 0;
                    }
                    else
                    {
                        iStart = iChar;
                        iDist++;
                    }
                }
                else
                {
                    if (iStart >= 0)
                    {
                        iDist++;
                    }
                }
            }
            // Restores the caret saved before SelectAll moved it.
            this.SelectionStart = cursor;
            this.SelectionLength = 0;
        }

        public void PushFormattedText(string Msg)
        {
            this.SuspendLayout();
            try
            {
                // Surrounding whitespace is dropped and exactly one space is added, so "  abc  "
                // becomes "abc ".
                Msg = Msg.Trim() + " ";
                this.Text = Msg;
                this.AdjustColor();
            }
            catch (Exception Exce)
            {
                // Any failure while setting or coloring text is reported through ShowException
                // instead of reaching the caller.
                AccessoryLibrary.ShowException(Exce);
            }
            finally
            {
                // Runs in finally so layout resumes even after an exception.
                this.ResumeLayout();
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on explicit disposal, not during
            // finalization.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RuleMessageControl
            // 
            this.ResumeLayout(false);

        }
    }
}

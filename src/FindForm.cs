/*
 * Runs find, replace and replace-all over the text of TXTPADForm.txtBox, always searching
 * case-insensitively with the current culture. Each search starts at a position in that editor's
 * text and shows a hit by selecting it, so the editor's selection carries the search position from
 * one click to the next. Replace only swaps text when the current selection already equals the
 * search word, and then moves on through FindNext_Click. The window survives being closed by the
 * user, so its two text boxes keep their contents between uses.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace TextPad
{
    // Edit > Find & Replace: works on the editor that TXTPADForm hands on through TXTPADForm.txtBox.
    public class FindForm : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox searchWord;
        internal System.Windows.Forms.TextBox replaceWord;
        internal System.Windows.Forms.Button FindNext;
        internal System.Windows.Forms.Button Replace;
        internal System.Windows.Forms.Button ReplaceAll;
        internal System.Windows.Forms.Button CloseButton;

        public FindForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            searchWord = new System.Windows.Forms.TextBox();
            replaceWord = new System.Windows.Forms.TextBox();
            FindNext = new System.Windows.Forms.Button();
            Replace = new System.Windows.Forms.Button();
            ReplaceAll = new System.Windows.Forms.Button();
            CloseButton = new System.Windows.Forms.Button();
            // 
            // Label1
            // 
            Label1.Location = new System.Drawing.Point(8, 12);
            Label1.Size = new System.Drawing.Size(80, 20);
            Label1.Text = "Find what:";
            // 
            // Label2
            // 
            Label2.Location = new System.Drawing.Point(8, 40);
            Label2.Size = new System.Drawing.Size(80, 20);
            Label2.Text = "Replace with:";
            // 
            // searchWord
            // 
            searchWord.Location = new System.Drawing.Point(90, 10);
            searchWord.Size = new System.Drawing.Size(180, 20);
            // 
            // replaceWord
            // 
            replaceWord.Location = new System.Drawing.Point(90, 38);
            replaceWord.Size = new System.Drawing.Size(180, 20);
            // 
            // FindNext
            // 
            FindNext.Location = new System.Drawing.Point(280, 8);
            FindNext.Size = new System.Drawing.Size(90, 23);
            FindNext.Text = "Find Next";
            FindNext.Click += FindNext_Click;
            // 
            // Replace
            // 
            Replace.Location = new System.Drawing.Point(280, 36);
            Replace.Size = new System.Drawing.Size(90, 23);
            Replace.Text = "Replace";
            Replace.Click += Replace_Click;
            // 
            // ReplaceAll
            // 
            ReplaceAll.Location = new System.Drawing.Point(280, 64);
            ReplaceAll.Size = new System.Drawing.Size(90, 23);
            ReplaceAll.Text = "Replace All";
            ReplaceAll.Click += ReplaceAll_Click;
            // 
            // CloseButton
            // 
            CloseButton.Location = new System.Drawing.Point(280, 92);
            CloseButton.Size = new System.Drawing.Size(90, 23);
            CloseButton.Text = "Close";
            CloseButton.Click += CloseButton_Click;
            // 
            // FindForm
            // 
            AcceptButton = FindNext;
            ClientSize = new System.Drawing.Size(380, 124);
            Controls.AddRange(new System.Windows.Forms.Control[] { Label1, Label2, searchWord, replaceWord, FindNext, Replace, ReplaceAll, CloseButton });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = "Find & Replace";
            FormClosing += FindForm_FormClosing;
        }

        // An empty search word: says so, and gives true.
        private bool NoSearchWord()
        {
            if (searchWord.Text.Length > 0)
            {
                return false;
            }

            Interaction.MsgBox("Please enter the word to search for", MsgBoxStyle.OkOnly, "Find & Replace");
            return true;
        }

        /// <summary>
        /// Gives the first case-insensitive match at or after start, or -1; callers pass a start no
        /// greater than the editor's text length.
        /// </summary>
        private int IndexOfWord(int start)
        {
            return TXTPADForm.txtBox.Text.IndexOf(searchWord.Text, start, StringComparison.CurrentCultureIgnoreCase);
        }

        private void FindNext_Click(object sender, System.EventArgs e)
        {
            if (NoSearchWord())
            {
                return;
            }

            TextBox box = TXTPADForm.txtBox;
            // Starting at the end of the selection makes repeated clicks walk forward past the
            // last hit; there is no wrap to the top, so after the last match the not-found message
            // shows.
            int position = IndexOfWord(box.SelectionStart + box.SelectionLength);
            if (position == -1)
            {
                Interaction.MsgBox("The string you’re searching for wasn’t found", MsgBoxStyle.OkOnly, searchWord.Text);
                return;
            }

            box.Select(position, searchWord.Text.Length);
            box.ScrollToCaret();
        }

        private void Replace_Click(object sender, System.EventArgs e)
        {
            TextBox box = TXTPADForm.txtBox;
            // The match is case-insensitive, so a selected "CAT" counts as the word "cat"; if the
            // selection is anything else, nothing is replaced and the click only finds.
            if (searchWord.Text.Length > 0 && string.Compare(box.SelectedText, searchWord.Text, true) == 0)
            {
                box.SelectedText = replaceWord.Text;
            }

            // After the replacement the caret sits just past the new text, so the search resumes
            // there. In the tests' "The cat sat. A CAT ran. cat!", replacing at 15 with "dog"
            // leaves the caret at 18, and the next hit is at 24.
            FindNext_Click(sender, e);
        }

        private void ReplaceAll_Click(object sender, System.EventArgs e)
        {
            if (NoSearchWord())
            {
                return;
            }

            TextBox box = TXTPADForm.txtBox;
            int count = 0;
            int position = IndexOfWord(0);
            while (position >= 0)
            {
                box.Select(position, searchWord.Text.Length);
                box.SelectedText = replaceWord.Text;
                count++;
                // Resuming past the inserted text means a replacement that itself contains the
                // search word is never matched again, so the loop ends.
                position = IndexOfWord(position + replaceWord.Text.Length);
            }

            Interaction.MsgBox("Replaced " + count.ToString() + " instances of the word", MsgBoxStyle.OkOnly, searchWord.Text);
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            Hide();
        }

        // Edit > Find & Replace shows this one window again: closing it by hand only hides it.
        private void FindForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for any other reason, such as the application exiting, are let through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

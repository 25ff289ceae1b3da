/*
 * Drives TextPad end to end: each test builds a fresh TXTPADForm holding "hello world", clicks its
 * menu items through PerformClick and reads the editor, the status bar panels and a temporary
 * file. The Ui helpers start the form and, through Do, run an action while answering the dialogs
 * it raises with scripted Type, Press, Pick and Swatch steps, handing back the texts those dialogs
 * showed. Assertions compare that list with the prompts and titles a job should bring up.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TextPad.Tests.Ui;

namespace TextPad.Tests
{
    // One test a job of TextPad, each through the real TXTPADForm: its menu items clicked, its dialogs answered.
    public class TextPadTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own window and starting
        /// text.
        /// </summary>
        readonly TXTPADForm pad = Start("hello world");
        /// <summary>
        /// A fresh name per instance keeps tests from sharing a file; File.Delete does nothing when
        /// the test never wrote it.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "textpad-test-" + Guid.NewGuid().ToString("N") + ".txt");

        public void Dispose()
        {
            pad.Dispose();
            File.Delete(file);
        }

        /// <summary>
        /// Selects the first case-sensitive occurrence of word, which must be in the text or Select
        /// is given -1.
        /// </summary>
        void Select(string word) => pad.Editor.Select(pad.Editor.Text.IndexOf(word), word.Length);

        [Fact]
        public void Start_ShowsMenusEditorAndAFreshStatusBar()
        {
            Assert.Equal("TextPad 1.0", pad.Text);
            Assert.Equal(new[] { "File", "Edit", "Process", "Customize", "View", "About" }, pad.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            Assert.True(pad.Editor.Visible && pad.StatusBar1.Visible);
            pad.Editor.Text = "one\ntwo";
            // The status panels are not filled at once, so window messages are pumped for up to
            // two seconds until the line count shows.
            var until = DateTime.Now.AddSeconds(2);
            while (pad.StatusBarPanel3.Text != "2" && DateTime.Now < until)
            {
                Application.DoEvents();
            }

            // For "one\ntwo" panel 2 holds the character count, 7, panel 3 the line count, and
            // panel 4 a time within five seconds of now.
            Assert.Equal(pad.Editor.Text.Length.ToString(), pad.StatusBarPanel2.Text);
            Assert.Equal("2", pad.StatusBarPanel3.Text);
            Assert.True((DateTime.Now - DateTime.Parse(pad.StatusBarPanel4.Text)).TotalSeconds < 5);
        }

        [Fact]
        public void New_AsksWhenEditedAndLeavesNoFile()
        {
            // Saving first gives the pad a file, so the later Save proves that New forgot it.
            Do(pad.FileSaveAs.PerformClick, Type("File name:", file, "Save"));
            pad.Editor.Modified = true;
            Assert.Equal(new[] { "File hasn't been saved. Erase anyway?" }, Do(pad.FileNew.PerformClick, Press("No")));
            Assert.Equal("hello world", pad.Editor.Text);
            Do(pad.FileNew.PerformClick, Press("Yes"));
            Assert.Equal("", pad.Editor.Text);
            Assert.Equal("", pad.StatusBarPanel1.Text);
            // Save now opens Save As again, and cancelling leaves the earlier file contents
            // untouched.
            Assert.Equal(new[] { "Save As" }, Do(pad.FileSave.PerformClick, Press("Cancel")));
            Assert.Equal("hello world", File.ReadAllText(file));
        }

        [Fact]
        public void Open_AsksToDiscardEditsThenLoadsTheFile()
        {
            File.WriteAllText(file, "from disk");
            pad.Editor.Modified = true;
            Assert.Equal(new[] { "File hasn't been saved. Discard changes?" }, Do(pad.FileOpen.PerformClick, Press("No")));
            Assert.Equal("hello world", pad.Editor.Text);
            // Yes is followed by the open dialog, where the file name is typed.
            Do(pad.FileOpen.PerformClick, Press("Yes"), Type("File name:", file, "Open"));
            Assert.Equal("from disk", pad.Editor.Text);
            Assert.EndsWith(Path.GetFileName(file), pad.StatusBarPanel1.Text);
        }

        [Fact]
        public void Save_WithNoFileGoesToSaveAsThenWritesTheSameFile()
        {
            Assert.Equal(new[] { "Save As" }, Do(pad.FileSave.PerformClick, Type("File name:", file, "Save")));
            pad.Editor.Text += "!";
            // With a file known, Save raises no dialog and overwrites the same file.
            Assert.Empty(Do(pad.FileSave.PerformClick));
            Assert.Equal("hello world!", File.ReadAllText(file));
        }

        [Fact]
        public void SaveAs_WritesTheTextAndNamesTheFile()
        {
            pad.Editor.Modified = true;
            Do(pad.FileSaveAs.PerformClick, Type("File name:", file, "Save"));
            Assert.Equal("hello world", File.ReadAllText(file));
            Assert.EndsWith(Path.GetFileName(file), pad.StatusBarPanel1.Text);
            Assert.False(pad.Editor.Modified);
        }

        [Fact]
        public void Print_PreviewsTheWholeTextEachTimeAndAnEmptyTextOnOnePage()
        {
            int pages = 0;
            // Counts pages and, by and-ing HasMorePages with ++pages < 50, caps a preview at 50
            // pages so a page loop that never ends cannot hang the test.
            pad.PrintDocument1.PrintPage += (s, e) => e.HasMorePages &= ++pages < 50;
            int Preview()
            {
                pages = 0;
                // Two dialogs, the print dialog and the preview, are expected each time.
                Assert.Equal(2, Do(pad.FilePrint.PerformClick, Press("OK"), Press("Close")).Count);
                return pages;
            }

            pad.Editor.Text = string.Join(" ", Enumerable.Range(0, 1000).Select(i => "word" + i));
            int first = Preview();
            Assert.True(first > 1);
            // One thousand words fill more than one page, and an identical count on the second run
            // shows that nothing is left over from the first preview.
            Assert.Equal(first, Preview());
            pad.Editor.Text = "";
            Assert.Equal(1, Preview());
        }

        [Fact]
        public void ExitAndClosing_AskWhenEditedAndNoKeepsTheWindow()
        {
            pad.Editor.Modified = true;
            Assert.Equal(new[] { "The current file has been edited. Quit anyway (Y/N)?" }, Do(pad.FileExit.PerformClick, Press("No")));
            // Closing the window asks the same question, and No leaves it open.
            Do(pad.Close, Press("No"));
            Assert.True(pad.Visible);
            // Only one dialog text comes back for the final exit, and the form ends disposed.
            Assert.Single(Do(pad.FileExit.PerformClick, Press("Yes"), Press("Yes")));
            Assert.True(pad.IsDisposed);
        }

        [Fact]
        public void UndoThenRedo()
        {
            pad.Editor.SelectAll();
            pad.Editor.Paste("bye");
            pad.EditUndo.PerformClick();
            Assert.Equal("hello world", pad.Editor.Text);
            // The one menu item toggles between Undo and Redo, its caption showing which comes
            // next.
            Assert.Equal("Redo", pad.EditUndo.Text);
            pad.EditUndo.PerformClick();
            Assert.Equal("Undo", pad.EditUndo.Text);
        }

        [Fact]
        public void CopyCutAndPaste_GoThroughTheClipboard()
        {
            Select("hello");
            pad.EditCopy.PerformClick();
            pad.Editor.Select(pad.Editor.TextLength, 0);
            pad.EditPaste.PerformClick();
            // Copy leaves the text alone, and pasting at the end appends "hello"; the later Cut
            // removes "world", which Paste then puts at the start.
            Assert.Equal("hello worldhello", pad.Editor.Text);
            Select("world");
            pad.EditCut.PerformClick();
            Assert.Equal("hello hello", pad.Editor.Text);
            pad.Editor.Select(0, 0);
            pad.EditPaste.PerformClick();
            Assert.Equal("worldhello hello", pad.Editor.Text);
        }

        [Fact]
        public void ClearTheSelectionThenClearAll()
        {
            // Selecting " world" with its leading space leaves exactly "hello" after Clear.
            Select(" world");
            pad.EditClear.PerformClick();
            Assert.Equal("hello", pad.Editor.Text);
            pad.EditClearAll.PerformClick();
            Assert.Equal("", pad.Editor.Text);
        }

        [Fact]
        public void SelectAll()
        {
            pad.EditSelect.PerformClick();
            Assert.Equal("hello world", pad.Editor.SelectedText);
        }

        [Fact]
        public void FindAndReplace_FindsReplacesAndReplacesAll()
        {
            pad.Editor.Text = "The cat sat. A CAT ran. cat!";
            Select("cat");
            // The find window opens seeded with the selected text, here "cat".
            pad.EditFind.PerformClick();
            var find = Application.OpenForms.OfType<FindForm>().Single(f => f.Visible);
            Assert.Equal("cat", find.searchWord.Text);
            find.FindNext.PerformClick();
            // The search starts at 7, the end of the "cat" selected at 4, so the next hit is "CAT"
            // at 15, found despite its case.
            Assert.Equal((15, 3), (pad.Editor.SelectionStart, pad.Editor.SelectionLength));
            find.replaceWord.Text = "dog";
            find.Replace.PerformClick();
            Assert.Equal("The cat sat. A dog ran. cat!", pad.Editor.Text);
            Assert.Equal(24, pad.Editor.SelectionStart);
            // No match is left after 27, and the search does not wrap.
            Assert.Equal(new[] { "The string you’re searching for wasn’t found" }, Do(find.FindNext.PerformClick, Press("OK")));
            // Replace All starts from 0 and replaces the two remaining "cat" words, at 4 and 24.
            Assert.Equal(new[] { "Replaced 2 instances of the word" }, Do(find.ReplaceAll.PerformClick, Press("OK")));
            Assert.Equal("The dog sat. A dog ran. dog!", pad.Editor.Text);
            find.searchWord.Text = "";
            Assert.Equal(new[] { "Please enter the word to search for" }, Do(find.ReplaceAll.PerformClick, Press("OK")));
            find.CloseButton.PerformClick();
            Assert.False(find.Visible);
            // The menu shows the same hidden instance again instead of making a new one.
            pad.EditFind.PerformClick();
            Assert.True(find.Visible);
            find.Hide();
        }

        [Fact]
        public void DateAndTime_InsertsNow()
        {
            pad.Editor.Select(0, 0);
            pad.EditDateTime.PerformClick();
            var inserted = pad.Editor.Text.Substring(0, pad.Editor.Text.Length - "hello world".Length);
            // The text is inserted at the caret at 0, so everything before "hello world" must
            // parse as a full date and time pattern ("F") in the current culture.
            Assert.True((DateTime.Now - DateTime.ParseExact(inserted, "F", null)).TotalSeconds < 5);
        }

        [Fact]
        public void WordWrap_OffAndOn()
        {
            // Word wrap starts on, so the first click turns it off.
            pad.EditWrap.PerformClick();
            Assert.False(pad.Editor.WordWrap || pad.EditWrap.Checked);
            pad.EditWrap.PerformClick();
            Assert.True(pad.Editor.WordWrap && pad.EditWrap.Checked);
        }

        [Fact]
        public void UpperLowerAndReverse_ChangeTheSelection()
        {
            Select("hello");
            pad.ProcessUpper.PerformClick();
            Assert.Equal("HELLO world", pad.Editor.Text);
            pad.EditSelect.PerformClick();
            // Select All then Lower lowers the whole text back.
            pad.ProcessLower.PerformClick();
            Assert.Equal("hello world", pad.Editor.Text);
            Select("world");
            pad.ProcessReverse.PerformClick();
            Assert.Equal("hello dlrow", pad.Editor.Text);
        }

        [Fact]
        public void NumberLines()
        {
            pad.Editor.Text = "one\r\ntwo";
            pad.ProcessNumber.PerformClick();
            // Each line gets its one-based number and a tab; only the first two lines are
            // compared.
            Assert.Equal(new[] { "1\tone", "2\ttwo" }, pad.Editor.Lines.Take(2));
        }

        [Fact]
        public void WordCount_CountsAWordAndSaysWhenItIsNotThere()
        {
            pad.Editor.Text = "the cat and THE dog";
            // The first text is the input box, and the count of 2 shows "THE" matched as well as
            // "the".
            var said = Do(pad.ProcessWordCount.PerformClick, Type("", "the", "OK"), Press("OK"));
            Assert.StartsWith("Located 2 instances", said[1]);
            // A word that is absent brings an extra not-found message before the count of 0.
            said = Do(pad.ProcessWordCount.PerformClick, Type("", "bird", "OK"), Press("OK"), Press("OK"));
            Assert.Equal("The string you’re searching for wasn’t found", said[1]);
            Assert.StartsWith("Located 0 instances", said[2]);
        }

        [Fact]
        public void AllWordsCount()
        {
            pad.Editor.Text = "hello world foo the the";
            // Repeated words count each time, so the two "the" make the total 5.
            Assert.Equal("All words count is 5", Do(pad.ProcessAllWordsCount.PerformClick, Press("OK"), Press("OK"))[1]);
        }

        [Fact]
        public void FontPageColorAndTextColor_TakeWhatTheDialogsChose()
        {
            // Pick chooses size 20 in the font dialog and confirms it.
            Do(pad.CustomizeFont.PerformClick, Pick("20", "OK"));
            Assert.Equal(20, pad.Editor.Font.Size);
            var page = pad.Editor.BackColor;
            // Swatch picks a colour by its place in the colour dialog's grid; the new background
            // must differ from the old one and equal the dialog's colour.
            Do(pad.CustomizePageColor.PerformClick, Swatch(20));
            Assert.NotEqual(page, pad.Editor.BackColor);
            Assert.Equal(pad.ColorDialog1.Color, pad.Editor.BackColor);
            Do(pad.CustomizeTextColor.PerformClick, Swatch(47));
            Assert.Equal(pad.ColorDialog1.Color, pad.Editor.ForeColor);
        }

        [Fact]
        public void StatusBar_OffAndOn()
        {
            // The status bar starts shown, so the first click hides it and clears the check.
            pad.ViewStatusBar.PerformClick();
            Assert.False(pad.StatusBar1.Visible || pad.ViewStatusBar.Checked);
            pad.ViewStatusBar.PerformClick();
            Assert.True(pad.StatusBar1.Visible && pad.ViewStatusBar.Checked);
        }

        [Fact]
        public void About_ShowsTheDialogAndOKClosesIt()
        {
            Assert.Equal(new[] { "About TextPad" }, Do(pad.AboutMenu.PerformClick, Press("OK")));
        }

        [Fact]
        public void ExtractFileName_TakesThePartAfterTheLastBackslash()
        {
            // Without a backslash the whole string is given back.
            Assert.Equal("a.txt", pad.ExtractFileName(@"C:\docs\a.txt"));
            Assert.Equal("a.txt", pad.ExtractFileName("a.txt"));
        }
    }
}

/*
 * Runs a single-window text editor: a multiline TextBox filling the form, a main menu of File,
 * Edit, Process, Customize, View and About commands, and a four-panel status bar that a timer
 * refreshes. Each menu item and component sits in a backing field behind a synchronized property,
 * and that property's setter moves the event handler from the old instance to the new one, so the
 * assignments in InitializeComponent are what connect every Click, TextChanged, Tick and print
 * event. Files are read and written whole, and two pieces of state decide how file commands
 * behave: SaveFileName decides whether Save asks for a path, and the editor's Modified flag
 * decides whether New, Open, Exit and closing ask before dropping edits. Printing goes through a
 * page setup dialog and a print preview; the PrintDocument pulls text one token at a time from
 * GetNextWord, and BeginPrint rewinds the shared index before each job.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace TextPad
{
    /// <summary>
    /// The form is both the program's entry point, through Main, and its only editing window; every
    /// menu handler acts on Editor directly.
    /// </summary>
    public class TXTPADForm : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // components only holds what was created with it, here Timer1, so disposing it stops
            // and releases the timer, while base.Dispose releases the child controls.
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Like every underscore field below, this one is only assigned through its property, so
        /// that the setter can unhook the handler from the previous item and hook it to the new
        /// one; writing the field directly would leave the item unwired.
        /// </summary>
        private System.Windows.Forms.MenuItem _EditFind;

        /// <summary>
        /// The setter is synchronized on the form instance and detaches before it attaches, so
        /// assigning an item again still leaves exactly one EditFind_Click subscription.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem EditFind
        {
            get { return _EditFind; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditFind is not null)
                {
                    _EditFind.Click -= EditFind_Click;
                }

                _EditFind = value;
                if (_EditFind is not null)
                {
                    _EditFind.Click += EditFind_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _ProcessMenu;

        /// <summary>
        /// Menus that only open submenus, separators and dialogs have no handler, so in their
        /// setters the null checks do nothing and only the stored value matters.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem ProcessMenu
        {
            get { return _ProcessMenu; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ProcessMenu is not null)
                {
                }

                _ProcessMenu = value;
                if (_ProcessMenu is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _ProcessUpper;

        internal virtual System.Windows.Forms.MenuItem ProcessUpper
        {
            get { return _ProcessUpper; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ProcessUpper is not null)
                {
                    _ProcessUpper.Click -= ProcessUpper_Click;
                }

                _ProcessUpper = value;
                if (_ProcessUpper is not null)
                {
                    _ProcessUpper.Click += ProcessUpper_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _ProcessLower;

        internal virtual System.Windows.Forms.MenuItem ProcessLower
        {
            get { return _ProcessLower; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ProcessLower is not null)
                {
                    _ProcessLower.Click -= ProcessLower_Click;
                }

                _ProcessLower = value;
                if (_ProcessLower is not null)
                {
                    _ProcessLower.Click += ProcessLower_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditSelect;

        internal virtual System.Windows.Forms.MenuItem EditSelect
        {
            get { return _EditSelect; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditSelect is not null)
                {
                    _EditSelect.Click -= EditSelect_Click;
                }

                _EditSelect = value;
                if (_EditSelect is not null)
                {
                    _EditSelect.Click += EditSelect_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _ProcessNumber;

        internal virtual System.Windows.Forms.MenuItem ProcessNumber
        {
            get { return _ProcessNumber; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ProcessNumber is not null)
                {
                    _ProcessNumber.Click -= ProcessNumber_Click;
                }

                _ProcessNumber = value;
                if (_ProcessNumber is not null)
                {
                    _ProcessNumber.Click += ProcessNumber_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditPaste;

        internal virtual System.Windows.Forms.MenuItem EditPaste
        {
            get { return _EditPaste; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditPaste is not null)
                {
                    _EditPaste.Click -= EditPaste_Click;
                }

                _EditPaste = value;
                if (_EditPaste is not null)
                {
                    _EditPaste.Click += EditPaste_Click;
                }
            }
        }

        /// <summary>
        /// EditWrap_Click reads this item's Checked state as the current word-wrap setting;
        /// InitializeComponent starts it at true, matching the editor's default.
        /// </summary>
        private System.Windows.Forms.MenuItem _EditWrap;

        internal virtual System.Windows.Forms.MenuItem EditWrap
        {
            get { return _EditWrap; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditWrap is not null)
                {
                    _EditWrap.Click -= EditWrap_Click;
                }

                _EditWrap = value;
                if (_EditWrap is not null)
                {
                    _EditWrap.Click += EditWrap_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditCut;

        internal virtual System.Windows.Forms.MenuItem EditCut
        {
            get { return _EditCut; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditCut is not null)
                {
                    _EditCut.Click -= EditCut_Click;
                }

                _EditCut = value;
                if (_EditCut is not null)
                {
                    _EditCut.Click += EditCut_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditCopy;

        internal virtual System.Windows.Forms.MenuItem EditCopy
        {
            get { return _EditCopy; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditCopy is not null)
                {
                    _EditCopy.Click -= EditCopy_Click;
                }

                _EditCopy = value;
                if (_EditCopy is not null)
                {
                    _EditCopy.Click += EditCopy_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _CustomizeMenu;

        internal virtual System.Windows.Forms.MenuItem CustomizeMenu
        {
            get { return _CustomizeMenu; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CustomizeMenu is not null)
                {
                }

                _CustomizeMenu = value;
                if (_CustomizeMenu is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _CustomizeFont;

        internal virtual System.Windows.Forms.MenuItem CustomizeFont
        {
            get { return _CustomizeFont; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CustomizeFont is not null)
                {
                    _CustomizeFont.Click -= CustomizeFont_Click;
                }

                _CustomizeFont = value;
                if (_CustomizeFont is not null)
                {
                    _CustomizeFont.Click += CustomizeFont_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _CustomizePageColor;

        internal virtual System.Windows.Forms.MenuItem CustomizePageColor
        {
            get { return _CustomizePageColor; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CustomizePageColor is not null)
                {
                    _CustomizePageColor.Click -= CustomizePageColor_Click;
                }

                _CustomizePageColor = value;
                if (_CustomizePageColor is not null)
                {
                    _CustomizePageColor.Click += CustomizePageColor_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _FileExit;

        internal virtual System.Windows.Forms.MenuItem FileExit
        {
            get { return _FileExit; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FileExit is not null)
                {
                    _FileExit.Click -= FileExit_Click;
                }

                _FileExit = value;
                if (_FileExit is not null)
                {
                    _FileExit.Click += FileExit_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _ProcessAllWordsCount;

        internal virtual System.Windows.Forms.MenuItem ProcessAllWordsCount
        {
            get { return _ProcessAllWordsCount; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ProcessAllWordsCount is not null)
                {
                    _ProcessAllWordsCount.Click -= ProcessAllWordsCount_Click;
                }

                _ProcessAllWordsCount = value;
                if (_ProcessAllWordsCount is not null)
                {
                    _ProcessAllWordsCount.Click += ProcessAllWordsCount_Click;
                }
            }
        }

        /// <summary>
        /// This item's Text doubles as the undo state: EditUndo_Click reads it to choose between
        /// Undo and Redo, and Editor_TextChanged writes it.
        /// </summary>
        private System.Windows.Forms.MenuItem _EditUndo;

        internal virtual System.Windows.Forms.MenuItem EditUndo
        {
            get { return _EditUndo; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditUndo is not null)
                {
                    _EditUndo.Click -= EditUndo_Click;
                }

                _EditUndo = value;
                if (_EditUndo is not null)
                {
                    _EditUndo.Click += EditUndo_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _FileSaveAs;

        internal virtual System.Windows.Forms.MenuItem FileSaveAs
        {
            get { return _FileSaveAs; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FileSaveAs is not null)
                {
                    _FileSaveAs.Click -= FileSaveAs_Click;
                }

                _FileSaveAs = value;
                if (_FileSaveAs is not null)
                {
                    _FileSaveAs.Click += FileSaveAs_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _FileSave;

        internal virtual System.Windows.Forms.MenuItem FileSave
        {
            get { return _FileSave; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FileSave is not null)
                {
                    _FileSave.Click -= FileSave_Click;
                }

                _FileSave = value;
                if (_FileSave is not null)
                {
                    _FileSave.Click += FileSave_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _CustomizeTextColor;

        internal virtual System.Windows.Forms.MenuItem CustomizeTextColor
        {
            get { return _CustomizeTextColor; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_CustomizeTextColor is not null)
                {
                    _CustomizeTextColor.Click -= CustomizeTextColor_Click;
                }

                _CustomizeTextColor = value;
                if (_CustomizeTextColor is not null)
                {
                    _CustomizeTextColor.Click += CustomizeTextColor_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _FileOpen;

        internal virtual System.Windows.Forms.MenuItem FileOpen
        {
            get { return _FileOpen; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FileOpen is not null)
                {
                    _FileOpen.Click -= FileOpen_Click;
                }

                _FileOpen = value;
                if (_FileOpen is not null)
                {
                    _FileOpen.Click += FileOpen_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _FileNew;

        internal virtual System.Windows.Forms.MenuItem FileNew
        {
            get { return _FileNew; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FileNew is not null)
                {
                    _FileNew.Click -= FileNew_Click;
                }

                _FileNew = value;
                if (_FileNew is not null)
                {
                    _FileNew.Click += FileNew_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditMenu;

        internal virtual System.Windows.Forms.MenuItem EditMenu
        {
            get { return _EditMenu; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditMenu is not null)
                {
                }

                _EditMenu = value;
                if (_EditMenu is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _FileSeparator2;

        internal virtual System.Windows.Forms.MenuItem FileSeparator2
        {
            get { return _FileSeparator2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FileSeparator2 is not null)
                {
                }

                _FileSeparator2 = value;
                if (_FileSeparator2 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _FileMenu;

        internal virtual System.Windows.Forms.MenuItem FileMenu
        {
            get { return _FileMenu; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FileMenu is not null)
                {
                }

                _FileMenu = value;
                if (_FileMenu is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditSeparator1;

        internal virtual System.Windows.Forms.MenuItem EditSeparator1
        {
            get { return _EditSeparator1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditSeparator1 is not null)
                {
                }

                _EditSeparator1 = value;
                if (_EditSeparator1 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditSeparator3;

        internal virtual System.Windows.Forms.MenuItem EditSeparator3
        {
            get { return _EditSeparator3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditSeparator3 is not null)
                {
                }

                _EditSeparator3 = value;
                if (_EditSeparator3 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MainMenu _MainMenu1;

        internal virtual System.Windows.Forms.MainMenu MainMenu1
        {
            get { return _MainMenu1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_MainMenu1 is not null)
                {
                }

                _MainMenu1 = value;
                if (_MainMenu1 is not null)
                {
                }
            }
        }

        /// <summary>
        /// Path of the file the editor is tied to; it is null before any Open or Save As and is set
        /// to empty by File New, and in either case File Save falls back to Save As.
        /// </summary>
        private string SaveFileName;

        /// <summary>
        /// FileName starts as doc1 and afterwards keeps the last chosen path, so the next Save As
        /// dialog offers it again.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;

        internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1
        {
            get { return _SaveFileDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_SaveFileDialog1 is not null)
                {
                }

                _SaveFileDialog1 = value;
                if (_SaveFileDialog1 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _Editor;

        /// <summary>
        /// This setter wires TextChanged instead of Click; that handler resets the Undo/Redo label
        /// on every change to the text.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox Editor
        {
            get { return _Editor; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Editor is not null)
                {
                    _Editor.TextChanged -= Editor_TextChanged;
                }

                _Editor = value;
                if (_Editor is not null)
                {
                    _Editor.TextChanged += Editor_TextChanged;
                }
            }
        }

        /// <summary>
        /// Its filter and default extension are set again on every Open click, not here.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;

        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1
        {
            get { return _OpenFileDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_OpenFileDialog1 is not null)
                {
                }

                _OpenFileDialog1 = value;
                if (_OpenFileDialog1 is not null)
                {
                }
            }
        }

        /// <summary>
        /// ViewStatusBar_Click treats this item's Checked state as the status bar's visibility;
        /// both start as true.
        /// </summary>
        private System.Windows.Forms.MenuItem _ViewStatusBar;

        internal virtual System.Windows.Forms.MenuItem ViewStatusBar
        {
            get { return _ViewStatusBar; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ViewStatusBar is not null)
                {
                    _ViewStatusBar.Click -= ViewStatusBar_Click;
                }

                _ViewStatusBar = value;
                if (_ViewStatusBar is not null)
                {
                    _ViewStatusBar.Click += ViewStatusBar_Click;
                }
            }
        }

        /// <summary>
        /// Shared by the text-color and page-color commands, which each preset Color to the current
        /// value before showing it.
        /// </summary>
        private System.Windows.Forms.ColorDialog _ColorDialog1;

        internal virtual System.Windows.Forms.ColorDialog ColorDialog1
        {
            get { return _ColorDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ColorDialog1 is not null)
                {
                }

                _ColorDialog1 = value;
                if (_ColorDialog1 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.FontDialog _FontDialog1;

        internal virtual System.Windows.Forms.FontDialog FontDialog1
        {
            get { return _FontDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FontDialog1 is not null)
                {
                }

                _FontDialog1 = value;
                if (_FontDialog1 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _FileSeparator1;

        internal virtual System.Windows.Forms.MenuItem FileSeparator1
        {
            get { return _FileSeparator1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FileSeparator1 is not null)
                {
                }

                _FileSeparator1 = value;
                if (_FileSeparator1 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _FilePrint;

        internal virtual System.Windows.Forms.MenuItem FilePrint
        {
            get { return _FilePrint; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_FilePrint is not null)
                {
                    _FilePrint.Click -= FilePrint_Click;
                }

                _FilePrint = value;
                if (_FilePrint is not null)
                {
                    _FilePrint.Click += FilePrint_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _ViewMenu;

        internal virtual System.Windows.Forms.MenuItem ViewMenu
        {
            get { return _ViewMenu; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ViewMenu is not null)
                {
                }

                _ViewMenu = value;
                if (_ViewMenu is not null)
                {
                }
            }
        }

        private System.Windows.Forms.PageSetupDialog _PageSetupDialog1;

        /// <summary>
        /// Edits PrintDocument1's default page settings during File Print; the result is copied
        /// back only on OK.
        /// </summary>
        internal virtual System.Windows.Forms.PageSetupDialog PageSetupDialog1
        {
            get { return _PageSetupDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_PageSetupDialog1 is not null)
                {
                }

                _PageSetupDialog1 = value;
                if (_PageSetupDialog1 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.PrintPreviewDialog _PrintPreviewDialog1;

        internal virtual System.Windows.Forms.PrintPreviewDialog PrintPreviewDialog1
        {
            get { return _PrintPreviewDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_PrintPreviewDialog1 is not null)
                {
                }

                _PrintPreviewDialog1 = value;
                if (_PrintPreviewDialog1 is not null)
                {
                }
            }
        }

        private System.Drawing.Printing.PrintDocument _PrintDocument1;

        /// <summary>
        /// BeginPrint is wired alongside PrintPage because the paging state lives in form fields
        /// that must be rewound for each job, including each layout the preview triggers.
        /// </summary>
        internal virtual System.Drawing.Printing.PrintDocument PrintDocument1
        {
            get { return _PrintDocument1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_PrintDocument1 is not null)
                {
                    _PrintDocument1.PrintPage -= PrintDocument1_PrintPage;
                    _PrintDocument1.BeginPrint -= PrintDocument1_BeginPrint;
                }

                _PrintDocument1 = value;
                if (_PrintDocument1 is not null)
                {
                    _PrintDocument1.PrintPage += PrintDocument1_PrintPage;
                    _PrintDocument1.BeginPrint += PrintDocument1_BeginPrint;
                }
            }
        }

        private System.Windows.Forms.MenuItem _AboutMenu;

        internal virtual System.Windows.Forms.MenuItem AboutMenu
        {
            get { return _AboutMenu; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_AboutMenu is not null)
                {
                    _AboutMenu.Click -= AboutMenu_Click;
                }

                _AboutMenu = value;
                if (_AboutMenu is not null)
                {
                    _AboutMenu.Click += AboutMenu_Click;
                }
            }
        }

        private System.Windows.Forms.StatusBar _StatusBar1;

        /// <summary>
        /// PanelClick is wired to a handler with an empty body, so clicking a panel has no effect.
        /// </summary>
        internal virtual System.Windows.Forms.StatusBar StatusBar1
        {
            get { return _StatusBar1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_StatusBar1 is not null)
                {
                    _StatusBar1.PanelClick -= StatusBar1_PanelClick;
                }

                _StatusBar1 = value;
                if (_StatusBar1 is not null)
                {
                    _StatusBar1.PanelClick += StatusBar1_PanelClick;
                }
            }
        }

        private System.Windows.Forms.StatusBarPanel _StatusBarPanel1;

        /// <summary>
        /// Shows the current file's name; Open, Save and Save As write it and File New clears it.
        /// </summary>
        internal virtual System.Windows.Forms.StatusBarPanel StatusBarPanel1
        {
            get { return _StatusBarPanel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_StatusBarPanel1 is not null)
                {
                }

                _StatusBarPanel1 = value;
                if (_StatusBarPanel1 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _ProcessReverse;

        internal virtual System.Windows.Forms.MenuItem ProcessReverse
        {
            get { return _ProcessReverse; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ProcessReverse is not null)
                {
                    _ProcessReverse.Click -= ProcessReverse_Click;
                }

                _ProcessReverse = value;
                if (_ProcessReverse is not null)
                {
                    _ProcessReverse.Click += ProcessReverse_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditClear;

        internal virtual System.Windows.Forms.MenuItem EditClear
        {
            get { return _EditClear; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditClear is not null)
                {
                    _EditClear.Click -= EditClear_Click;
                }

                _EditClear = value;
                if (_EditClear is not null)
                {
                    _EditClear.Click += EditClear_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditClearAll;

        internal virtual System.Windows.Forms.MenuItem EditClearAll
        {
            get { return _EditClearAll; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditClearAll is not null)
                {
                    _EditClearAll.Click -= EditClearAll_Click;
                }

                _EditClearAll = value;
                if (_EditClearAll is not null)
                {
                    _EditClearAll.Click += EditClearAll_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditSeparator2;

        internal virtual System.Windows.Forms.MenuItem EditSeparator2
        {
            get { return _EditSeparator2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditSeparator2 is not null)
                {
                }

                _EditSeparator2 = value;
                if (_EditSeparator2 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.MenuItem _EditDateTime;

        internal virtual System.Windows.Forms.MenuItem EditDateTime
        {
            get { return _EditDateTime; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_EditDateTime is not null)
                {
                    _EditDateTime.Click -= EditDateTime_Click;
                }

                _EditDateTime = value;
                if (_EditDateTime is not null)
                {
                    _EditDateTime.Click += EditDateTime_Click;
                }
            }
        }

        private System.Windows.Forms.MenuItem _ProcessWordCount;

        internal virtual System.Windows.Forms.MenuItem ProcessWordCount
        {
            get { return _ProcessWordCount; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ProcessWordCount is not null)
                {
                    _ProcessWordCount.Click -= ProcessWordCount_Click;
                }

                _ProcessWordCount = value;
                if (_ProcessWordCount is not null)
                {
                    _ProcessWordCount.Click += ProcessWordCount_Click;
                }
            }
        }

        private System.Windows.Forms.StatusBarPanel _StatusBarPanel2;

        /// <summary>
        /// Shows the character count, refreshed by Timer1_Tick.
        /// </summary>
        internal virtual System.Windows.Forms.StatusBarPanel StatusBarPanel2
        {
            get { return _StatusBarPanel2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_StatusBarPanel2 is not null)
                {
                }

                _StatusBarPanel2 = value;
                if (_StatusBarPanel2 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.StatusBarPanel _StatusBarPanel3;

        /// <summary>
        /// Shows the line count, refreshed by Timer1_Tick.
        /// </summary>
        internal virtual System.Windows.Forms.StatusBarPanel StatusBarPanel3
        {
            get { return _StatusBarPanel3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_StatusBarPanel3 is not null)
                {
                }

                _StatusBarPanel3 = value;
                if (_StatusBarPanel3 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.StatusBarPanel _StatusBarPanel4;

        /// <summary>
        /// Shows the current date and time, refreshed by Timer1_Tick.
        /// </summary>
        internal virtual System.Windows.Forms.StatusBarPanel StatusBarPanel4
        {
            get { return _StatusBarPanel4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_StatusBarPanel4 is not null)
                {
                }

                _StatusBarPanel4 = value;
                if (_StatusBarPanel4 is not null)
                {
                }
            }
        }

        private System.Windows.Forms.Timer _Timer1;

        /// <summary>
        /// Created with the components container, so Dispose stops it; its Tick drives the
        /// status-bar counts and clock.
        /// </summary>
        internal virtual System.Windows.Forms.Timer Timer1
        {
            get { return _Timer1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer1 is not null)
                {
                    _Timer1.Tick -= Timer1_Tick;
                }

                _Timer1 = value;
                if (_Timer1 is not null)
                {
                    _Timer1.Tick += Timer1_Tick;
                }
            }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// STAThread is required by Windows Forms, the common dialogs and the clipboard calls
        /// below; Application.Run shows the form and returns once it closes or Application.Exit is
        /// called.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.Run(new TXTPADForm());
        }

        /// <summary>
        /// Static reference to the editor that Form1_Load fills in, so code without a form instance
        /// can reach the text box; it stays null until the first Load.
        /// </summary>
        public static System.Windows.Forms.TextBox txtBox;
            

        /// <summary>
        /// Load handlers run in the order they are subscribed: the panel widths are set twice,
        /// because TXTPADForm_Resize is hooked to Load, and then txtBox is published. Subscribing
        /// before InitializeComponent works because Load only fires when the form is first shown.
        /// FindForm and AboutForm are built once here and reused on every Find and About click, so
        /// their state carries over between uses.
        /// </summary>
        public TXTPADForm()
        {
            Load += TXTPADForm_Load;
            Load += TXTPADForm_Resize;
            Load += Form1_Load;
            Closing += TXTPADForm_Closing;
            frm = new FindForm();
            AboutForm = new AboutForm();

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The single Find window, reused across clicks; EditFind_Click writes into its searchWord
        /// box before showing it.
        /// </summary>
        private FindForm frm;

        /// <summary>
        /// Every assignment below goes through a property setter, which is where event handlers get
        /// attached, so this must run before any menu, timer or print event can fire. Each menu
        /// item's Index equals its position in its parent's AddRange array, so moving an item means
        /// changing both. MaxLength 0 lifts the editor's default length limit, doubled ampersands
        /// show a literal &amp; instead of marking an access key, and Timer1 is enabled here, so
        /// ticks start as soon as the message loop runs.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.Resources.ResourceManager(typeof(TXTPADForm));
            CustomizePageColor = new System.Windows.Forms.MenuItem();
            EditCut = new System.Windows.Forms.MenuItem();
            ProcessUpper = new System.Windows.Forms.MenuItem();
            FileOpen = new System.Windows.Forms.MenuItem();
            ColorDialog1 = new System.Windows.Forms.ColorDialog();
            EditSelect = new System.Windows.Forms.MenuItem();
            EditPaste = new System.Windows.Forms.MenuItem();
            EditMenu = new System.Windows.Forms.MenuItem();
            EditUndo = new System.Windows.Forms.MenuItem();
            EditSeparator1 = new System.Windows.Forms.MenuItem();
            EditCopy = new System.Windows.Forms.MenuItem();
            EditClear = new System.Windows.Forms.MenuItem();
            EditClearAll = new System.Windows.Forms.MenuItem();
            EditSeparator2 = new System.Windows.Forms.MenuItem();
            EditFind = new System.Windows.Forms.MenuItem();
            EditDateTime = new System.Windows.Forms.MenuItem();
            EditSeparator3 = new System.Windows.Forms.MenuItem();
            EditWrap = new System.Windows.Forms.MenuItem();
            MainMenu1 = new System.Windows.Forms.MainMenu();
            FileMenu = new System.Windows.Forms.MenuItem();
            FileNew = new System.Windows.Forms.MenuItem();
            FileSave = new System.Windows.Forms.MenuItem();
            FileSaveAs = new System.Windows.Forms.MenuItem();
            FileSeparator1 = new System.Windows.Forms.MenuItem();
            FilePrint = new System.Windows.Forms.MenuItem();
            FileSeparator2 = new System.Windows.Forms.MenuItem();
            FileExit = new System.Windows.Forms.MenuItem();
            ProcessMenu = new System.Windows.Forms.MenuItem();
            ProcessLower = new System.Windows.Forms.MenuItem();
            ProcessNumber = new System.Windows.Forms.MenuItem();
            ProcessReverse = new System.Windows.Forms.MenuItem();
            ProcessWordCount = new System.Windows.Forms.MenuItem();
            CustomizeMenu = new System.Windows.Forms.MenuItem();
            CustomizeFont = new System.Windows.Forms.MenuItem();
            CustomizeTextColor = new System.Windows.Forms.MenuItem();
            ViewMenu = new System.Windows.Forms.MenuItem();
            ViewStatusBar = new System.Windows.Forms.MenuItem();
            AboutMenu = new System.Windows.Forms.MenuItem();
            FontDialog1 = new System.Windows.Forms.FontDialog();
            Editor = new System.Windows.Forms.TextBox();
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            PageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            PrintPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            StatusBar1 = new System.Windows.Forms.StatusBar();
            StatusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            StatusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
            StatusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
            StatusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
            Timer1 = new System.Windows.Forms.Timer(components);
            ProcessAllWordsCount = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)StatusBarPanel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StatusBarPanel2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StatusBarPanel3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StatusBarPanel4).BeginInit();
            SuspendLayout();
            // 
            // CustomizePageColor
            // 
            CustomizePageColor.Index = 1;
            CustomizePageColor.Text = "Page Color";
            // 
            // EditCut
            // 
            EditCut.Index = 3;
            EditCut.Text = "Cut";
            // 
            // ProcessUpper
            // 
            ProcessUpper.Index = 0;
            ProcessUpper.Text = "Upper Case";
            // 
            // FileOpen
            // 
            FileOpen.Index = 1;
            FileOpen.Text = "Open";
            // 
            // EditSelect
            // 
            EditSelect.Index = 8;
            EditSelect.Text = "Select All";
            // 
            // EditPaste
            // 
            EditPaste.Index = 4;
            EditPaste.Text = "Paste";
            // 
            // EditMenu
            // 
            EditMenu.Index = 1;
            EditMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { EditUndo, EditSeparator1, EditCopy, EditCut, EditPaste, EditClear, EditClearAll, EditSeparator2, EditSelect, EditFind, EditDateTime, EditSeparator3, EditWrap });
            EditMenu.Text = "Edit";
            // 
            // EditUndo
            // 
            EditUndo.Index = 0;
            EditUndo.Text = "Undo";
            // 
            // EditSeparator1
            // 
            EditSeparator1.Index = 1;
            EditSeparator1.Text = "-";
            // 
            // EditCopy
            // 
            EditCopy.Index = 2;
            EditCopy.Text = "Copy";
            // 
            // EditClear
            // 
            EditClear.Index = 5;
            EditClear.Text = "Clear ";
            // 
            // EditClearAll
            // 
            EditClearAll.Index = 6;
            EditClearAll.Text = "Clear All";
            // 
            // EditSeparator2
            // 
            EditSeparator2.Index = 7;
            EditSeparator2.Text = "-";
            // 
            // EditFind
            // 
            EditFind.Index = 9;
            EditFind.Text = "Find && Replace";
            // 
            // EditDateTime
            // 
            EditDateTime.Index = 10;
            EditDateTime.Text = "Date && Time";
            // 
            // EditSeparator3
            // 
            EditSeparator3.Index = 11;
            EditSeparator3.Text = "-";
            // 
            // EditWrap
            // 
            EditWrap.Checked = true;
            EditWrap.Index = 12;
            EditWrap.Text = "Word Wrap";
            // 
            // MainMenu1
            // 
            MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { FileMenu, EditMenu, ProcessMenu, CustomizeMenu, ViewMenu, AboutMenu });
            // 
            // FileMenu
            // 
            FileMenu.Index = 0;
            FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { FileNew, FileOpen, FileSave, FileSaveAs, FileSeparator1, FilePrint, FileSeparator2, FileExit });
            FileMenu.Text = "File";
            // 
            // FileNew
            // 
            FileNew.Index = 0;
            FileNew.Text = "New";
            // 
            // FileSave
            // 
            FileSave.Index = 2;
            FileSave.Text = "Save";
            // 
            // FileSaveAs
            // 
            FileSaveAs.Index = 3;
            FileSaveAs.Text = "Save As";
            // 
            // FileSeparator1
            // 
            FileSeparator1.Index = 4;
            FileSeparator1.Text = "-";
            // 
            // FilePrint
            // 
            FilePrint.Index = 5;
            FilePrint.Text = "Print";
            // 
            // FileSeparator2
            // 
            FileSeparator2.Index = 6;
            FileSeparator2.Text = "-";
            // 
            // FileExit
            // 
            FileExit.Index = 7;
            FileExit.Text = "Exit";
            // 
            // ProcessMenu
            // 
            ProcessMenu.Index = 2;
            ProcessMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { ProcessUpper, ProcessLower, ProcessNumber, ProcessReverse, ProcessWordCount, ProcessAllWordsCount });
            ProcessMenu.Text = "Process";
            // 
            // ProcessLower
            // 
            ProcessLower.Index = 1;
            ProcessLower.Text = "Lower Case";
            // 
            // ProcessNumber
            // 
            ProcessNumber.Index = 2;
            ProcessNumber.Text = "Number Lines";
            // 
            // ProcessReverse
            // 
            ProcessReverse.Index = 3;
            ProcessReverse.Text = "Reverse Text";
            // 
            // ProcessWordCount
            // 
            ProcessWordCount.Index = 4;
            ProcessWordCount.Text = "Word Count";
            // 
            // CustomizeMenu
            // 
            CustomizeMenu.Index = 3;
            CustomizeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { CustomizeFont, CustomizePageColor, CustomizeTextColor });
            CustomizeMenu.Text = "Customize";
            // 
            // CustomizeFont
            // 
            CustomizeFont.Index = 0;
            CustomizeFont.Text = "Font";
            // 
            // CustomizeTextColor
            // 
            CustomizeTextColor.Index = 2;
            CustomizeTextColor.Text = "Text Color";
            // 
            // ViewMenu
            // 
            ViewMenu.Index = 4;
            ViewMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { ViewStatusBar });
            ViewMenu.Text = "View";
            // 
            // ViewStatusBar
            // 
            ViewStatusBar.Checked = true;
            ViewStatusBar.Index = 0;
            ViewStatusBar.Text = "StatusBar";
            // 
            // AboutMenu
            // 
            AboutMenu.Index = 5;
            AboutMenu.Text = "About";
            // 
            // Editor
            // 
            Editor.AcceptsReturn = true;
            Editor.AcceptsTab = true;
            Editor.Dock = System.Windows.Forms.DockStyle.Fill;
            Editor.HideSelection = false;
            Editor.MaxLength = 0;
            Editor.Multiline = true;
            Editor.Name = "Editor";
            Editor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            Editor.Size = new System.Drawing.Size(592, 425);
            Editor.TabIndex = 0;
            Editor.Text = "";
            // 
            // SaveFileDialog1
            // 
            SaveFileDialog1.FileName = "doc1";
            // 
            // PrintPreviewDialog1
            // 
            PrintPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            PrintPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            PrintPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            PrintPreviewDialog1.Enabled = true;
            PrintPreviewDialog1.Icon = ((System.Drawing.Icon)resources.GetObject("PrintPreviewDialog1.Icon"));
            PrintPreviewDialog1.Location = new System.Drawing.Point(8, 10);
            PrintPreviewDialog1.MaximumSize = new System.Drawing.Size(0, 0);
            PrintPreviewDialog1.Name = "PrintPreviewDialog1";
            PrintPreviewDialog1.Opacity = 1.0;
            PrintPreviewDialog1.TransparencyKey = System.Drawing.Color.Empty;
            PrintPreviewDialog1.Visible = false;
            // 
            // StatusBar1
            // 
            StatusBar1.Location = new System.Drawing.Point(0, 403);
            StatusBar1.Name = "StatusBar1";
            StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] { StatusBarPanel1, StatusBarPanel2, StatusBarPanel3, StatusBarPanel4 });
            StatusBar1.ShowPanels = true;
            StatusBar1.Size = new System.Drawing.Size(592, 22);
            StatusBar1.TabIndex = 1;
            // 
            // StatusBarPanel1
            // 
            StatusBarPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            StatusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StatusBarPanel1.ToolTipText = "Count of words";
            StatusBarPanel1.Width = 144;
            // 
            // StatusBarPanel2
            // 
            StatusBarPanel2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            StatusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StatusBarPanel2.ToolTipText = "Count of chars";
            StatusBarPanel2.Width = 144;
            // 
            // StatusBarPanel3
            // 
            StatusBarPanel3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            StatusBarPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StatusBarPanel3.ToolTipText = "Count of lines";
            StatusBarPanel3.Width = 144;
            // 
            // StatusBarPanel4
            // 
            StatusBarPanel4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            StatusBarPanel4.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StatusBarPanel4.ToolTipText = "Current date and time";
            StatusBarPanel4.Width = 144;
            // 
            // Timer1
            // 
            Timer1.Enabled = true;
            // 
            // ProcessAllWordsCount
            // 
            ProcessAllWordsCount.Index = 5;
            ProcessAllWordsCount.Text = "All Words Count";
            // 
            // TXTPADForm
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(592, 425);
            Controls.AddRange(new System.Windows.Forms.Control[] { StatusBar1, Editor });
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            Menu = MainMenu1;
            Name = "TXTPADForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "TextPad 1.0";
            ((System.ComponentModel.ISupportInitialize)StatusBarPanel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)StatusBarPanel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)StatusBarPanel3).EndInit();
            ((System.ComponentModel.ISupportInitialize)StatusBarPanel4).EndInit();
            ResumeLayout(false);
        }

        // Function:   ExtractFileName  
        // Purpose:    Retrieves file name component of path\filename
        // Parameters: PathFileName - [path]\filename
        // Return:     File name portion of parameter
        public string ExtractFileName(string PathFileName)
        {
            // Returns everything after the last backslash, so C:\docs\notes.txt gives notes.txt.
            // Only a backslash counts as a separator, and the test is lastSlash > 0, so a path
            // with no backslash, or with its only backslash at index 0, is returned whole.
            int lastSlash;
            string fileName;
            lastSlash = PathFileName.LastIndexOf("\\");
            if (lastSlash > 0)
            {
                // Adding one skips the backslash itself, so a path ending in a backslash yields an
                // empty name.
                fileName = PathFileName.Substring(lastSlash + 1);
            }
            else
            {
                fileName = PathFileName;
            }

            return fileName;
        }

        /// <summary>
        /// TextBox.Undo keeps a single undo level, so calling it again reverses the previous undo;
        /// only the menu label records which of the two the next click performs.
        /// </summary>
        private void EditUndo_Click(object sender, System.EventArgs e)
        {
            if (EditUndo.Text == "Undo")
            {
                Editor.Undo();
                // The label is set after Undo on purpose: Undo changes the text, which raises
                // TextChanged and resets the label to Undo, so assigning afterwards is what makes
                // Redo stick.
                EditUndo.Text = "Redo";
            }
            else
            {
                Editor.Undo();
                EditUndo.Text = "Undo";
            }
        } // EditUndo_Click

        /// <summary>
        /// Writes the whole editor text to a file chosen in the dialog and makes that path the one
        /// later Save clicks reuse.
        /// </summary>
        private void FileSaveAs_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog1.DefaultExt = "TXT";
            SaveFileDialog1.Filter = "Text Files|*.TXT|HTML Files|*.HTML|BAT Files|*.BAT|INI Files|*.INI|PAS Files|*.PAS|INF Files|*.INF|REG Files|*.REG|C Files|*.C|C++ Files|*.CPP|C Header Files|*.H|VB Files|*.VB|PHP Files|*.PHP|Perl Files|*.PL|All Files|*.*";
            // FilterIndex is 1-based, so 1 selects Text Files, the first pair in this list, and
            // DefaultExt TXT is added when the typed name has no extension.
            SaveFileDialog1.FilterIndex = 1;
            // Cancel or an empty name leaves the text, SaveFileName and Modified as they were.
            if (SaveFileDialog1.ShowDialog() != DialogResult.OK || SaveFileDialog1.FileName == "")
            {
                // do nothing
            }
            else
            {
                // StreamWriter creates the file or overwrites it with its default encoding; the
                // state updates below only run after the write and Close have completed.
                var objStream = new System.IO.StreamWriter(SaveFileDialog1.FileName);
                objStream.Write(Editor.Text);
                objStream.Close();
                objStream = null;
                // Puts the caret at the start of the text with nothing selected.
                Editor.SelectionStart = 0;
                Editor.SelectionLength = 0;
                SaveFileName = SaveFileDialog1.FileName;
                // Clearing Modified is what keeps New, Open, Exit and closing from asking about
                // unsaved changes until the next edit.
                Editor.Modified = false;
                StatusBarPanel1.Text = ExtractFileName(SaveFileDialog1.FileName);
            }
        } // FileSaveAs_Click

        /// <summary>
        /// Reuses SaveFileName when it holds a path; before the first save, or after File New
        /// empties it, this behaves exactly like Save As, including its dialog.
        /// </summary>
        private void FileSave_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(SaveFileName))
            {
                FileSaveAs_Click(sender, e);
            }
            else
            {
                // Overwrites the remembered file without asking.
                var objStream = new System.IO.StreamWriter(SaveFileName);
                objStream.Write(Editor.Text);
                objStream.Close();
                objStream = null;
                Editor.SelectionStart = 0;
                Editor.SelectionLength = 0;
                Editor.Modified = false;
                StatusBarPanel1.Text = ExtractFileName(SaveFileName);
            }
        } // FileSave_Click

        /// <summary>
        /// Only copies when something is selected, so with an empty selection the clipboard keeps
        /// what it had.
        /// </summary>
        private void EditCopy_Click(object sender, System.EventArgs e)
        {
            if (Editor.SelectionLength > 0)
            {
                // SetDataObject without the copy flag keeps the data on the clipboard only while
                // the program runs.
                System.Windows.Forms.Clipboard.SetDataObject(Editor.SelectedText);
            }
        }

        /// <summary>
        /// Replaces the whole editor text with a file's contents, after confirmation if there are
        /// unsaved edits, and ties SaveFileName to that file so Save writes back to it.
        /// </summary>
        private void FileOpen_Click(object sender, System.EventArgs e)
        {
            System.IO.StreamReader objStream;
            // Unsaved edits need a Yes answer; No returns before the dialog even opens.
            if (Editor.Modified)
            {
                MsgBoxResult response = Interaction.MsgBox("File hasn't been saved. Discard changes?",
                    MsgBoxStyle.YesNo, "New Text Requested");
                if (response != MsgBoxResult.Yes)
                {
                    return;
                }
            }

            OpenFileDialog1.DefaultExt = "TXT";
            // Unlike Save As, this list puts All Files first, so FilterIndex 1 shows every file.
            OpenFileDialog1.Filter = "All Files|*.*|Text Files|*.TXT|HTML Files|*.HTML|BAT Files|*.BAT|INI Files|*.INI|PAS Files|*.PAS|INF Files|*.INF|REG Files|*.REG|C Files|*.C|C++ Files|*.CPP|C Header Files|*.H|VB Files|*.VB|PHP Files|*.PHP|Perl Files|*.PL";
            OpenFileDialog1.FilterIndex = 1;
            if (OpenFileDialog1.ShowDialog() != DialogResult.OK || OpenFileDialog1.FileName == "")
            {
                // do nothing
            }
            else
            {
                // StreamReader honours a byte order mark and otherwise reads with its default
                // encoding; ReadToEnd loads the whole file at once.
                objStream = new System.IO.StreamReader(OpenFileDialog1.FileName);
                Editor.Text = objStream.ReadToEnd();
                StatusBarPanel1.Text = ExtractFileName(OpenFileDialog1.FileName);
                objStream.Close();
                objStream = null;
                Editor.SelectionStart = 0;
                Editor.SelectionLength = 0;
                // Remembering the opened path makes a later File Save overwrite this same file.
                SaveFileName = OpenFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Flips the menu check mark and the editor's WordWrap together; both start as true, so in
        /// this code the check mark always mirrors the editor.
        /// </summary>
        private void EditWrap_Click(object sender, System.EventArgs e)
        {
            if (EditWrap.Checked)
            {
                Editor.WordWrap = false;
                EditWrap.Checked = false;
            }
            else
            {
                Editor.WordWrap = true;
                EditWrap.Checked = true;
            }
        }

        /// <summary>
        /// Empties the editor and forgets the file path, so the next Save asks for a name;
        /// declining the prompt leaves everything unchanged.
        /// </summary>
        private void FileNew_Click(object sender, System.EventArgs e)
        {
            if (Editor.Modified)
            {
                MsgBoxResult response = Interaction.MsgBox("File hasn't been saved. Erase anyway?",
                    MsgBoxStyle.YesNo, "New Text Requested");
                if (response != MsgBoxResult.Yes)
                {
                    return;
                }
            }

            Editor.Clear();
            // FileSave_Click treats an empty SaveFileName the same as null.
            SaveFileName = "";
            StatusBarPanel1.Text = "";
        }

        /// <summary>
        /// The dialog starts on the editor's current color and its result is not checked, so Cancel
        /// assigns that same color back and changes nothing, while OK applies the new pick.
        /// </summary>
        private void CustomizeTextColor_Click(object sender, System.EventArgs e)
        {
            // AllowFullOpen enables the custom-color part of the dialog.
            ColorDialog1.AllowFullOpen = true;
            ColorDialog1.Color = Editor.ForeColor;
            ColorDialog1.ShowDialog();

            Editor.ForeColor = ColorDialog1.Color;
        }

        private void EditSelect_Click(object sender, System.EventArgs e)
        {
            Editor.SelectAll();
        }

        /// <summary>
        /// Same pattern as the text color, applied to the editor's background.
        /// </summary>
        private void CustomizePageColor_Click(object sender, System.EventArgs e)
        {
            ColorDialog1.AllowFullOpen = true;
            ColorDialog1.Color = Editor.BackColor;
            ColorDialog1.ShowDialog();
            Editor.BackColor = ColorDialog1.Color;
        }

        private void CustomizeFont_Click(object sender, System.EventArgs e)
        {
            // FontMustExist makes the dialog reject names of fonts that are not installed.
            FontDialog1.FontMustExist = true;
            FontDialog1.ShowDialog();
            Editor.Font = FontDialog1.Font;
        }

        /// <summary>
        /// Puts each line's 1-based number and a tab in front of it and ends every line with CR LF;
        /// for example, lines a and b become 1, tab, a and then 2, tab, b, with a line break after
        /// each.
        /// </summary>
        private void ProcessNumber_Click(object sender, System.EventArgs e)
        {
            int i;
            var objStringBuilder = new System.Text.StringBuilder();
            // Lines splits the text at line breaks, and empty text gives no lines, so the loop
            // adds nothing.
            int loopTo = Editor.Lines.Length - 1;
            for (i = 0; i <= loopTo; i++)
                objStringBuilder.Append((i + 1).ToString() + "\t" + Editor.Lines[i] + "\r\n");
            // Replaces everything by selecting all and pasting through the clipboard, so the
            // change goes in as a paste and whatever the clipboard held before is lost.
            Editor.SelectAll();
            System.Windows.Forms.Clipboard.SetDataObject(objStringBuilder.ToString());
            Editor.Paste();
        }

        /// <summary>
        /// Inserts clipboard text over the current selection, or at the caret when nothing is
        /// selected; clipboard content without a text format is ignored.
        /// </summary>
        private void EditPaste_Click(object sender, System.EventArgs e)
        {
            var iData = System.Windows.Forms.Clipboard.GetDataObject();
            if (iData.GetDataPresent(System.Windows.Forms.DataFormats.Text))
            {
                Editor.SelectedText = (string)iData.GetData(System.Windows.Forms.DataFormats.Text);
            }
        }

        /// <summary>
        /// Seeds the Find window with the current selection and shows it without blocking, so the
        /// editor stays usable; later clicks show the same FindForm instance again.
        /// </summary>
        private void EditFind_Click(object sender, System.EventArgs e)
        {
            frm.searchWord.Text = Editor.SelectedText;
            frm.Show();
        }
        /// <summary>
        /// Last of the three Load handlers; publishes Editor through the static txtBox.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            txtBox = Editor;
        }

        /// <summary>
        /// Created once in the constructor and shown modally by AboutMenu_Click.
        /// </summary>
        private AboutForm AboutForm;

        /// <summary>
        /// Replaces only the selected text with its upper-case form under the current culture; with
        /// nothing selected it assigns an empty string and the text stays the same.
        /// </summary>
        private void ProcessUpper_Click(object sender, System.EventArgs e)
        {
            Editor.SelectedText = Editor.SelectedText.ToUpper();
        }

        /// <summary>
        /// Lower-case counterpart of ProcessUpper_Click, with the same selection rules.
        /// </summary>
        private void ProcessLower_Click(object sender, System.EventArgs e)
        {
            Editor.SelectedText = Editor.SelectedText.ToLower();
        }

        /// <summary>
        /// Copies the selection to the clipboard before deleting it; clearing first would leave
        /// nothing to copy.
        /// </summary>
        private void EditCut_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Clipboard.SetDataObject(Editor.SelectedText);
            Editor.SelectedText = "";
        }

        /// <summary>
        /// A Yes answer clears Modified, which lets the check below call Application.Exit and also
        /// keeps TXTPADForm_Closing, which tests the same flag while the form closes, from asking a
        /// second time. A No answer leaves Modified set, so nothing happens.
        /// </summary>
        private void FileExit_Click(object sender, System.EventArgs e)
        {
            if (Editor.Modified)
            {
                MsgBoxResult response = Interaction.MsgBox("The current file has been edited. Quit anyway (Y/N)?",
                    MsgBoxStyle.YesNo, null);
                if (response == MsgBoxResult.Yes)
                    Editor.Modified = false;
            }

            if (!Editor.Modified)
                System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Any change to the text, whether typed, pasted or made by a menu command, makes the next
        /// Undo click an undo again, so the label is reset here.
        /// </summary>
        private void Editor_TextChanged(object sender, System.EventArgs e)
        {
            EditUndo.Text = "Undo";
        }

        /// <summary>
        /// Runs for every way the window closes, including the title-bar button and
        /// Application.Exit; only a No answer keeps the form open, and with no unsaved edits it
        /// closes without asking.
        /// </summary>
        private void TXTPADForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Editor.Modified)
            {
                MsgBoxResult response = Interaction.MsgBox("The current file has been edited. Quit anyway (Y/N)?",
                    MsgBoxStyle.YesNo, null);
                if (response == MsgBoxResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Lets the user adjust page settings, then opens a print preview bound to PrintDocument1;
        /// printing from the preview runs the same BeginPrint and PrintPage handlers again.
        /// </summary>
        private void FilePrint_Click(object sender, System.EventArgs e)
        {
            // Open page setup dialog 
            textToPrint = Editor.Text;
            // The dialog edits the document's current defaults, and they are copied back only on
            // OK, so Cancel keeps the earlier settings.
            PageSetupDialog1.PageSettings = PrintDocument1.DefaultPageSettings;
            if (PageSetupDialog1.ShowDialog() == DialogResult.OK)
            {
                PrintDocument1.DefaultPageSettings = PageSetupDialog1.PageSettings;
            }

            // Open print preview dialog 
            try
            {
                // Showing the preview lays out the pages right away through PrintDocument1's
                // events, so an error raised while paging surfaces here and is reported in a
                // message box.
                PrintPreviewDialog1.Document = PrintDocument1;
                PrintPreviewDialog1.ShowDialog();
            }
            catch (System.Exception exc)
            {
                Interaction.MsgBox("Print operation failed \r\n" + exc.Message, MsgBoxStyle.OkOnly);
            }
        }

        private string textToPrint;

        /// <summary>
        /// Text gathered for the page being drawn; after a page break it begins with the token that
        /// did not fit on the previous page.
        /// </summary>
        private string pageText;

        // Each print job pages the text from its start.
        private void PrintDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Both the partial page and GetNextWord's index must be cleared, because the preview
            // and a print started from it are separate jobs that use the same fields.
            pageText = "";
            index = 0;
        }

        /// <summary>
        /// Builds one page by appending tokens from GetNextWord until the text, measured with the
        /// next token included, would reach the page's line budget. It then draws what it has and
        /// asks for another page if a token is left over.
        /// </summary>
        private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int charactersOnPage = default;
            int linesOnPage = default;
            float linesPerPage;
            int leftMargin, topMargin;
            
            // Calculate the number of lines per page.
            using var printFont = new System.Drawing.Font("Arial", 10);
            // Layout uses the paper size minus the margins from DefaultPageSettings, while the
            // line budget below uses e.MarginBounds.
            leftMargin = PrintDocument1.DefaultPageSettings.Margins.Left;
            topMargin = PrintDocument1.DefaultPageSettings.Margins.Top;
            int printableHeight = PrintDocument1.DefaultPageSettings.PaperSize.Height - PrintDocument1.DefaultPageSettings.Margins.Top - PrintDocument1.DefaultPageSettings.Margins.Bottom;
            int printableWidth = PrintDocument1.DefaultPageSettings.PaperSize.Width - PrintDocument1.DefaultPageSettings.Margins.Left - PrintDocument1.DefaultPageSettings.Margins.Right;
            // For example, a MarginBounds height of 900 units and a font height of 15 gives 60
            // lines; as a float, a partial line still counts in the comparison.
            linesPerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);

            var layoutRectangle = new System.Drawing.RectangleF(leftMargin, topMargin, printableWidth, printableHeight);
            // The first token is fetched before the loop and linesOnPage starts at 0, so while any
            // text remains, each page gets at least one token.
            string word = GetNextWord(false);
            while (word != "" && linesOnPage < linesPerPage)
            {
                // Tokens carry their own leading separators, so plain concatenation rebuilds the
                // original spacing and line breaks.
                pageText += word;
                word = GetNextWord(false);
                // Measuring pageText plus the lookahead token gives the number of lines the page
                // would need if that token were added; once this reaches linesPerPage, the loop
                // stops with the token not yet appended.
                e.Graphics.MeasureString(pageText + word, printFont, new System.Drawing.SizeF(printableWidth, printableHeight),
                    new System.Drawing.StringFormat(), out charactersOnPage, out linesOnPage);
            }

            // An empty token means GetNextWord has run out of text, so this is the last page.
            if (word == "")
            {
                e.Graphics.DrawString(pageText, printFont, Brushes.Black, layoutRectangle,
                    new System.Drawing.StringFormat());
                e.HasMorePages = false;
            }
            else
            {
                e.Graphics.DrawString(pageText, printFont, Brushes.Black, layoutRectangle,
                    new System.Drawing.StringFormat());
                e.HasMorePages = true;
                // The held-back token starts the next page's text; this assignment is also what
                // drops the text already drawn.
                pageText = word;
            }
        }
        /// <summary>
        /// Position in Editor.Text of the next character GetNextWord will read; it persists across
        /// PrintPage calls and is rewound by BeginPrint or by passing reset.
        /// </summary>
        private int index;

        /// <summary>
        /// Returns the next token: first any run of characters that are not letters or digits, such
        /// as spaces, punctuation and line breaks, then everything up to but not including the next
        /// whitespace. With the text Hi, you, the first call returns Hi, with its comma and the
        /// second returns a space followed by you, so the results joined in order give back the
        /// exact text. It returns an empty string only when index is already at or past the end.
        /// </summary>
        public string GetNextWord(bool reset = false)
        {
            string strWord = default;
            if (reset)
            {
                index = 0;
            }

            // This also covers an empty editor, where the first call returns an empty string.
            if (index >= Editor.Text.Length)
            {
                return "";
            }

            // Whitespace is neither a letter nor a digit, so this loop takes the separator the
            // previous call stopped at, plus any punctuation before the next word.
            while (!char.IsLetterOrDigit(Editor.Text[index]))
            {
                strWord += Editor.Text[index].ToString();
                index++;
                if (index >= Editor.Text.Length)
                {
                    // Text that ends in separators returns them as a final token instead of
                    // reading past the end.
                    return strWord;
                }
            }

            // The word runs to the next whitespace, so punctuation inside or after it, as in don't
            // or end., stays in the same token.
            while (!char.IsWhiteSpace(Editor.Text[index]))
            {
                strWord += Editor.Text[index].ToString();
                index++;
                if (index >= Editor.Text.Length)
                {
                    return strWord;
                }
            }

            return strWord;
        }

        /// <summary>
        /// Reverses the characters of the selection in place, so abc becomes cba; with nothing
        /// selected nothing changes.
        /// </summary>
        private void ProcessReverse_Click(object sender, System.EventArgs e)
        {
            Editor.SelectedText = Strings.StrReverse(Editor.SelectedText);
        }

        /// <summary>
        /// Inserts the current date and time at the caret, or over the selection, using the current
        /// culture's F pattern, which gives the full date and the long time.
        /// </summary>
        private void EditDateTime_Click(object sender, System.EventArgs e)
        {
            Editor.SelectedText = DateAndTime.Now.ToString("F");
        }

        /// <summary>
        /// Deletes the selection without touching the clipboard.
        /// </summary>
        private void EditClear_Click(object sender, System.EventArgs e)
        {
            Editor.SelectedText = "";
        }

        /// <summary>
        /// Empties the editor but, unlike File New, asks nothing and keeps SaveFileName and the
        /// file name in the status bar, so a later Save writes the empty text to that same file.
        /// </summary>
        private void EditClearAll_Click(object sender, System.EventArgs e)
        {
            Editor.Clear();
        }

        /// <summary>
        /// Shows or hides the status bar in step with the menu check mark; when it is hidden, the
        /// editor, docked to fill, takes over the freed space.
        /// </summary>
        private void ViewStatusBar_Click(object sender, System.EventArgs e)
        {
            if (ViewStatusBar.Checked)
            {
                StatusBar1.Visible = false;
                ViewStatusBar.Checked = false;
            }
            else
            {
                StatusBar1.Visible = true;
                ViewStatusBar.Checked = true;
            }
        }

        /// <summary>
        /// ShowDialog makes the About window modal, so the editor waits until it closes; the same
        /// instance is shown on every click.
        /// </summary>
        private void AboutMenu_Click(object sender, System.EventArgs e)
        {
            AboutForm.ShowDialog();
        }

        /// <summary>
        /// Subscribed through StatusBar1's setter; clicking a panel has no effect.
        /// </summary>
        private void StatusBar1_PanelClick(object sender, StatusBarPanelClickEventArgs e)
        {
            // do nothing
        }

        /// <summary>
        /// Splits the editor's width evenly across the four panels, so a width of 592 gives 148 per
        /// panel.
        /// </summary>
        private void TXTPADForm_Load(object sender, System.EventArgs e)
        {
            StatusBarPanel1.Width = (int)Math.Round(Editor.Width / 4.0);
            StatusBarPanel2.Width = (int)Math.Round(Editor.Width / 4.0);
            StatusBarPanel3.Width = (int)Math.Round(Editor.Width / 4.0);
            StatusBarPanel4.Width = (int)Math.Round(Editor.Width / 4.0);
        }

        /// <summary>
        /// Subscribed only to Load in the constructor, so it runs once right after TXTPADForm_Load
        /// and repeats the same widths.
        /// </summary>
        private void TXTPADForm_Resize(object sender, System.EventArgs e)
        {
            StatusBarPanel1.Width = (int)Math.Round(Editor.Width / 4.0);
            StatusBarPanel2.Width = (int)Math.Round(Editor.Width / 4.0);
            StatusBarPanel3.Width = (int)Math.Round(Editor.Width / 4.0);
            StatusBarPanel4.Width = (int)Math.Round(Editor.Width / 4.0);
        }

        /// <summary>
        /// With the Timer's default interval of 100 milliseconds, this refreshes the character
        /// count, the line count and the clock ten times a second, each time recomputing them from
        /// the whole text.
        /// </summary>
        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // Length counts each CR LF line break as two characters.
            StatusBarPanel2.Text = Editor.Text.Length.ToString();
            // Lines builds a new array on every tick, and empty text gives 0.
            StatusBarPanel3.Text = Editor.Lines.Length.ToString();
            // Conversions.ToString formats the date with the current culture's general pattern.
            StatusBarPanel4.Text = Conversions.ToString(DateAndTime.Now);
        }

        /// <summary>
        /// Counts case-insensitive, non-overlapping occurrences of a typed string in the whole text
        /// and reports the count with the time the counting loop took. Matching is by substring, so
        /// a search for the also counts it inside there.
        /// </summary>
        private void ProcessWordCount_Click(object sender, System.EventArgs e)
        {
            long c = default;
            string message;
            System.Text.StringBuilder SB = new System.Text.StringBuilder();
            // InputBox returns an empty string on Cancel; IndexOf then reports position 0, but the
            // Length test in the loop keeps the count at 0.
            string lookFor = Interaction.InputBox("Please enter the word to search for", "TextPad", "FIND");
            SB.Append(Editor.Text);
            // Both sides are upper-cased so the comparison ignores case; IndexOf with a string
            // argument compares under the current culture.
            int position = SB.ToString().ToUpper().IndexOf(lookFor.ToUpper());
            System.DateTime starttime = DateAndTime.Now;
            // The not-found message comes on top of the count message below, which then reports 0.
            if (position == -1)
            {
                Interaction.MsgBox("The string you’re searching for wasn’t found", MsgBoxStyle.OkOnly, lookFor);
            }

            while (position >= 0 && lookFor.Length > 0)
            {
                c++;
                // Searching resumes right after the match, so matches never overlap: in aaaa, aa
                // is found at 0 and at 2, giving 2.
                position = SB.ToString().ToUpper().IndexOf(lookFor.ToUpper(), position + lookFor.Length);
            }

            System.DateTime finishtime = DateAndTime.Now;
            var timespan = finishtime.Subtract(starttime);
            // The cast to long drops the fraction, so the time is reported in whole milliseconds.
            message = "Located " + c.ToString() + " instances of the word in " + ((long)timespan.TotalMilliseconds).ToString() + " milliseconds";
            Interaction.MsgBox(message, MsgBoxStyle.OkOnly, lookFor);
        }

        /// <summary>
        /// Reports the number of single spaces it counts plus one; only the space character counts,
        /// so tabs and line breaks do not separate words here.
        /// </summary>
        private void ProcessAllWordsCount_Click(object sender, System.EventArgs e)
        {
            // The notice is modal, so counting starts only after it is dismissed.
            Interaction.MsgBox("Please wait", MsgBoxStyle.Information);
            long c = default;
            var str = new System.Text.StringBuilder();
            string lookFor = " ";
            str.Append(Editor.Text);
            // Upper-casing has no effect on a space; because the loop needs position > 0, text
            // whose first space is at index 0 counts no spaces.
            int position = str.ToString().ToUpper().IndexOf(lookFor.ToUpper());
            // A space in the last position ends the loop without being counted.
            while (position > 0 && position + lookFor.Length < str.Length)
            {
                c++;
                // The next search starts two characters past the space just found, so a space
                // right after it is skipped. With a b c, the spaces at 1 and 3 are counted, the
                // search from 5 finds nothing, and the message reports 3.
                position = str.ToString().ToUpper().IndexOf(lookFor.ToUpper(), position + lookFor.Length + 1);
            }

            // The plus one counts the word after the last space; empty text therefore reports 1.
            Interaction.MsgBox("All words count is " + (c + 1).ToString());
        }
    }
}

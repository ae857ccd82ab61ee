/*
 * Edits library entries. The explorer on the left picks an entry, and showEntry loads its texts,
 * pattern and treatments into the editors and keeps it in mText, which Save, New and Delete act
 * on. The constructor shows a blank new entry first, so mText is set before any button is used.
 * Save copies the editors into mText, writes it with the pattern grid's bytes and refreshes the
 * explorer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALVILIN.Class;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;

namespace DALVILIN.Forms
{
	/// <summary>
	/// Keeps the library: the entries on the left; the one shown with its name, texts, pattern and
	/// treatments; New, Save and Delete.
	/// </summary>
	public class LibraryMng : System.Windows.Forms.Form
	{
		private UserControl.LibraryExplor libraryExplor1 = new UserControl.LibraryExplor();
		private UserControl.ucLibraryItems ucLibraryItems1 = new UserControl.ucLibraryItems();
		private UserControl.ucTreatment ucTreatment1 = new UserControl.ucTreatment();
		private UltraTextEditor txtName, txtAnalysis, txtPossibleillness, txtSuggestion;
		/// <summary>
		/// The entry being edited; its LibraryID is 0 until a new entry is first saved.
		/// </summary>
		private LibraryText mText;

		public LibraryMng()
		{
			Text = "Library Manage";
			ClientSize = new Size(1180, 640);
			libraryExplor1.Dock = DockStyle.Left;
			libraryExplor1.Width = 190;
			libraryExplor1.myItemClick += new UserControl.itemClick(libraryExplor1_myItemClick);
			Panel main = new Panel();
			main.Dock = DockStyle.Fill;
			main.AutoScroll = true;
			txtName = addText(main, "Name", 10, 10, 80, 512, 24);
			txtAnalysis = addText(main, "Analysis", 590, 45, 0, 380, 80);
			txtPossibleillness = addText(main, "Possible illness", 590, 155, 0, 380, 80);
			txtSuggestion = addText(main, "Suggestion", 590, 265, 0, 380, 80);
			ucLibraryItems1.SetBounds(10, 45, 512, 294);
			ucLibraryItems1.loadcontrols();
			ucTreatment1.SetBounds(10, 350, 568, 272);
			ucTreatment1.setTitle("Acupuncture");
			if (DALVILINApp.isRegularUser) ucTreatment1.for_regular_user();
			main.Controls.AddRange(new Control[] { ucLibraryItems1, ucTreatment1 });
			addButton(main, "New", 0, new EventHandler(btnNew_Click));
			addButton(main, "Save", 1, new EventHandler(btnSave_Click));
			addButton(main, "Delete", 2, new EventHandler(btnDelete_Click));
			Controls.Add(main);
			Controls.Add(libraryExplor1);
			Load += new EventHandler(LibraryMng_Load);
			showEntry(new LibraryText(0));
			libraryExplor1.loadAll();
		}

		// A label at (x, y) and its text box beside it (labelWidth > 0) or under it.
		private static UltraTextEditor addText(Control parent, string label, int x, int y, int labelWidth, int width, int height)
		{
			Label l = new Label();
			l.Text = label;
			l.SetBounds(x, y + 2, labelWidth > 0 ? labelWidth : width, 20);
			UltraTextEditor text = new UltraTextEditor();
			// Only boxes taller than one line, 24 pixels, take several lines.
			text.Multiline = height > 24;
			text.Scrollbars = ScrollBars.Vertical;
			// With a label width, the box takes the rest of the row: Name at x 10, label 80, width
			// 512 gives a box at x 90, 432 wide. Without one, as for Analysis, the label spans the
			// width and the box sits 22 pixels below it.
			if (labelWidth > 0) text.SetBounds(x + labelWidth, y, width - labelWidth, height);
			else text.SetBounds(x, y + 22, width, height);
			parent.Controls.AddRange(new Control[] { l, text });
			return text;
		}

		private static void addButton(Control parent, string text, int index, EventHandler click)
		{
			UltraButton button = new UltraButton();
			button.Text = text;
			// Buttons sit 100 pixels apart from x 590: New at 590, Save at 690, Delete at 790.
			button.SetBounds(590 + index * 100, 390, 90, 28);
			button.Click += click;
			parent.Controls.Add(button);
		}

		private void LibraryMng_Load(object sender, EventArgs e)
		{
			FormDecorator.Decorate(this);
		}

		private void showEntry(LibraryText text)
		{
			mText = text;
			txtName.Text = text.EntryName;
			txtAnalysis.Text = text.Analysis;
			txtPossibleillness.Text = text.Possibleillness;
			txtSuggestion.Text = text.Suggestion;
			ucLibraryItems1.blank();
			// The pattern is taken from the cached library by LibraryID; an entry not in the
			// cache, such as a new one, leaves the grid blank.
			foreach (LibraryItem item in DALVILINApp.Library.Items)
				if (item.LibraryID == text.LibraryID) ucLibraryItems1.refresh(item);
			ucTreatment1.ItemText = text;
			ucTreatment1.RefreshText();
		}

		private void libraryExplor1_myItemClick(object sender, ItemEventArgs e)
		{
			showEntry(new LibraryText(long.Parse(e.Item.Tag.ToString())));
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			showEntry(new LibraryText(0));
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (txtName.Text.Trim() == "")
			{
				myMsgbox.Warning(this, "Please enter the entry's name.");
				return;
			}
			// Read before save, which gives a new entry its LibraryID.
			bool isNew = mText.LibraryID == 0;
			mText.EntryName = txtName.Text;
			mText.Analysis = txtAnalysis.Text;
			mText.Possibleillness = txtPossibleillness.Text;
			mText.Suggestion = txtSuggestion.Text;
			// Pulls the treatment editor's texts into mText before it is saved.
			ucTreatment1.refreshObject(mText);
			mText.save(ucLibraryItems1.getPattern());
			if (isNew)
			{
				libraryExplor1.reloadAll();
				return;
			}
			// The chart searches the cached library, and a click here shows its pattern.
			DALVILINApp.Library.reLoad();
			LibraryItem item = new LibraryItem();
			item.LibraryID = mText.LibraryID;
			item.EntryName = mText.EntryName;
			// Passes the saved id and name to the explorer's refreshItem for that entry.
			libraryExplor1.refreshItem(item);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// A new entry cannot be deleted, and a cancelled confirmation leaves the entry in
			// place.
			if (mText.LibraryID == 0 || !myMsgbox.OKCancel(this, "Delete the entry \"" + mText.EntryName + "\"?"))
				return;
			LibraryText.delete(mText.LibraryID);
			// After deleting, a blank new entry is shown and the explorer list is rebuilt.
			showEntry(new LibraryText(0));
			libraryExplor1.loadAll();
		}
	}
}

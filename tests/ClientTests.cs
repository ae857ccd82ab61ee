/*
 * Drives the client screens as a user would: the main window's commands, the manager's grid with
 * its shortcut letters and navigation, the search box and the client information form. Private
 * handlers are invoked by reflection through Gui, and Gui's timer answers modal boxes and records
 * their texts for the assertions. The three clients of AddThree appear in the grid as Lee, Long,
 * O'Brien, and the row indexes below rely on that order.
 */
using System;
using System.Windows.Forms;
using DALVILIN.Class;
using DALVILIN.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace DALVILIN.Tests
{
    /// <summary>The client jobs, through the main window and its client manager.</summary>
    public class ClientTests : IDisposable
    {
        private readonly MainForm main;
        private readonly ClientManager manager;

        public ClientTests()
        {
            TestDatabase.Reset();
            main = Gui.StartMainForm();
            manager = main.getClientManager();
        }

        public void Dispose() { main.Dispose(); }

        private UltraGrid Grid { get { return Gui.Field<UltraGrid>(manager, "grdClients"); } }

        /// <summary>A mouse click on the cell of a grid row, as the grid reports it.</summary>
        private void ClickCell(int row, string column)
        {
            DataGridView view = Grid;
            // The mouse point lies 2 pixels inside the cell's displayed rectangle, so the handler
            // sees a click on that row and column; the active row is set as well, as a real click
            // would leave it.
            System.Drawing.Rectangle cell = view.GetCellDisplayRectangle(view.Columns[column].Index, row, false);
            Grid.ActiveRow = Grid.Rows[row];
            Gui.Call(manager, "grdClients_MouseUp", Grid, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
            Gui.Pump();
        }

        private int[] AddThree()
        {
            // Only the first client has a date of birth, which the date search relies on; O'Brien
            // puts an apostrophe into the name search.
            int[] ids = { DataTests.AddClient("Ann", "Lee", "1/2/1960"), DataTests.AddClient("Bob", "O'Brien"), DataTests.AddClient("Cid", "Long") };
            main.showAllClients();
            return ids;
        }

        [Fact]
        public void NewClientIsSavedAndListed()
        {
            Gui.Call(main, "createNewClient");
            CreateNewClient form = (CreateNewClient)main.ActiveMdiChild;
            Control info = Gui.Field<Control>(form, "ucClientInfo");
            Gui.Click(form, "btnSave_Click");
            Assert.Contains("Please enter the client's information.", Gui.Messages);
            Assert.Equal(0, ClientDB.TotalClients());
            info.Controls["txtFirstName"].Text = "Ann";
            info.Controls["txtLastName"].Text = "Lee";
            Gui.Click(form, "btnSave_Click");
            Assert.Equal(1, ClientDB.TotalClients());
            Assert.Equal("Lee", Grid.Rows[0].Cells["LastName"].Value);
            Assert.Equal("Total Clients:1", Gui.Field<Label>(manager, "lbTotal").Text);
        }

        [Fact]
        public void ListFiltersByLetterAndHidesKeyColumns()
        {
            AddThree();
            Assert.Equal(3, Grid.Rows.Count);
            Assert.True(Grid.DisplayLayout.Bands[0].Columns["__ClientID"].Hidden);
            Assert.False(Grid.DisplayLayout.Bands[0].Columns["FirstName"].Hidden);
            // The handler reads the letter from the sender's Text, so a bare button stands in for
            // the shortcut; L keeps Lee and Long, and All restores every row.
            Gui.Call(manager, "btnshortcut_Click", new Infragistics.Win.Misc.UltraButton { Text = "L" }, EventArgs.Empty);
            Assert.Equal(2, Grid.Rows.Count);
            Gui.Call(manager, "btnshortcut_Click", new Infragistics.Win.Misc.UltraButton { Text = "All" }, EventArgs.Empty);
            Assert.Equal(3, Grid.Rows.Count);
        }

        [Fact]
        public void SearchMatchesEitherNameAndTheDateOfBirth()
        {
            AddThree();
            SearchClient search = new SearchClient();
            search.Show();
            Gui.Field<TextBox>(search, "txtFirstName").Text = "o";
            Gui.Field<TextBox>(search, "txtLastName").Text = "'b";
            Gui.Click(search, "btnOK_Click");
            Assert.False(search.IsCancel);
            manager.searchClient(search.getFirstName(), search.getLastName(), search.getDOB());
            // Both texts must match, and only the O'Brien row has both an o and an 'b.
            Assert.Equal(1, Grid.Rows.Count);
            manager.searchClient("o", "", "");
            // Two rows appear although only one first name holds an o, so this text also matches
            // the last name Long.
            Assert.Equal(2, Grid.Rows.Count);
            manager.searchClient("", "", "1/2/1960");
            Assert.Equal("Ann", Grid.Rows[0].Cells["FirstName"].Value);
            Gui.Field<TextBox>(search, "txtDOB").Text = "not a date";
            Gui.Click(search, "btnOK_Click");
            Assert.Contains("The date of birth is not a valid date.", Gui.Messages);
            search.Dispose();
            // The search box the main window opens is modal; Gui's timer answers it with OK, and
            // the grid is left with one row.
            Gui.Call(main, "searchClient");
            Assert.Equal(1, Grid.Rows.Count);
        }

        [Fact]
        public void ClientInformationEditsUndoesAndDeletes()
        {
            int[] ids = AddThree();
            ClickCell(0, "FirstName");
            ClientInfo info = (ClientInfo)main.ActiveMdiChild;
            // Row 0 is the Lee row; the label puts two spaces between the first and last name.
            Assert.Equal("Ann  Lee", Gui.Field<Label>(info, "lbClientName").Text);
            Control fields = Gui.Field<Control>(info, "ucClientInfo");
            fields.Controls["txtCity"].Text = "Leeds";
            Gui.Click(info, "btnUndo_Click");
            // Undo restores the stored value, which is empty for a client saved without a city.
            Assert.Equal("", fields.Controls["txtCity"].Text);
            fields.Controls["txtCity"].Text = "York";
            Gui.Click(info, "btnExit_Click");
            // Exit stores the pending edit, so York reaches the database without a separate save.
            Assert.Equal("York", ClientDB.Load(ids[0]).City);
            ClickCell(0, "LastName");
            info = (ClientInfo)main.ActiveMdiChild;
            Gui.Click(info, "btnDelete_Click");
            Assert.Equal(0, ClientDB.Load(ids[0]).ClientID);
            Assert.Equal(2, Grid.Rows.Count);
        }

        [Fact]
        public void NavigationMovesTheChosenClientAndStopsAtTheEnds()
        {
            int[] ids = AddThree();
            // With no active row, navNext chooses the first row.
            Grid.ActiveRow = null;
            manager.Navigate("navNext");
            Assert.Equal(ids[0], manager.getCurrentClientID());
            manager.Navigate("navFirst");
            manager.Navigate("navPrevious");
            Assert.Equal(ids[0], manager.getCurrentClientID());
            manager.Navigate("navLast");
            manager.Navigate("navNext");
            // The last row is O'Brien, ids[1]; navNext there leaves it chosen, just as navPrevious
            // on the first row did above.
            Assert.Equal(ids[1], manager.getCurrentClientID());
            ClickCell(0, "FirstName");
            // With a client form open, the main window's navigation loads the next row, Long, into
            // that form.
            Gui.Call(main, "navClient", "navNext");
            ClientInfo info = (ClientInfo)main.ActiveMdiChild;
            Assert.Equal(ids[2], info.ClientID);
            Assert.Equal("Cid  Long", Gui.Field<Label>(info, "lbClientName").Text);
            // Z leaves the grid empty; every command then does nothing, and the chosen client
            // stays the Long row.
            Gui.Call(manager, "btnshortcut_Click", new Infragistics.Win.Misc.UltraButton { Text = "Z" }, EventArgs.Empty);
            foreach (string navCommand in new[] { "navFirst", "navLast", "navNext", "navPrevious" })
                manager.Navigate(navCommand);
            Assert.Equal(ids[2], manager.getCurrentClientID());
        }

        [Fact]
        public void DeleteColumnRemovesTheClient()
        {
            AddThree();
            // Setting Answer directly keeps the running timer and its recorded messages; Cancel on
            // the confirmation leaves all three clients in place.
            Gui.Answer = DialogResult.Cancel;
            ClickCell(1, "Delete");
            Assert.Equal(3, ClientDB.TotalClients());
            Gui.Answer = DialogResult.OK;
            ClickCell(1, "Delete");
            Assert.Equal(2, ClientDB.TotalClients());
            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal("Total Clients:2", Gui.Field<Label>(manager, "lbTotal").Text);
        }
    }
}

/*
 * Drives EventFilterDialog through its named controls to check how entries move between available
 * and selected lists, what Clear resets, what OK returns and which inputs OK refuses. Each test
 * starts from three entrances, three messages and empty selections. A timer closes every open form
 * other than the dialog and counts it as a message box, so a test can click a button that shows
 * one without hanging and then assert how many appeared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Test_APE_API;
using Xunit;

public class EventFilterDialogTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a fresh dialog, timer and
    /// count.
    /// </summary>
    EventFilterDialog m_Dialog = new EventFilterDialog();
    Timer m_Closer = new Timer();
    int m_MessageBoxes;

    // As Program does: all four lists set, then the dialog shown.
    public EventFilterDialogTests()
    {
        m_Dialog.AvailableEntranceList = new List<APE_Entrance> {
            new APE_Entrance { No = 1, Name = "A" }, new APE_Entrance { No = 2, Name = "B" }, new APE_Entrance { No = 3, Name = "C" } };
        m_Dialog.MessageList = new List<APE_Message> {
            new APE_Message { No = 1, Name = "M1" }, new APE_Message { No = 2, Name = "M2" }, new APE_Message { No = 3, Name = "M3" } };
        m_Dialog.SelectedEntrancesList = new List<APE_Entrance>();
        m_Dialog.SelectedMessagesList = new List<APE_Message>();

        // Closes each message box the dialog opens, and counts it.
        m_Closer.Interval = 50;
        // The tick runs on the UI thread, so it fires while a message box's modal loop pumps
        // messages; ToList copies the forms first, since closing one changes OpenForms.
        m_Closer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != m_Dialog).ToList())
            {
                m_MessageBoxes++;
                form.Close();
            }
        };
        m_Closer.Start();
    }

    public void Dispose()
    {
        m_Closer.Dispose();
        m_Dialog.Dispose();
    }

    T Find<T>(string name) where T : Control
    {
        // Searches nested controls too; a wrong name throws on [0] instead of giving null.
        return (T)m_Dialog.Controls.Find(name, true)[0];
    }

    void Click(string name)
    {
        // PerformClick does nothing for a button that cannot be selected, so each test shows the
        // dialog first.
        Find<Button>(name).PerformClick();
    }

    string[] Names(string list)
    {
        return Find<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    void Highlight(string list, params int[] indexes)
    {
        foreach (int index in indexes) Find<ListView>(list).Items[index].Selected = true;
    }

    string[] Sorted(string list)
    {
        // For lists whose order after a move is not asserted.
        return Names(list).OrderBy(n => n).ToArray();
    }

    [Fact]
    public void LoadLeavesSelectedEntriesOutOfAvailable()
    {
        // Selections set before Show are applied at load and kept out of the available lists.
        m_Dialog.SelectedEntrancesList = new List<APE_Entrance> { new APE_Entrance { No = 2, Name = "B" } };
        m_Dialog.SelectedMessagesList = new List<APE_Message> { new APE_Message { No = 3, Name = "M3" } };
        m_Dialog.Show();

        Assert.Equal(new[] { "A", "C" }, Names("lst_AvailableEnt"));
        Assert.Equal(new[] { "B" }, Names("lst_SelectedEnt"));
        Assert.Equal(new[] { "M1", "M2" }, Names("lst_AvailableMessages"));
        Assert.Equal(new[] { "M3" }, Names("lst_SelectedMessages"));
    }

    [Theory]
    [InlineData("lst_AvailableEnt", "lst_SelectedEnt", "btn_SelectEntrance", "btn_RevokeEntracne", "btn_SelectAllEntrance", "btn_RevokeAllEntrance")]
    [InlineData("lst_AvailableMessages", "lst_SelectedMessages", "btn_AssignMessage", "btn_RevokeMessage", "btn_AssignAllMessages", "btn_RevokeAllMessages")]
    public void ButtonsMoveEntriesBothWays(string available, string selected, string select, string revoke, string selectAll, string revokeAll)
    {
        m_Dialog.Show();
        string[] all = Names(available);

        // Indexes 0 and 2 leave only the middle entry available; the selected list keeps their
        // order.
        Highlight(available, 0, 2);
        Click(select);
        Assert.Equal(new[] { all[1] }, Names(available));
        Assert.Equal(new[] { all[0], all[2] }, Names(selected));

        Highlight(selected, 0, 1);
        Click(revoke);
        Assert.Empty(Names(selected));
        // all is already alphabetical (A, B, C or M1, M2, M3), so it equals the sorted list.
        Assert.Equal(all, Sorted(available));

        Click(selectAll);
        Assert.Empty(Names(available));
        Assert.Equal(all, Sorted(selected));

        Click(revokeAll);
        Assert.Empty(Names(selected));
        Assert.Equal(all, Sorted(available));
        // None of these moves showed a message box.
        Assert.Equal(0, m_MessageBoxes);
    }

    [Fact]
    public void SelectWithNothingHighlightedMovesNothing()
    {
        m_Dialog.Show();
        // With nothing highlighted the button shows one message box and moves nothing.
        Click("btn_SelectEntrance");

        Assert.Equal(1, m_MessageBoxes);
        Assert.Equal(new[] { "A", "B", "C" }, Names("lst_AvailableEnt"));
        Assert.Empty(Names("lst_SelectedEnt"));
    }

    [Fact]
    public void ClearPutsEverythingBack()
    {
        m_Dialog.Show();
        Click("btn_SelectAllEntrance");
        Click("btn_AssignAllMessages");
        Find<TextBox>("txt_LastName").Text = "Virtanen";
        Find<TextBox>("txt_Company").Text = "Acme";
        Find<TextBox>("txt_CardNo").Text = "42";
        Find<MaskedTextBox>("mtb_FromDate").Text = "2024/03/05";

        Click("btn_Clear");

        Assert.Equal(new[] { "A", "B", "C" }, Sorted("lst_AvailableEnt"));
        Assert.Empty(Names("lst_SelectedEnt"));
        Assert.Equal(new[] { "M1", "M2", "M3" }, Sorted("lst_AvailableMessages"));
        Assert.Empty(Names("lst_SelectedMessages"));
        Assert.Equal("", m_Dialog.LastName + m_Dialog.Company + m_Dialog.CardNo);
        // Clear sets FromDate back to today, read as yyyyMMdd, rather than to empty.
        Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), m_Dialog.FromDate);
    }

    [Fact]
    public void OkGivesTheChosenFilter()
    {
        m_Dialog.Show();
        Highlight("lst_AvailableEnt", 0, 2);
        Click("btn_SelectEntrance");
        Highlight("lst_AvailableMessages", 0, 2);
        Click("btn_AssignMessage");
        Find<TextBox>("txt_CardNo").Text = "42";
        Find<MaskedTextBox>("mtb_FromDate").Text = "2024/03/05";
        Find<MaskedTextBox>("mtb_ToDate").Text = "2024/03/06";

        Click("btn_Ok");

        Assert.Equal(DialogResult.OK, m_Dialog.DialogResult);
        // Card numbers are padded with zeros to six digits: 42 gives 000042.
        Assert.Equal("000042", m_Dialog.CardNo);
        // Entrances come back as names and messages as numbers, each joined by semicolons in list
        // order.
        Assert.Equal("A;C", m_Dialog.SelectedEntrances);
        Assert.Equal("1;3", m_Dialog.SelectedMessages);
        // The slashes are dropped, so yyyy/MM/dd text comes back as yyyyMMdd.
        Assert.Equal("20240305", m_Dialog.FromDate);
        Assert.Equal("20240306", m_Dialog.ToDate);
    }

    [Fact]
    public void OkRefusesEachIllegalInput()
    {
        m_Dialog.Show();
        // Each row is one illegal value for one control: 41 and 121 characters, month 13, February
        // 30, seven digits and a letter.
        string[,] cases = {
            { "txt_LastName", new string('x', 41) },
            { "txt_Company", new string('x', 121) },
            { "mtb_FromDate", "2024/13/45" },
            { "mtb_ToDate", "2024/02/30" },
            { "txt_CardNo", "1234567" },
            { "txt_CardNo", "12a" } };

        for (int i = 0; i < cases.GetLength(0); i++)
        {
            Control control = Find<Control>(cases[i, 0]);
            // The legal text is put back after each case, so each later case fails only on its own
            // control.
            string legal = control.Text;
            control.Text = cases[i, 1];

            Click("btn_Ok");

            // A refused OK leaves DialogResult at None and shows exactly one more message box.
            Assert.Equal(DialogResult.None, m_Dialog.DialogResult);
            Assert.Equal(i + 1, m_MessageBoxes);
            control.Text = legal;
        }
    }
}

/*
 * Drives the library dialogs through their real modal loops. Each test builds a form and hands
 * Show the steps to run once it is on screen. Private controls are reached by reflection through
 * Get, and user actions are simulated by invoking protected On* methods through Raise. Answer
 * clicks through a nested dialog or message box opened by a step. Journals go to an archive folder
 * beside the executable, which Dispose deletes along with a per-test temp folder. Parallel runs
 * are disabled because tests share that folder and the process culture.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GrozaTVD;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgramTests : IDisposable
{
    /// <summary>
    /// Written first in every journal and expected first in every saved file. Note the trailing
    /// ';'.
    /// </summary>
    const string Header = "№;Дата и время;Канал;Датчик;Событие;Описание;";
    static readonly Encoding Cp1251 = Encoding.GetEncoding(1251);
    readonly string archive = Path.Combine(Application.StartupPath, "Архив");
    readonly string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public ProgramTests()
    {
        // ru-RU makes dates print as dd.MM.yyyy HH:mm:ss, matching expected strings such as
        // "03.02.2024 09:30:00".
        CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
        Directory.CreateDirectory(temp);
    }

    public void Dispose()
    {
        Directory.Delete(temp, true);
        if (Directory.Exists(archive))
            Directory.Delete(archive, true);
    }

    static T Get<T>(object owner, string name)
    {
        // GetField returns null for an unknown name, so a misspelt field fails here with a
        // NullReferenceException.
        return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    static void Raise(Control control, string method, EventArgs args)
    {
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
    }

    /// <summary>
    /// Shows the dialog modally and runs the steps once it is on screen; a failing step closes it
    /// and its exception is thrown here.
    /// </summary>
    static DialogResult Show(Form form, Action steps)
    {
        ExceptionDispatchInfo error = null;
        // BeginInvoke defers the steps until the Shown handler returns, so they run inside the
        // modal loop. A failure is captured and the form closed, which lets ShowDialog return
        // instead of hanging.
        form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
        {
            try { steps(); }
            catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); form.Close(); }
        }));
        DialogResult result = form.ShowDialog();
        if (error != null)
            error.Throw();
        return result;
    }

    /// <summary>
    /// Answers the next modal dialog whose type name contains kind, as a user would.
    /// </summary>
    static void Answer(string kind, Action<Form> answer)
    {
        // This must be started before the click that opens the dialog, since PerformClick blocks
        // until that dialog closes. Being a UI timer, it keeps ticking inside the nested modal
        // loop.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains(kind));
            if (dialog == null)
                return;
            // Stopped before answering so the dialog is answered only once.
            timer.Stop();
            answer(dialog);
        };
        timer.Start();
    }

    void Journal(string name, params string[] rows)
    {
        Directory.CreateDirectory(archive);
        File.WriteAllLines(Path.Combine(archive, name + ".csv"), new[] { Header }.Concat(rows), Cp1251);
    }

    frmLoadHistory Browser()
    {
        // Names follow prefix_address_dd.MM.yyyy_HH.mm.ss. The tests expect only the "5" and "7"
        // files listed, not the differently prefixed one. The second row has no trailing ';'.
        Journal("Автосохранение_5_01.02.2024_13.45.10", "1;01.02.2024 13:45:10;1;3;Тревога;Дверь;", "2;01.02.2024 13:50:00;2;5;Норма;Окно", "3;01.02.2024 13:55:00;1;3;Вскрытие;Дверь;");
        Journal("Автосохранение_5_15.01.2024_08.00.00");
        Journal("Автосохранение_5_03.02.2024_09.30.00");
        Journal("Автосохранение_7_01.02.2024_10.00.00");
        Journal("Отчёт_9_01.02.2024_10.00.00");
        return new frmLoadHistory();
    }

    static string[] Files(frmLoadHistory form)
    {
        // Each file shows as its date subitem plus time subitem, e.g. "03.02.2024 09:30:00".
        return Get<ListView>(form, "listFiles").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
    }

    static void Click(ListView list, int index, MouseButtons button)
    {
        // Focusing the item and clicking 2 pixels inside its bounds lets the handler find the item
        // under the mouse.
        list.Items[index].Focused = true;
        Rectangle bounds = list.Items[index].Bounds;
        Raise(list, "OnMouseClick", new MouseEventArgs(button, 1, bounds.X + 2, bounds.Y + 2, 0));
    }

    [Fact]
    public void BrowserListsAddressesOnceAndTheChosenAddressFilesNewestFirst()
    {
        var form = Browser();
        // A name without address or date must not add an address entry.
        Journal("Автосохранение");
        Show(form, () =>
        {
            Assert.Equal(new[] { "5", "7" }, form.cmbSelectDevice.Items.Cast<string>());
            form.cmbSelectDevice.SelectedItem = "5";
            // Newest first: 03.02 before 01.02 before 15.01, and the count label shows 3.
            Assert.Equal(new[] { "03.02.2024 09:30:00", "01.02.2024 13:45:10", "15.01.2024 08:00:00" }, Files(form));
            Assert.Equal("3", Get<ToolStripStatusLabel>(form, "tslFindCountFiles").Text);
            form.Close();
        });
        // The chosen address is kept for the next time the browser is shown.
        Show(form, () =>
        {
            Assert.Equal("5", form.cmbSelectDevice.Text);
            Assert.Equal(3, Files(form).Length);
            form.Close();
        });
    }

    [Fact]
    public void DateColumnSortsAscendingThenDescending()
    {
        var form = Browser();
        Show(form, () =>
        {
            form.cmbSelectDevice.SelectedItem = "5";
            ListView list = Get<ListView>(form, "listFiles");
            // Column 0 was shown newest first, so this click gives oldest first. The time column
            // then puts 08:00:00 first, and column 0 again gives newest first.
            Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "15.01.2024 08:00:00", "01.02.2024 13:45:10", "03.02.2024 09:30:00" }, Files(form));
            Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal("15.01.2024 08:00:00", Files(form)[0]);
            Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "03.02.2024 09:30:00", "01.02.2024 13:45:10", "15.01.2024 08:00:00" }, Files(form));
            form.Close();
        });
    }

    [Fact]
    public void LeftClickOnFileShowsItsRecordsWithAlarmsInRed()
    {
        var form = Browser();
        Show(form, () =>
        {
            form.cmbSelectDevice.SelectedItem = "5";
            // Index 1 is the 01.02.2024 13:45:10 journal, the only one with rows.
            Click(Get<ListView>(form, "listFiles"), 1, MouseButtons.Left);
            ListView history = Get<ListView>(form, "listHistory");
            Assert.Equal(new[] { "Дверь", "Окно", "Дверь" }, history.Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text));
            // Rows whose event is "Тревога" or "Вскрытие" are red; "Норма" is not.
            Assert.Equal(Color.Red, history.Items[0].ForeColor);
            Assert.NotEqual(Color.Red, history.Items[1].ForeColor);
            Assert.Equal(Color.Red, history.Items[2].ForeColor);
            Assert.Equal("3", Get<ToolStripStatusLabel>(form, "tslFindCountString").Text);
            form.Close();
        });
    }

    [Fact]
    public void DeleteItemRemovesTheRightClickedFileOnlyForRoot()
    {
        var form = Browser();
        form.Root = true;
        Show(form, () =>
        {
            form.cmbSelectDevice.SelectedItem = "5";
            // Index 0 is the newest file, 03.02.2024 09:30:00.
            Click(Get<ListView>(form, "listFiles"), 0, MouseButtons.Right);
            ToolStripMenuItem delete = Get<ToolStripMenuItem>(form, "tsMenuFilesDelete");
            Assert.True(delete.Enabled);
            delete.PerformClick();
            Assert.False(File.Exists(Path.Combine(archive, "Автосохранение_5_03.02.2024_09.30.00.csv")));
            Assert.Equal(new[] { "01.02.2024 13:45:10", "15.01.2024 08:00:00" }, Files(form));
            form.Close();
        });

        // A form with Root left unset must keep delete disabled.
        var user = new frmLoadHistory();
        Show(user, () =>
        {
            Assert.False(Get<ToolStripMenuItem>(user, "tsMenuFilesDelete").Enabled);
            user.Close();
        });
    }

    static ListView Messages(params string[] rows)
    {
        var list = new ListView();
        foreach (string row in rows)
            list.Items.Add(new ListViewItem(row.Split(';')));
        return list;
    }

    [Theory]
    [InlineData(false, true, true, new[] { 1, 2, 3 })]
    [InlineData(false, true, false, new[] { 1, 3 })]
    [InlineData(false, false, true, new[] { 2 })]
    [InlineData(true, true, true, new[] { 1, 2 })]
    [InlineData(true, true, false, new[] { 1 })]
    [InlineData(true, false, true, new[] { 2 })]
    public void SaveWritesTheChosenRows(bool period, bool chan1, bool chan2, int[] saved)
    {
        // The third field is the channel. The period 30.07 to 31.07 excludes row 3, so period with
        // channel 1 only keeps row 1.
        string[] rows = { "1;30.07.2015 10:00:00;1;3;Тревога;Дверь", "2;30.07.2015 12:00:00;2;5;Норма;Окно", "3;01.08.2015 09:00:00;1;3;Вскрытие;Дверь" };
        string path = Path.Combine(temp, "Журнал.csv");
        var form = new frmSaveHistory { listMessage = Messages(rows) };
        DialogResult result = Show(form, () =>
        {
            Get<RadioButton>(form, "rdbSaveDate").Checked = period;
            Get<DateTimePicker>(form, "DateL").Value = new DateTime(2015, 7, 30);
            Get<DateTimePicker>(form, "DateH").Value = new DateTime(2015, 7, 31);
            Get<CheckBox>(form, "saveChan1").Checked = chan1;
            Get<CheckBox>(form, "saveChan2").Checked = chan2;
            // Registered before the save click, which blocks while the file dialog is open. The
            // editable combo takes the full path, then Save is pressed.
            Answer("DialogForm", dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Get<Button>(form, "cmdSaveHistory").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        // Each saved row gains a trailing ';', and blank lines are ignored.
        Assert.Equal(new[] { Header }.Concat(saved.Select(n => rows[n - 1] + ";")), File.ReadAllLines(path, Cp1251).Where(l => l != ""));
    }

    [Fact]
    public void SaveWithoutRowsSaysSoAndCancels()
    {
        var form = new frmSaveHistory { listMessage = Messages() };
        string said = null;
        DialogResult result = Show(form, () =>
        {
            Answer("MessageBox", box =>
            {
                // Captures the message text before the first button closes the box.
                said = Get<string>(box, "msgbox_text");
                box.Controls.OfType<Button>().First().PerformClick();
            });
            Get<Button>(form, "cmdSaveHistory").PerformClick();
        });
        Assert.Equal(DialogResult.Cancel, result);
        Assert.Equal("Нет записей для сохранения", said.Trim());
    }

    [Fact]
    public void SensitivityIsEditableOnlyForTvdAndButtonsCloseWithTheirResult()
    {
        var form = new frmSens();
        DialogResult result = Show(form, () =>
        {
            // Of these three types, only "ТВД" enables the sensitivity list.
            form.cmbType.SelectedItem = "Геркон";
            Assert.False(form.cmbSens.Enabled);
            form.cmbType.SelectedItem = "ТВД";
            Assert.True(form.cmbSens.Enabled);
            form.cmbType.SelectedItem = "ГРАД";
            Assert.False(form.cmbSens.Enabled);
            Get<Button>(form, "cmdOK").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);

        var cancelled = new frmSens();
        Assert.Equal(DialogResult.Cancel, Show(cancelled, () => Get<Button>(cancelled, "cmdCancel").PerformClick()));
    }

    [Fact]
    public void ReadingShowsProgressStopsOnRequestAndEndsWithOk()
    {
        var form = new frmReadData();
        DialogResult result = Show(form, () =>
        {
            form.SetMaxValue(5);
            form.SetSatus(3);
            Assert.Equal("3/5", Get<Label>(form, "lNumb").Text);
            // Expects 7 to be accepted after a maximum of 5 was set.
            form.SetSatus(7);
            Assert.Equal(7, Get<ProgressBar>(form, "pbStatus").Value);
            // Cancel only raises cancel_read; the dialog stays open until EndRead closes it with
            // OK.
            Get<Button>(form, "cmdCancelRead").PerformClick();
            Assert.True(form.cancel_read);
            form.EndRead();
        });
        Assert.Equal(DialogResult.OK, result);
    }

    [Fact]
    public void ReadingAbortsAfterThreeSecondsWithoutStatus()
    {
        var form = new frmReadData();
        DateTime start = DateTime.Now;
        // One status and then silence: the dialog is expected to close by itself with Abort after
        // about three seconds, with slack up to ten.
        DialogResult result = Show(form, () => form.SetSatus(1));
        Assert.Equal(DialogResult.Abort, result);
        Assert.InRange((DateTime.Now - start).TotalSeconds, 2.9, 10);
    }
}

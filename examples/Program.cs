/*
 * Opens one of the library dialogs modally, chosen by the first command-line argument and filled
 * from the rest, then prints to the console what the dialog returns. The load history browser
 * takes an optional root flag. The save dialog gets its message list from a semicolon-separated
 * file. The sensitivity form starts prefilled and echoes its edited fields. The read progress
 * dialog is driven by a timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GrozaTVD;

namespace Example
{
    /// <summary>
    /// Stands in for the main window of the program, which is not part of the library: opens each
    /// dialog the way that window does and prints what the dialog returns.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for modal dialogs and for the common
        /// file dialogs the save form may open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // UTF-8 without a byte order mark, so the Cyrillic output has no extra prefix bytes.
            Console.OutputEncoding = new UTF8Encoding(false);
            // With no arguments the switch sees an empty string and falls through to the usage
            // line.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "load":
                    frmLoadHistory history = new frmLoadHistory();
                    // Root is set only when the second argument is exactly "root".
                    history.Root = args.Length > 1 && args[1] == "root";
                    history.ShowDialog();
                    break;
                case "save":
                    ListView messages = new ListView();
                    // The file is read in Windows-1251, its header line is skipped and blank lines
                    // are dropped. Each line is split on ';' into subitems, so a trailing ';' adds
                    // an empty last column.
                    foreach (string line in File.ReadAllLines(args[1], Encoding.GetEncoding(1251)).Skip(1).Where(l => l != ""))
                        messages.Items.Add(new ListViewItem(line.Split(';')));
                    frmSaveHistory save = new frmSaveHistory();
                    save.listMessage = messages;
                    Console.WriteLine(save.ShowDialog());
                    break;
                case "sens":
                    frmSens sens = new frmSens();
                    sens.txtNumb.Text = args[1];
                    // If the type is not one of the items, IndexOf returns -1, which leaves
                    // nothing selected.
                    sens.cmbType.SelectedIndex = sens.cmbType.Items.IndexOf(args[2]);
                    sens.txtText.Text = args[3];
                    if (sens.ShowDialog() == DialogResult.OK)
                        Console.WriteLine(sens.txtNumb.Text + ";" + sens.cmbType.Text + ";" + sens.cmbSens.Text + ";" + sens.txtText.Text);
                    else
                        Console.WriteLine(DialogResult.Cancel);
                    break;
                case "read":
                    // Stands in for reading the records from the device, which is not part of the
                    // library: one record is reported on each tick.
                    int count = int.Parse(args[1]);
                    int reported = 0;
                    frmReadData read = new frmReadData();
                    read.SetMaxValue(count);
                    Timer device = new Timer();
                    // With 200 ms ticks and COUNT 5, the fifth record is reported on the fifth
                    // tick and EndRead runs on the sixth, about 1.2 s after start.
                    device.Interval = 200;
                    device.Tick += (sender, e) =>
                    {
                        // A cancel request is checked first, so it stops reporting without calling
                        // EndRead.
                        if (read.cancel_read)
                            device.Stop();
                        else if (reported == count)
                        {
                            device.Stop();
                            read.EndRead();
                        }
                        else
                            read.SetSatus(++reported);
                    };
                    // This timer ticks on the UI thread once ShowDialog runs its loop, so reported
                    // needs no locking and is final when printed, e.g. "OK 5".
                    device.Start();
                    Console.WriteLine(read.ShowDialog() + " " + reported);
                    break;
                default:
                    Console.WriteLine("Example.exe load [root] | save FILE | sens NUMBER TYPE TEXT | read COUNT");
                    break;
            }
        }
    }
}

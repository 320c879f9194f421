using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace GrozaTVD
{
    public partial class frmLoadHistory : Form
    {
        public frmLoadHistory()
        {
            InitializeComponent();
            ColumnSorter = new ListViewColumnSorter();
            ColumnSorter.Order = SortOrder.None;
            listFiles.ListViewItemSorter = ColumnSorter;
        }

        private void frmLoadHistory_Load(object sender, EventArgs e)
        {
            // DoubleBuffered is a protected Control property, so it is set through reflection to
            // reduce flicker when the lists redraw.
            Type control = listFiles.GetType();
            PropertyInfo prop = control.GetProperty("DoubleBuffered",
                    BindingFlags.NonPublic | BindingFlags.Instance);
            prop.SetValue(listFiles, true, null);

            control = listHistory.GetType();
            prop = control.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
            prop.SetValue(listHistory, true, null);

            // Root is read when the form loads, so the value the caller set before showing it counts.
            tsMenuFilesDelete.Enabled = Root;

            string[] t;
            bool bFind = false;
            try
            {
                // Only files named Автосохранение_<address>_... contribute an address, and each
                // address is added once; other names are skipped. Any exception ends the scan
                // silently, keeping the addresses found so far.
                files = root.GetFiles("*.csv");
                if (files != null)
                {
                    foreach (FileInfo file in files)
                    {
                        t = Path.GetFileNameWithoutExtension(file.FullName).Split('_');
                        if (t[0] == "Автосохранение" && t.Length > 1)
                        {
                            bFind = false;
                            foreach (var item in cmbSelectDevice.Items)
                            {
                                if (item.ToString() == t[1])
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                            if (!bFind)
                                cmbSelectDevice.Items.Add(t[1]);
                        }
                    }
                }
                // When an item matches this text, it becomes selected and SelectedIndexChanged
                // lists that address's files.
                cmbSelectDevice.Text = device;
            }
            catch (Exception) { }
            tsMenuFilesDelete.Click += (delete_sender, delete_e) =>
            {
                DeleteFile();
            };
        }

        private void cmbSelectDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshFiles(cmbSelectDevice.Text);
        }

        private void RefreshFiles(string addr)
        {
            string[] t;
            int listCount = 0;
            // Sorting is off while items are added and is applied once at the end, newest first.
            ColumnSorter.Order = SortOrder.None;
            listFiles.Items.Clear();
            try
            {
                // Only journals named Автосохранение_<address>_<date>_<time>.csv are listed, as
                // opening and deleting rebuild that name; other files are skipped.
                files = root.GetFiles("*.csv");
                if (files != null)
                {
                    foreach (FileInfo file in files)
                    {
                        t = Path.GetFileNameWithoutExtension(file.FullName).Split('_');
                        if (t.Length == 4 && t[0] == "Автосохранение" && t[1] == addr)
                        {
                            // Name parts are prefix_address_date_time. The time is stored with
                            // dots, so 13.45 is shown as 13:45.
                            listFiles.Items.Add(t[2]).SubItems.Add(t[3].Replace('.', ':'));
                            listCount++;
                        }
                    }
                }
                // Kept only when the scan finishes without an exception.
                device = addr;
            }
            catch (Exception) { }
            ColumnSorter.Order = SortOrder.Descending;
            listFiles.Sort();
            tslFindCountFiles.Text = listCount.ToString();
        }

        private void listFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Only the date column sorts, because the comparer also reads the next column as the
            // time. After RefreshFiles the first click gives ascending order.
            if (e.Column != 0) return;

            if (e.Column == ColumnSorter.SortColumn)
            {
                if (ColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    ColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                else
                    ColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                ColumnSorter.SortColumn = e.Column;
                ColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }
            listFiles.Sort();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
        }

        private void listFiles_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string[] t;
                int count = 0;
                try
                {
                    // The path is rebuilt from the selected address and row, with colons turned
                    // back into dots so it matches the name listed by RefreshFiles. The log is
                    // read as Windows-1251.
                    var Lines = File.ReadAllLines(root + "\\Автосохранение_" + cmbSelectDevice.Text + "_" + listFiles.FocusedItem.SubItems[0].Text + "_" + listFiles.FocusedItem.SubItems[1].Text.Replace(':', '.') + ".csv", Encoding.GetEncoding(1251));
                    listHistory.Items.Clear();
                    listHistory.Refresh();
                    count = Lines.Length;
                    if (count > 1)
                    {
                        tslFindCountString.Text = (count - 1).ToString();
                        tsProgressBar.Maximum = count;
                        listHistory.BeginUpdate();
                        for (int i = 1; i < count; i++)
                        {
                            // A line with fewer than seven semicolon fields is shown with the
                            // missing ones empty. Field 4 is the event, and an exact match in
                            // MessageAlarm turns the row red.
                            t = Lines[i].Split(';');
                            Array.Resize(ref t, Math.Max(t.Length, 7));
                            listHistory.Items.Add(t[0]);
                            listHistory.Items[i - 1].SubItems.Add(t[1]);
                            listHistory.Items[i - 1].SubItems.Add(t[2]);
                            listHistory.Items[i - 1].SubItems.Add(t[3]);
                            listHistory.Items[i - 1].SubItems.Add(t[4]);
                            listHistory.Items[i - 1].SubItems.Add(t[5]);
                            listHistory.Items[i - 1].SubItems.Add(t[6]);
                            if (MessageAlarm.Contains(t[4]))
                                listHistory.Items[i - 1].ForeColor = System.Drawing.Color.Red;
                            tsProgressBar.Value = i;
                        }
                        tsProgressBar.Value = count;
                        listHistory.EndUpdate();
                    }
                    else
                        tslFindCountString.Text = "0";
                }
                catch { }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The menu appears only over the focused row, so DeleteFile removes the row that
                // was clicked.
                if (listFiles.FocusedItem != null &&
                listFiles.FocusedItem.Bounds.Contains
                (e.Location) == true)
                {
                    MenuFiles.Show(listFiles, new Point(e.X, e.Y));
                }
            }
        }

        private void DeleteFile()
        {
            // The path is built the same way as in listFiles_MouseClick. Exceptions from
            // File.Delete are not caught here.
            File.Delete(root + "\\Автосохранение_" + cmbSelectDevice.Text + "_" + listFiles.FocusedItem.SubItems[0].Text + "_" + listFiles.FocusedItem.SubItems[1].Text.Replace(':', '.') + ".csv");
            RefreshFiles(cmbSelectDevice.Text);
        }
    }

    /// <summary>
    /// Класс, осуществляющий сортировку записей в ListView
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Номер колонки, по которой производится сортировка
        /// </summary>
        private int ColumnToSort;

        /// <summary>
        /// Порядок сортировки
        /// </summary>
        private SortOrder OrderOfSort;

        /// <summary>
        /// Объект для сравнения двух строк в ListView
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Свойство, получающее номер колнки, по которой производится сортировка
        /// </summary>
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// Свойство, получающее порядок сортировки
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

        /// <summary>
        /// Класс конструктора. Устанавливает по умолчанию колонку, сравниваемую для сортировки, на "0"
        /// Устанавливает метод сортировки по умолчанию "Нет"
        /// </summary>
        public ListViewColumnSorter()
        {
            // Инициализация колонки, по умолчанию, нулевая
            ColumnToSort = 0;

            // Инициализания порядка сортировки по умолчанию, несортированный
            OrderOfSort = SortOrder.None;

            // Инициализация объекта сортировки
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Реализация IComparer. Переопределение встроенной функции Сompare. 
        /// </summary>
        /// <param name="x">Первый сравниваемый объект</param>
        /// <param name="y">Второй сравниваемый объект</param>
        /// <returns>Отрицательное числло, если объект X меньше, чем объект Y,
        ///          положительное - если объект X больше объекта Y, нуль - если X и Y равны</returns>
        public int Compare(Object x, Object y)
        {
            // With SortOrder.None every pair compares equal, so items keep their insertion order.
            int Result;
            DateTime dx, dy;
            // Проверка на наличие, несортированного режима
            if (OrderOfSort == SortOrder.None)
                return 0;

            // Сравнение двух объектов
            DateTime.TryParse(((ListViewItem)x).SubItems[ColumnToSort].Text + " " + ((ListViewItem)x).SubItems[ColumnToSort + 1].Text, out dx);
            DateTime.TryParse(((ListViewItem)y).SubItems[ColumnToSort].Text + " " + ((ListViewItem)y).SubItems[ColumnToSort + 1].Text, out dy);
            // A date and time that does not parse under the current culture compares as
            // DateTime.MinValue, so such rows come first in ascending order.
            Result = ObjectCompare.Compare(dx, dy);

            // Если выбран обратный порядок сортировки, то осуществляется развернутое сравнение объектов
            if (OrderOfSort == SortOrder.Ascending)
                return Result;
            else
                return -Result;
        }
    }
}

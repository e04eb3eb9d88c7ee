// What part 001 does alone: Import S reads the workbook into the grid, button7 sends it, and a start with saved settings does both.
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace WindowsApplication3
{
    public partial class Form1Tests
    {
        /// <summary>
        /// Counts back to the Monday on or before today: (DayOfWeek + 6) % 7 is the number of days
        /// since Monday, so Sunday (0) gives 6, Monday (1) gives 0 and Saturday (6) gives 5.
        /// </summary>
        private static readonly DateTime Monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));

        [Test]
        public void ImportFillsTheGridWithThisWeekAndTheTimes()
        {
            Form1 form = Shown(null);
            Find<Label>(form, "label2").Text = Workbook;
            Click(form, "button1");
            Click(form, "button6");

            // Fourteen date headers follow the two name columns, each day twice for a start and an
            // end column: day / 2 maps 0 and 1 to Monday and 12 and 13 to Monday + 6.
            CollectionAssert.AreEqual(new[] { "Employee ID", "Employee Name" }.Concat(Enumerable.Range(0, 14).Select(day => Monday.AddDays(day / 2).ToShortDateString())), Row(form, 0));
            CollectionAssert.AreEqual(new[] { "101", "Ann Lee" }.Concat(Times("09:30 AM", "05:45 PM")), Row(form, 1));
            CollectionAssert.AreEqual(new[] { "E2", "Bob Ray" }.Concat(Times("01:00 PM", "09:15 PM")), Row(form, 2));
            // One more row than the header and the two employee rows checked above.
            Assert.AreEqual(4, Find<DataGridView>(form, "dataGridView2").RowCount);
            Assert.AreEqual(3, boxes.Count(box => box.StartsWith("Unable to release the Object")));
        }

        [Test]
        public void SendingStoresSevenShiftsAnEmployeeAndReplacesThemWhenSentAgain()
        {
            Form1 form = Shown(SignedIn + "\n");
            Find<Label>(form, "label2").Text = Workbook;
            Click(form, "button1");
            Click(form, "button6");
            // Clicking button7 twice checks that a second send replaces the stored shifts: 2
            // employees × 7 days gives 14 rows, not 28.
            Click(form, "button7");
            Click(form, "button7");

            Assert.AreEqual(14, Sql("select * from scheduler").Rows.Count);
            // The last day of the week, Monday + 6, is stored like the others, with the signed-in
            // dealer and the showroom.
            CollectionAssert.AreEqual(new object[] { "100", "1", "09:30 AM", "05:45 PM" },
                Sql("select dealer_id, showroom_id, time_start, time_end from scheduler where emp_id = '101' and work_date = '" + Monday.AddDays(6).ToShortDateString() + "'").Rows[0].ItemArray);
        }

        [Test]
        public void StartedWithSavedSettingsItSendsTheWorkbookAndExits()
        {
            System.IO.File.WriteAllText(Settings, SignedIn + Workbook + "\n");
            // Application.Run blocks until the form closes, so the rows below are checked only
            // after the form has sent the workbook and exited.
            Application.Run(new Form1());

            // Seven rows, one for each day of the week, hold the shift of employee E2.
            Assert.AreEqual(7, Sql("select * from scheduler where emp_id = 'E2' and time_start = '01:00 PM'").Rows.Count);
            Assert.AreEqual(14, Sql("select * from scheduler").Rows.Count);
        }
    }
}

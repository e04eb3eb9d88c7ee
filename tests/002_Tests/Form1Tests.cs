// What part 002 does alone: Save Configuration reads the workbook into the grid, Import S sends it and exits.
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace WindowsApplication3
{
    public partial class Form1Tests
    {
        /// <summary>
        /// These fixed dates head part 002's grid, whereas part 001's header follows the current
        /// week.
        /// </summary>
        private static readonly string[] Dates = { "12/07/2026", "12/08/2026", "12/09/2026", "12/10/2026", "12/11/2026", "12/12/2026", "12/13/2026" };

        [Test]
        public void SaveConfigurationReadsTheWorkbookIntoTheGrid()
        {
            Form1 form = Shown(null);
            Find<Label>(form, "label2").Text = Workbook;
            Click(form, "button1");

            // Each date appears twice, once for the start column and once for the end column.
            CollectionAssert.AreEqual(new[] { "Employee ID", "Employee Name" }.Concat(Dates.SelectMany(date => new[] { date, date })), Row(form, 0));
            CollectionAssert.AreEqual(new[] { "101", "Ann Lee" }.Concat(Times("09:30 AM", "05:45 PM")), Row(form, 1));
            CollectionAssert.AreEqual(new[] { "E2", "Bob Ray" }.Concat(Times("01:00 PM", "09:15 PM")), Row(form, 2));
            Assert.AreEqual(3, boxes.Count(box => box.StartsWith("Unable to release the Object")));
        }

        [Test]
        public void SaveConfigurationShowsWhyTheWorkbookCannotBeRead()
        {
            Form1 form = Shown(null);
            Find<Label>(form, "label2").Text = "missing.xlsx";
            Click(form, "button1");

            // A path that cannot be read still leaves the import panel showing.
            Assert.IsTrue(Find<GroupBox>(form, "import").Visible);
            // Single throws unless exactly one box was shown, and that box names the path.
            StringAssert.Contains("missing.xlsx", boxes.Single());
        }

        [Test]
        public void ImportSendsEveryRowAndExits()
        {
            // Here the saved settings end with the workbook path, so no path is set by hand before
            // the clicks.
            Form1 form = Shown(SignedIn + Workbook + "\n");
            Click(form, "button1");
            Click(form, "button6");

            // After sending, the form has closed itself.
            Assert.IsTrue(form.IsDisposed);
            Assert.AreEqual(14, Sql("select * from scheduler").Rows.Count);
            // The last date of the week holds E2's afternoon shift with the dealer and showroom of
            // the saved settings.
            CollectionAssert.AreEqual(new object[] { "100", "1", "01:00 PM", "09:15 PM" },
                Sql("select dealer_id, showroom_id, time_start, time_end from scheduler where emp_id = 'E2' and work_date = '12/13/2026'").Rows[0].ItemArray);
        }
    }
}

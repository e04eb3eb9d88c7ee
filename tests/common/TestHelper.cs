// What the tests of both parts share: the SQL Server stand-in with the shipped schema and each test's own rows,
// a working folder of each test's own for the settings file, Form1 as Program starts it, its controls by name,
// and a timer that closes message boxes (keeping their texts) and answers the file dialog.
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using SqlServerStandIn;

namespace WindowsApplication3
{
    [SetUpFixture]
    public class StandIn
    {
        [OneTimeSetUp]
        public void Start()
        {
            string port = new SqlConnectionStringBuilder(Form1Tests.Connect).DataSource.Split(',')[1];
            Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception); // as Program does
            new TdsServer(int.Parse(port), new[] { Path.Combine(TestContext.CurrentContext.TestDirectory, "schema.sql") }).Start();
        }
    }

    public partial class Form1Tests
    {
        public static readonly string Connect = ConfigurationManager.ConnectionStrings["salesdb"].ConnectionString;
        private const string Settings = @"C:\Program Files\importRallato\config.ini";
        private const string SignedIn = "[Info]\nName=100\nUserName=admin\nPassword=secret\nLOC1=";
        private static readonly string Workbook = Path.Combine(TestContext.CurrentContext.TestDirectory, "schedule.xlsx");
        private readonly List<string> boxes = new List<string>();
        private FileDialog dialog;
        private string fileToChoose;
        private string folder;
        private Timer timer;

        [SetUp]
        public void Reset()
        {
            boxes.Clear();
            folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Environment.CurrentDirectory = folder;
            Sql("delete from dealer; delete from security; delete from traffic_showrooms; delete from scheduler;" +
                "insert into dealer values ('100', 'Sample Motors', null), ('101', 'Sample Motors North', '100'), ('200', 'Other Cars', null);" +
                "insert into security values ('100', 'admin', 'secret'), ('100', 'clerk', 'other');" +
                "insert into traffic_showrooms values ('1', 'Main', '100'), ('2', 'North', '101'), ('3', 'Elsewhere', '200')");
            timer = new Timer { Interval = 50 };
            timer.Tick += Answer;
            timer.Start();
        }

        [TearDown]
        public void Close()
        {
            Application.DoEvents(); // takes in the quit message that Application.Exit leaves under Mono
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
            Directory.Delete(folder, true);
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    boxes.Add((string)text.GetValue(form));
                    form.Close();
                }
            }
            if (dialog != null && Field<Form>(dialog, typeof(FileDialog), "form").Visible)
            {
                Field<ComboBox>(dialog, typeof(FileDialog), "fileNameComboBox").Text = fileToChoose;
                Field<Button>(dialog, typeof(FileDialog), "openSaveButton").PerformClick();
                dialog = null;
            }
        }

        private static T Field<T>(object owner, Type type, string name)
        {
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // The next file dialog of the form chooses this file. It starts in the file's folder: Mono's starts in the
        // home's Desktop folder, and while that folder is missing it opens nothing and would keep the test waiting.
        private void Choose(Form1 form, string file)
        {
            dialog = Field<FileDialog>(form, typeof(Form1), "openFileDialog1");
            dialog.InitialDirectory = Path.GetDirectoryName(file);
            fileToChoose = file;
        }

        // Form1 shown, as Program starts it, with this settings file (none where it is null).
        private static Form1 Shown(string settings)
        {
            if (settings != null)
                File.WriteAllText(Settings, settings);
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        private static T Find<T>(Form1 form, string name) where T : Control
        {
            return Field<T>(form, typeof(Form1), name);
        }

        private static string[] Texts(Form1 form, params string[] names)
        {
            return names.Select(name => Find<Control>(form, name).Text).ToArray();
        }

        private static void Click(Form1 form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        private static string[] Row(Form1 form, int row)
        {
            return Find<DataGridView>(form, "dataGridView2").Rows[row].Cells.Cast<DataGridViewCell>().Select(cell => Convert.ToString(cell.Value)).ToArray();
        }

        private static string[] Times(string start, string end)
        {
            return Enumerable.Repeat(new[] { start, end }, 7).SelectMany(pair => pair).ToArray();
        }

        private static DataTable Sql(string sql)
        {
            using (SqlConnection con = new SqlConnection(Connect))
            {
                DataTable table = new DataTable();
                new SqlDataAdapter(sql, con).Fill(table);
                return table;
            }
        }
    }
}

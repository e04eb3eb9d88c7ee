/*
 * A Windows Forms screen checks a dealer id, user name and password against SQL Server in three
 * steps, each text box's change event enabling the next box, and on success loads the dealer's
 * showrooms into comboBox1. The load and close handlers read and write those values, the chosen
 * showroom and the import file path through an INI file. Save Configuration swaps the setup panel
 * for the import panel and uses Excel interop to copy the first worksheet into dataGridView2.
 * Import S then sends each employee's start and end times for each day to the update_scheduler
 * stored procedure. The handlers share the con, reader and count fields, and label2.Text holds the
 * file path.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace WindowsApplication3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared by the query handlers: each one assigns a new connection here and closes it in
        /// its finally, so only the most recent connection and reader are kept.
        /// </summary>
        SqlConnection con; SqlDataReader reader;

        /// <summary>
        /// The count(*) result of the latest security query, kept as text and compared with "0" by
        /// the user and password steps.
        /// </summary>
        string count;

        /// <summary>
        /// Field initializers run before the constructor, so if the config has no "salesdb" entry
        /// the indexer returns null, the property access throws, and the form is never created.
        /// </summary>
        string connect = System.Configuration.ConfigurationManager.ConnectionStrings["salesdb"].ConnectionString;
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dealer step. Empty text skips the lookup, leaving textBox2's enabled state unchanged.
        /// Otherwise the dealer's name is shown in id1; if several rows match, the last one read
        /// wins.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (textBox1.Text != "")
            {
                string sql = "select dealer_name as name from dealer where dealer_id = @dealer_id"; con = new SqlConnection(connect);
                SqlCommand cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@dealer_id", textBox1.Text);
                try
                {
                    con.Open();
                    reader = cmd.ExecuteReader();
                    // Cleared before reading, so an unknown dealer id leaves id1 blank and the
                    // check below disables the user box.
                    id1.Text = "";
                    while (reader.Read())
                    {
                        id1.Text = reader["Name"].ToString();
                    }
                    if (id1.Text != "")
                    {
                        textBox2.Enabled = true;
                    }
                    else { textBox2.Enabled = false; }
                }
                catch (Exception) { MessageBox.Show("contact TRAXsales SQL ERROR.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                finally { con.Close(); }
            }
        }

        /// <summary>
        /// User step: counts security rows matching both the dealer id and the user id. A non-zero
        /// count enables the password box, which this method never disables again.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (textBox2.Text != "")
            {
                try
                {
                    string sql = "select count(*) as name from security  where dealer_id = @dealer_id and user_id = @user_id"; con = new SqlConnection(connect);
                    SqlCommand cmd = new SqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@dealer_id", textBox1.Text);
                    cmd.Parameters.AddWithValue("@user_id", textBox2.Text);
                    con.Open();
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        count = reader["Name"].ToString();
                    }
                    if (count != "0")
                    {
                        // The single space marks a found user; textBox3_TextChanged tests for
                        // exactly this text before it accepts a password, so an empty string would
                        // not pass.
                        id2.Text = " ";
                        textBox3.Enabled = true;
                    }
                    else { id2.Text = "User ID does not exist"; }

                }
                catch (Exception) { MessageBox.Show("SQL ERROR.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                finally { con.Close(); }
            }
        }

        /// <summary>
        /// Password step. Unlike the two steps before it, this runs the query on every change,
        /// including when the box is emptied.
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sql = "select count(*) as name from security  where dealer_id = @dealer_id and user_id = @user_id and password = @password"; con = new SqlConnection(connect);
                SqlCommand cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@dealer_id", textBox1.Text);
                cmd.Parameters.AddWithValue("@user_id", textBox2.Text);
                cmd.Parameters.AddWithValue("@password", textBox3.Text);
                con.Open();
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    count = reader["Name"].ToString();
                }
                con.Close(); // before get_sh, which opens con anew
                if (count != "0")
                {
                    // A matching password counts only after the user step has set the marker, so a
                    // correct password typed before the user was found does nothing.
                    if (id2.Text == " ")
                    {
                        id3.Text = "OK";
                        button3.Enabled = true;
                        comboBox1.Enabled = true;
                        get_sh();
                    }
                }
                else { id3.Text = "Password do not exist "; }

            }
            catch (Exception) { MessageBox.Show("SQL Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Rebinds comboBox1 to the showrooms of the dealer in textBox1, showing the showroom name
        /// and using showroom_id as the selected value.
        /// </summary>
        void get_sh()
        {
            DataSet DS = new DataSet();
            if (comboBox1.Items.Count > 1)
            {
                // Only runs when more than one item is present; in any case the new DataSource
                // assigned in finally replaces the list.
                comboBox1.DataSource = null; // a bound list's items can't be cleared
                comboBox1.Items.Clear();
            }

            // The subquery matches the dealer itself and every dealer whose Parent_id equals that
            // id. For example, dealer 5 with child dealers 7 and 9 lists the showrooms of 5, 7 and
            // 9.
            string sql2 = "select showroom_name as name,showroom_id as showroom_id from traffic_showrooms Where (dealer_id in (select dealer_id from dealer where dealer_ID=@dealer_id  or Parent_id=@dealer_id))";
            con = new SqlConnection(connect);
            SqlDataAdapter da = new SqlDataAdapter(sql2, con);
            da.SelectCommand.Parameters.AddWithValue("@dealer_id", textBox1.Text);
            try
            {
                con.Open();
                // "Customers" is the table name that the finally block looks up.
                da.Fill(DS, "Customers");
            }
            catch (Exception) { MessageBox.Show("Please Fill The Boxes.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
            finally
            {
                con.Close();
                // Runs in finally, so the combo is rebound even if Fill failed; in that case
                // Tables["Customers"] is null and the combo ends up unbound and empty.
                comboBox1.DataSource = DS.Tables["Customers"];
                comboBox1.DisplayMember = "name";
                comboBox1.ValueMember = "showroom_id";
            }
        }

        /// <summary>
        /// Assigning the saved values to the text boxes fires their TextChanged handlers in order,
        /// so the dealer, user and password checks run, and a match already calls get_sh. The
        /// explicit call below fills the combo either way, before the saved showroom is selected by
        /// its value.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string showroom="";
            // Reads keys from the "Info" section that Form1_FormClosed writes back.
            IniFile MyIni = new IniFile(@"C:\Program Files\importRallato\config.ini");
            textBox1.Text = MyIni.IniReadValue("Info", "Name");
            textBox2.Text = MyIni.IniReadValue("Info", "UserName");
            textBox3.Text = MyIni.IniReadProtectedValue("Info", "Password");
            get_sh();
            showroom = MyIni.IniReadValue("Info", "Showroom");
            if (showroom != "")
                comboBox1.SelectedValue = showroom;
            // Restores the last chosen file path, which button1, getexcel and button4 all read
            // from label2.Text.
            label2.Text = MyIni.IniReadValue("Info", "LOC1");

        }

        /// <summary>
        /// Copies the chosen path into label2; cancelling the dialog keeps the previous path.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog(); // Show the dialog.
            if (result == DialogResult.OK) // Test result.
            {
                string file = openFileDialog1.FileName;
                label2.Text = file;
            }
        }


        /// <summary>
        /// The tooltip is reset on every mouse move so it always shows the current full path, even
        /// when the label is cut off.
        /// </summary>
        private void label2_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.SetToolTip(this.label2, label2.Text);
        }

        /// <summary>
        /// getexcel reads the path from label2.Text, not from path; button1 passes that same text.
        /// The panels are swapped first, so the import panel is already visible when an Excel error
        /// is shown.
        /// </summary>
        public void CSV (string path)
        {

            try
            {
                setup.Visible = false;
                import.Visible = true;
                getexcel();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Does nothing until a file path has been chosen or loaded.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            if (label2.Text == "") { }
            else
                CSV(label2.Text);
        }


        /// <summary>
        /// Reads the CSV layout made by button5: field 1 is the quoted employee id, 2 the date, 3
        /// the total money and 4 the number of invoices. total is zero only while the first line is
        /// read, so the header is skipped. For example, 500 over 10 invoices gives 50 per invoice,
        /// and the loop moves dt and dtend ahead 10 minutes ten times. An invoice count of zero
        /// gives an infinite double with no exception. The application exits afterwards, even after
        /// an error.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            int start = 1;
            try
            {
                using (StreamReader reader = new StreamReader(label2.Text))
                {
                    string line;
                    int total = 0;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (total != 0)
                        {
                            string[] data = line.Split(',');
                            DateTime dt = Convert.ToDateTime(data[2]);
                            DateTime dtend =dt.AddMinutes(10);
                            double sales = Convert.ToDouble(data[3]);
                            start = Convert.ToInt16(data[4]);
                            double invoice = sales / start;
                            string emp_id = data[1].Replace("\"", "");

                            for (int i = 1; i <= start; i++)
                            {
                                dt = dt.AddMinutes(10);
                                dtend = dtend.AddMinutes(10);
                            }
                        }
                        total += start;
                    }
                    setup.Visible = false;
                    import.Visible = true;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            Application.Exit();
        }

        /// <summary>
        /// Runs the update_scheduler stored procedure with all six values passed as VarChar. Open
        /// is called outside the try, and nothing is caught here, so errors from Open or
        /// ExecuteNonQuery go to the caller; the finally only closes the connection.
        /// </summary>
        private void UpdateData(string dealerid, string showroomid, string emp_id, string datetime, string timestart, string timeend)
        {
            SqlConnection conn = new SqlConnection(connect);
            SqlCommand cmd = new SqlCommand("update_scheduler", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@dealer_id", SqlDbType.VarChar).Value = dealerid;
            cmd.Parameters.Add("@showroom_id", SqlDbType.VarChar).Value = showroomid;
            cmd.Parameters.Add("@emp_id", SqlDbType.VarChar).Value = emp_id;
            cmd.Parameters.Add("@datetime", SqlDbType.VarChar).Value = datetime;
            cmd.Parameters.Add("@timestart", SqlDbType.VarChar).Value = timestart;
            cmd.Parameters.Add("@timeend", SqlDbType.VarChar).Value = timeend;
            conn.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Saves only when a file path is set; otherwise nothing is written. Convert.ToString turns
        /// a null SelectedValue into an empty string, which Form1_Load then skips when it restores
        /// the showroom.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (label2.Text == "") { }
            else
            {
                IniFile MyIni = new IniFile(@"C:\Program Files\importRallato\config.ini");
                string showroom = Convert.ToString(comboBox1.SelectedValue);
                MyIni.IniWriteValue("Info", "Name", textBox1.Text);
                MyIni.IniWriteValue("Info", "UserName", textBox2.Text);
                MyIni.IniWriteProtectedValue("Info", "Password", textBox3.Text);
                MyIni.IniWriteValue("Info", "Showroom", showroom);
                MyIni.IniWriteValue("Info", "LOC1", label2.Text);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Writes a sample file whose columns match the indexes button4 reads. The employee id is
        /// quoted, and button4 strips the quotes. The date uses the current culture's short format,
        /// which Convert.ToDateTime in button4 also parses with the current culture.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string filePath = @"C:\RallatoImport.csv";
            if (File.Exists(filePath))
                File.Delete(filePath);
            string delimiter = ",";

            string[][] output = new string[][]{
                            new string[]{"Showroom_ID", "Employee_id", "Date", "Totale Money", "Number of invoice"},
                            new string[]{"1",  "\"01\"",  DateTime.Now.ToShortDateString(), "500", "10"}};

            // For a jagged array, GetLength(0) is the number of inner rows, here 2: the header and
            // one sample line.
            int outputLength = output.GetLength(0);
            var sb = new StringBuilder();

            for (int index = 0; index < outputLength; index++)
                sb.AppendLine(string.Join(delimiter, output[index]));

            File.WriteAllText(filePath, sb.ToString());
        }

        /// <summary>
        /// Application.Exit runs only after send_etrax returns normally.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

            send_etrax();
            Application.Exit();
        }

        /// <summary>
        /// Opens the workbook read-only and reads the first worksheet. Cell indexes are relative to
        /// UsedRange, so if the used area does not start at A1, "row 1" here is not sheet row 1.
        /// </summary>
        void getexcel()
        {
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook workbook; Microsoft.Office.Interop.Excel.Worksheet sheet; Microsoft.Office.Interop.Excel.Range range;
            int row = 0;
            workbook = app.Workbooks.Open(label2.Text, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);            
            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets.get_Item(1);
            range = sheet.UsedRange;



            // Row 1 becomes grid row 0: two plain text cells, then fourteen cells formatted as
            // dates. send_etrax takes each day's date from this row.
            string[] values = new string[16];
            values[0] = System.Convert.ToString((range.Cells[1, 1] as Microsoft.Office.Interop.Excel.Range).Value2);
            values[1] = System.Convert.ToString((range.Cells[1, 2] as Microsoft.Office.Interop.Excel.Range).Value2);
            values[2] = app.WorksheetFunction.Text((range.Cells[1, 3] as Microsoft.Office.Interop.Excel.Range).Value2,"mm/dd/yyyy");
            values[3] = app.WorksheetFunction.Text((range.Cells[1, 4] as Microsoft.Office.Interop.Excel.Range).Value2, "mm/dd/yyyy");
            values[4] = app.WorksheetFunction.Text((range.Cells[1, 5] as Microsoft.Office.Interop.Excel.Range).Value2,"mm/dd/yyyy");
            values[5] = app.WorksheetFunction.Text((range.Cells[1, 6] as Microsoft.Office.Interop.Excel.Range).Value2,"mm/dd/yyyy");
            values[6] = app.WorksheetFunction.Text((range.Cells[1, 7] as Microsoft.Office.Interop.Excel.Range).Value2, "mm/dd/yyyy");
            values[7] = app.WorksheetFunction.Text((range.Cells[1, 8] as Microsoft.Office.Interop.Excel.Range).Value2,"mm/dd/yyyy");
            values[8] = app.WorksheetFunction.Text((range.Cells[1, 9] as Microsoft.Office.Interop.Excel.Range).Value2,"mm/dd/yyyy");
            values[9] = app.WorksheetFunction.Text((range.Cells[1, 10] as Microsoft.Office.Interop.Excel.Range).Value2,"mm/dd/yyyy");
            values[10] = app.WorksheetFunction.Text((range.Cells[1, 11] as Microsoft.Office.Interop.Excel.Range).Value2, "mm/dd/yyyy");
            values[11] = app.WorksheetFunction.Text((range.Cells[1, 12] as Microsoft.Office.Interop.Excel.Range).Value2, "mm/dd/yyyy");
            values[12] = app.WorksheetFunction.Text((range.Cells[1, 13] as Microsoft.Office.Interop.Excel.Range).Value2, "mm/dd/yyyy");
            values[13] = app.WorksheetFunction.Text((range.Cells[1, 14] as Microsoft.Office.Interop.Excel.Range).Value2, "mm/dd/yyyy");
            values[14] = app.WorksheetFunction.Text((range.Cells[1, 15] as Microsoft.Office.Interop.Excel.Range).Value2, "mm/dd/yyyy");
            values[15] = app.WorksheetFunction.Text((range.Cells[1, 16] as Microsoft.Office.Interop.Excel.Range).Value2, "mm/dd/yyyy");
            

            dataGridView2.Rows.Add(values);

            // Rows 2 and 3 are skipped; employee rows start at row 4 and run to the last used row.
            // Their cells are formatted as clock times.
            for (row= 4; row <= range.Rows.Count; row++)
            {
                 // An empty cell's Value2 is null, and Convert.ToString gives an empty string for
                 // it, so rows with a blank first cell are skipped.
                 if (System.Convert.ToString((range.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Value2) != "")
                {
                    values = new string[16];
                    values[0] = System.Convert.ToString((range.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Value2);
                    values[1] = System.Convert.ToString((range.Cells[row, 2] as Microsoft.Office.Interop.Excel.Range).Value2);
                    values[2] = app.WorksheetFunction.Text((range.Cells[row, 3] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[3] = app.WorksheetFunction.Text((range.Cells[row, 4] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[4] = app.WorksheetFunction.Text((range.Cells[row, 5] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[5] = app.WorksheetFunction.Text((range.Cells[row, 6] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[6] = app.WorksheetFunction.Text((range.Cells[row, 7] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[7] = app.WorksheetFunction.Text((range.Cells[row, 8] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[8] = app.WorksheetFunction.Text((range.Cells[row, 9] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[9] = app.WorksheetFunction.Text((range.Cells[row, 10] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[10] = app.WorksheetFunction.Text((range.Cells[row, 11] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[11] = app.WorksheetFunction.Text((range.Cells[row, 12] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[12] = app.WorksheetFunction.Text((range.Cells[row, 13] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[13] = app.WorksheetFunction.Text((range.Cells[row, 14] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[14] = app.WorksheetFunction.Text((range.Cells[row, 15] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");
                    values[15] = app.WorksheetFunction.Text((range.Cells[row, 16] as Microsoft.Office.Interop.Excel.Range).Value2, "HH:MM AM/PM");

                    dataGridView2.Rows.Add(values);
                }            
            }
            // Excel is quit and the sheet, workbook and application objects are released in that
            // order. These lines run only if everything above succeeded.
            workbook.Close(true, null, null);
            app.Quit();
            releaseObject(sheet);
            releaseObject(workbook);
            releaseObject(app);
 
        }

        /// <summary>
        /// ReleaseComObject drops the runtime wrapper's reference to the COM object. Setting obj to
        /// null changes only this parameter, not the caller's variable, and GC.Collect runs after
        /// every call.
        /// </summary>
        private void releaseObject(Object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }


        /// <summary>
        /// Sends seven stored procedure calls for each employee row, one per day, pairing start and
        /// end columns (2,3), (4,5) … (14,15) and taking the date from row 0 in the start column.
        /// The last grid row is the new-row placeholder, hence RowCount - 1. For example, a header,
        /// two employees and the placeholder give RowCount 4, so i takes the values 1 and 2, making
        /// 14 calls. Every cell read must be non-null, and a showroom must be selected, because
        /// ToString is called on each of them.
        /// </summary>
        void send_etrax()
        {
            string Employee_id = "";
            string datetime = "";
            string timestart = "";
            string timeend = "";

            for (int i = 1; i < dataGridView2.RowCount - 1; i++)
            {
                Employee_id = dataGridView2.Rows[i].Cells[0].Value.ToString();
                datetime = dataGridView2.Rows[0].Cells[2].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[2].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[3].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), Employee_id, datetime, timestart, timeend);

                datetime = dataGridView2.Rows[0].Cells[4].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[4].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[5].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), Employee_id, datetime, timestart, timeend);

                datetime = dataGridView2.Rows[0].Cells[6].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[6].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[7].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), Employee_id, datetime, timestart, timeend);

                datetime = dataGridView2.Rows[0].Cells[8].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[8].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[9].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), Employee_id, datetime, timestart, timeend);

                datetime = dataGridView2.Rows[0].Cells[10].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[10].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[11].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), Employee_id, datetime, timestart, timeend);

                datetime = dataGridView2.Rows[0].Cells[12].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[12].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[13].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), Employee_id, datetime, timestart, timeend);

                datetime = dataGridView2.Rows[0].Cells[14].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[14].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[15].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), Employee_id, datetime, timestart, timeend);
            }        
        }
        /// <summary>
        /// Sends the rows like button6 does, but keeps the application running.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            send_etrax();
        }
    }
}

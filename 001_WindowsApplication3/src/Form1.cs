/*
 * Drives a dealer login and a weekly schedule import. As the text boxes change, they check a
 * dealer id, then a user, then a password against SQL Server; get_sh loads the dealer's showrooms
 * into the combo box; getexcel reads an Excel sheet of per-day start and end times into
 * dataGridView2; and send_obrenor posts each day's pair through the update_scheduler stored
 * procedure. On load the form fills its boxes from config.ini, which fires the same validation
 * chain, then imports the sheet, sends it and exits, so a saved configuration makes it run
 * unattended. The fields con, reader and count are shared between handlers, and each handler
 * replaces con with a new connection. Settings are written back to the ini file on close, but only
 * once a workbook path is set.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
namespace WindowsApplication3

{
    public partial class Form1 : Form
    {
        
        /// <summary>
        /// Read when the form is constructed; if the configuration has no "salesdb" entry, the
        /// indexer returns null and the ConnectionString access throws before the form exists.
        /// </summary>
        private string connect = System.Configuration.ConfigurationManager.ConnectionStrings["salesdb"].ConnectionString;
        private SqlConnection con;
        private SqlDataReader reader;
        /// <summary>
        /// Holds the count(*) result as text and is shared by the user and password handlers; the
        /// password handler compares it with "0".
        /// </summary>
        private string count;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every change to the dealer id, including the programmatic set in Form1_Load, and
        /// queries the dealer table each time.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {


            string sql;

            if (textBox1.Text != "")
            {

                sql = "select dealer_name as name from dealer where dealer_id = @dealer_id";
                con = new SqlConnection(connect);
                SqlCommand cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@dealer_id", textBox1.Text);
                try
                {

                    con.Open();
                    reader = cmd.ExecuteReader();

                    // Cleared first so that a dealer id with no row leaves the label empty, which
                    // then disables the user name box.
                    id1.Text = "";
                    while (reader.Read())
                    {
                        // If several rows match, the label keeps the last name read.
                        id1.Text = reader["Name"].ToString();
                    }
                    if (id1.Text != "")
                    {
                        textBox2.Enabled = true;
                    }
                    else
                    {
                        textBox2.Enabled = false;
                    }
                    
                    
                }
                catch (Exception)
                {
                    MessageBox.Show("contact TRAXsales SQL ERROR.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Counts security rows for this dealer and user; the user box is only enabled after the
        /// dealer lookup has found a name.
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {


            if (textBox2.Text != "")
            {
                try
                {
                    string sql;
                    sql = "select count(*) as name from security  where dealer_id = @dealer_id and user_id = @user_id";
                    con = new SqlConnection(connect);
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
                        // The single space is a success marker: the password handler only reports
                        // OK when id2 holds exactly " ".
                        id2.Text = " ";
                        textBox3.Enabled = true;
                    }
                    else
                    {
                        // On failure textBox3 is not disabled here, so a password box enabled by
                        // an earlier match stays enabled.
                        id2.Text = "User ID does not exist";
                    }
                }
                catch (Exception )
                {
                    MessageBox.Show("SQL ERROR.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Has no empty-text check, so it queries on every change, even when the box is blank.
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sql;

                sql = "select count(*) as name from security  where dealer_id = @dealer_id and user_id = @user_id and password = @password";
                con = new SqlConnection(connect);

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
                // Two conditions must both hold: the password count is non-zero, and the user
                // check passed, as shown by id2 being " ". Only then are the showroom list and the
                // Browse button enabled and the list reloaded.
                if (count != "0")
                {
                    if (id2.Text == " ")
                    {
                        id3.Text = "OK";
                        button3.Enabled = true;
                        comboBox1.Enabled = true;
                        
                        get_sh();
                    }
                }
                else
                {
                    id3.Text = "Password do not exist ";
                }
            }
            catch (Exception )
            {
                MessageBox.Show("SQL Error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Fills comboBox1 with the showrooms that belong to the dealer in textBox1 or to any
        /// dealer whose Parent_id is that dealer. Each item shows showroom_name, and its value is
        /// showroom_id.
        /// </summary>
        private void get_sh()
        {
            DataSet ds = new DataSet();
            // With a single item or none, the old binding is left in place and simply replaced by
            // the new DataSource below.
            if (comboBox1.Items.Count > 1)
            {
                comboBox1.DataSource = null; // a bound list's items can't be cleared
                comboBox1.Items.Clear();
            }
         
                string sql;
                sql = "select showroom_name as name,showroom_id as showroom_id from traffic_showrooms Where (dealer_id in (select dealer_id from dealer where dealer_ID=@dealer_id  or Parent_id=@dealer_id))";
                con = new SqlConnection(connect);
                SqlDataAdapter adapter = new SqlDataAdapter(sql, con);
                adapter.SelectCommand.Parameters.AddWithValue("@dealer_id", textBox1.Text);

                
                {
                    try
                    {
                        con.Open();
                        adapter.Fill(ds, "Customers");
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Please Fill The Boxes.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    finally
                    {
                        con.Close();
                        // This binding sits in finally, so it also runs after a failed fill; the
                        // dialog shown above is the only sign of that failure.
                        comboBox1.DataSource = ds.Tables["Customers"];
                        comboBox1.DisplayMember = "name";
                        comboBox1.ValueMember = "showroom_id";
                    }

                }
            
        }

        /// <summary>
        /// Runs the whole job without user input. Setting the three text boxes raises their
        /// TextChanged handlers in turn, which validate the saved credentials. The showroom list is
        /// then loaded, the saved showroom is selected by value, the workbook path comes from LOC1,
        /// and the sheet is read and sent before the application exits.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string showroom = "";
            
            IniFile inifile = new IniFile(@"C:\Program Files\importRallato\config.ini");
            textBox1.Text = inifile.IniReadValue("Info", "Name");
            textBox2.Text = inifile.IniReadValue("Info", "UserName");
            textBox3.Text = inifile.IniReadProtectedValue("Info", "Password");
            get_sh();
            showroom = inifile.IniReadValue("Info", "Showroom");
            // SelectedValue can only be matched after get_sh has bound the list; an empty saved
            // value leaves the default selection.
            if (showroom != "")comboBox1.SelectedValue = showroom;
            label2.Text = inifile.IniReadValue("Info", "LOC1");
            getexcel();
            send_obrenor();
            Application.Exit();
        }
        
        /// <summary>
        /// Only stores the chosen file's path in label2; the workbook itself is opened later by
        /// getexcel.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            
            // Call the ShowDialog method to show the dialog box.
            DialogResult result = openFileDialog1.ShowDialog();

            // Test result.
            if (result == DialogResult.OK) // Test result.
            {
                string file = openFileDialog1.FileName;
                label2.Text = file;
                
            }
            
        }

        private void label2_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the full path as a tooltip, since a long path may not fit in the label.
            toolTip1.SetToolTip(label2, label2.Text);
        }
        /// <summary>
        /// Hides the setup group and shows the import group; both share the same location on the
        /// form, so this swaps one panel for the other.
        /// </summary>
        public void CSV(string path)
        {
            try
            {
                setup.Visible = false;

                import.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Moves to the import panel only when a file path has been chosen.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (label2.Text == "")
            { }
            else
             CSV(label2.Text);
        }
        /// <summary>
        /// Parses a CSV file laid out like the sample written by button5: column 1 is a quoted
        /// employee id, column 2 a date, column 3 a money total and column 4 an invoice count. The
        /// first line is skipped as the header.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            int iv = 1;
            try
            {
                StreamReader sr = new StreamReader(label2.Text);
                string line;
                
                try
                {
                    // i is used only to recognise the header line. It starts at 0, and each step
                    // adds iv, the invoice count read from the previous line, so i is non-zero for
                    // every line after the first as long as the counts are positive.
                    for (int i = 0; (line = sr.ReadLine()) != null; i += iv)
                        {
                            if (i != 0)
                            {

                                string[] sv = line.Split(',');
                                DateTime dt = Convert.ToDateTime(sv[2]);
                                DateTime dte = dt.AddMinutes(10);
                                double empmo = Convert.ToDouble(sv[3]);
                                iv = Convert.ToInt16(sv[4]);
                                // For the sample row, 500 and 10 give 50. A count of 0 gives
                                // Infinity rather than an exception, because this is double
                                // division; text that is not numeric makes Convert throw, and the
                                // catch below reports it.
                                double avgmo = empmo/iv;
                                string emp_id = sv[1].Replace("\"", "");
                                // Moves both times forward by 10 minutes once per invoice, so a
                                // count of 10 moves them 100 minutes past the parsed date.
                                for(int q=1;q<=iv;q++)
                                {
                                    dt = dt.AddMinutes(10);
                                    dte = dte.AddMinutes(10);
                                }
                            }
                            
                        }
                        setup.Visible = false;
                        import.Visible = true;
                }
                finally
                {
                    if (sr != null)
                        sr.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs whether or not parsing succeeded, so the application closes after any message
            // box is dismissed.
            Application.Exit();
        }

        /// <summary>
        /// Calls the update_scheduler stored procedure once, passing all six values as varchar. The
        /// connection is opened outside the try, so an open failure reaches the caller directly,
        /// while a failure in the procedure still closes the connection.
        /// </summary>
        private void UpdateData(string dealerid, string showroomid, string emp_id, string datetime, string timestart, string timeend)
        {
            SqlConnection cnn = new SqlConnection(connect);
            SqlCommand cmd = new SqlCommand("update_scheduler", cnn);

            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@dealer_id", SqlDbType.VarChar).Value = dealerid;
            cmd.Parameters.Add("@showroom_id", SqlDbType.VarChar).Value = showroomid;
            cmd.Parameters.Add("@emp_id", SqlDbType.VarChar).Value = emp_id;
            cmd.Parameters.Add("@datetime", SqlDbType.VarChar).Value = datetime;
            cmd.Parameters.Add("@timestart", SqlDbType.VarChar).Value = timestart;
            cmd.Parameters.Add("@timeend", SqlDbType.VarChar).Value = timeend;
            
            cnn.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cnn.Close();
            }

        }
        /// <summary>
        /// Persists the current dealer, user, password, selected showroom and workbook path, but
        /// only when a path is set. The password goes through the protected write, which matches
        /// the protected read in Form1_Load.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (label2.Text == "")
            { }
            else
            {
                
                IniFile inifile = new IniFile(@"C:\Program Files\importRallato\config.ini");
                // Convert.ToString turns a null SelectedValue into an empty string instead of
                // throwing.
                string showroom = Convert.ToString(comboBox1.SelectedValue);
                inifile.IniWriteValue("Info", "Name", textBox1.Text);
                inifile.IniWriteValue("Info", "UserName", textBox2.Text);
                inifile.IniWriteProtectedValue("Info", "Password", textBox3.Text);
                inifile.IniWriteValue("Info", "Showroom", showroom);
                inifile.IniWriteValue("Info", "LOC1", label2.Text);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Writes a two-line sample CSV to the root of C:, replacing any existing copy: a header
        /// line and one row dated today.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string path = @"C:\RallatoImport.csv";
            // Delete the file if it exists.
            if (File.Exists(path))
                File.Delete(path);

            var delimiter = ",";

            // A jagged array: GetLength(0) on it gives the number of lines, 2 here.
            var csv = new[] { 
                new [] { "Showroom_ID", "Employee_id", "Date", "Totale Money", "Number of invoice"},
                new [] { "1", "\"01\"", DateTime.Now.ToShortDateString(),"500","10" }
            };
            int length = csv.GetLength(0);


            var sb = new System.Text.StringBuilder(); // instead of string, I used the string builder

            for (int index = 0; index < length; index++)  // ages ago, I learned that it is faster to declare the length of a loop instead of recounting the length every iteration of the loop
                sb.AppendLine(string.Join(delimiter, csv[index])); // this combines the arguments into a single string
            
            File.WriteAllText(path, sb.ToString()); // write the whole thing to a file at once and you are done!

        }

        /// <summary>
        /// getexcel appends to dataGridView2 without clearing it, so each click adds another header
        /// row and another set of employee rows.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            getexcel();

        }
        /// <summary>
        /// Loads the first worksheet of the workbook named in label2, opened read-only. Grid row 0
        /// becomes a header of the week's dates, and each following grid row holds one employee's
        /// id, name and fourteen times.
        /// </summary>
        private void getexcel()
        {
             Excel.Application xlApp;

            Excel.Workbook xlWorkBook;
            Excel.Worksheet xlWorkSheet;
            
            Excel.Range range;
            int rw = 0;
            DateTime datetime = DateTime.Now.Date;

            // Moves the date back to Monday of the current week. For example, a Thursday goes back
            // 3 days, and a Monday is left unchanged because no branch matches it.
            if (datetime.DayOfWeek.ToString() == "Tuesday") datetime= datetime.AddDays(-1);
            if (datetime.DayOfWeek.ToString() == "Wednesday") datetime = datetime.AddDays(-2);
            if (datetime.DayOfWeek.ToString() == "Thursday") datetime = datetime.AddDays(-3);
            if (datetime.DayOfWeek.ToString() == "Friday") datetime = datetime.AddDays(-4);
            if (datetime.DayOfWeek.ToString() == "Saturday") datetime = datetime.AddDays(-5);
            if (datetime.DayOfWeek.ToString() == "Sunday") datetime = datetime.AddDays(-6);
            
            

            
            xlApp = new Excel.ApplicationClass();
            xlWorkBook = xlApp.Workbooks.Open(label2.Text, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
            xlWorkSheet=(Excel.Worksheet)xlWorkBook.Worksheets[1];
            range = xlWorkSheet.UsedRange;
            
            // Each date appears twice so that it sits above both the start column and the end
            // column of its day. The first two header cells are copied from the sheet's first row.
            string[] header = { Convert.ToString((range.Cells[1,1] as Excel.Range).Value2), 
						
						Convert.ToString((range.Cells[1,2] as Excel.Range).Value2),  
						datetime.ToShortDateString(),datetime.ToShortDateString(),
						datetime.AddDays(1).ToShortDateString(),datetime.AddDays(1).ToShortDateString(),
                        datetime.AddDays(2).ToShortDateString(),datetime.AddDays(2).ToShortDateString(),
                        datetime.AddDays(3).ToShortDateString(),datetime.AddDays(3).ToShortDateString(),
                        datetime.AddDays(4).ToShortDateString(), datetime.AddDays(4).ToShortDateString(),
                        datetime.AddDays(5).ToShortDateString(),datetime.AddDays(5).ToShortDateString(),
                        datetime.AddDays(6).ToShortDateString(),datetime.AddDays(6).ToShortDateString()
		};
            dataGridView2.Rows.Add(header);
            // Cell indices are relative to the top-left cell of the used range. Data starts at row
            // 4 of that range, which skips rows 2 and 3.
            for (rw = 4; rw <= range.Rows.Count; rw++)
            {
                // Convert.ToString of an empty cell's null Value2 gives "", so rows with an empty
                // first column are skipped.
                if (Convert.ToString((range.Cells[rw, 1] as Excel.Range).Value2) != "")
                {
                    string[] values = { Convert.ToString((range.Cells[rw,1] as Excel.Range).Value2), 						
						Convert.ToString((range.Cells[rw,2] as Excel.Range).Value2),  
						xlApp.WorksheetFunction.Text((range.Cells[rw,3] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,4] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,5] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,6] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,7] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,8] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,9] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,10] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,11] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,12] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,13] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,14] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,15] as Excel.Range).Value2,"HH:MM AM/PM"),
                        xlApp.WorksheetFunction.Text((range.Cells[rw,16] as Excel.Range).Value2,"HH:MM AM/PM")
		            };
                    dataGridView2.Rows.Add(values);
                }
            }
            xlWorkBook.Close(true, null, null);

            xlApp.Quit();
            releaseObject(xlWorkSheet);
            releaseObject(xlWorkBook);
            releaseObject(xlApp);
            
        }

        /// <summary>
        /// Releases the COM wrapper and then forces a garbage collection, so Excel objects can be
        /// freed after Quit.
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
        /// Sends every employee row of dataGridView2 to UpdateData seven times, once for each day.
        /// Each call takes the day's date from header row 0 and the start and end times from that
        /// employee's row, in column pairs 2-3, 4-5 and so on up to 14-15.
        /// </summary>
        private void send_obrenor()
        {
            string emp_id = "";
            string datetime = "";
            string timestart = "";
            string timeend = "";

            // Starts at 1 to skip the header row. The upper bound leaves out the last grid row,
            // which is the empty new-row placeholder the grid keeps when users may add rows.
            for (int i = 1 ; i < dataGridView2.RowCount -1; i++)
            {
                emp_id = dataGridView2.Rows[i].Cells[0].Value.ToString();
                // For example, when i is 1, Monday's call uses the date in Rows[0].Cells[2] and
                // the times in Rows[1].Cells[2] and Rows[1].Cells[3].
                datetime = dataGridView2.Rows[0].Cells[2].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[2].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[3].Value.ToString();
                // A grid cell with a null Value, or a null SelectedValue when no showroom is
                // selected, makes ToString throw, and nothing in this method catches it.
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), emp_id,
                                datetime,
                               timestart,
                                timeend);
                datetime = dataGridView2.Rows[0].Cells[4].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[4].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[5].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), emp_id,
                                datetime,
                               timestart,
                                timeend);
                datetime = dataGridView2.Rows[0].Cells[6].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[6].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[7].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), emp_id,
                                datetime,
                               timestart,
                                timeend);
                datetime = dataGridView2.Rows[0].Cells[8].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[8].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[9].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), emp_id,
                                datetime,
                               timestart,
                                timeend);
                datetime = dataGridView2.Rows[0].Cells[10].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[10].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[11].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), emp_id,
                                datetime,
                               timestart,
                                timeend);
                datetime = dataGridView2.Rows[0].Cells[12].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[12].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[13].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), emp_id,
                                datetime,
                               timestart,
                                timeend);
                datetime = dataGridView2.Rows[0].Cells[14].Value.ToString();
                timestart = dataGridView2.Rows[i].Cells[14].Value.ToString();
                timeend = dataGridView2.Rows[i].Cells[15].Value.ToString();
                UpdateData(textBox1.Text, comboBox1.SelectedValue.ToString(), emp_id,
                                datetime,
                               timestart,
                                timeend);
            }
        }

        /// <summary>
        /// Sends the rows currently in dataGridView2 without reading the workbook again.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            send_obrenor();
        }
        
    }
}

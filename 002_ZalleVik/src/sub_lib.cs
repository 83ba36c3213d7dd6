/*
 * Line-oriented helpers over text files: appending or overwriting a line, replacing or deleting
 * one line, upserting a record found by a key before '=', by a custom separator or by
 * comma-separated fields, building a two-column list from a comma-separated file, and appending
 * timestamped log lines. The rewrite methods share one pattern: read the whole file with the
 * system default encoding into an array of rmax strings, pick the target line, then write the file
 * again in Shift_JIS from that array. Their return codes are 0 for success, 1 for a failed read
 * and 2 for a failed write-back, with sub_fup4 recovering from a failed read by rewriting the
 * file. sub_fup2, sub_fup3 and sub_fup4 call sub_fput to append when no line matches.
 */
using System;
using System.Text;
using System.IO;

namespace ZalleVik
{
    class sub_lib
    {
        /// <summary>
        /// Capacity of the line array that each read-and-rewrite method allocates; because the null
        /// marking end of file is stored as well, a file of rmax lines or more makes the read
        /// throw, and the method takes its read-failure path.
        /// </summary>
        public int rmax = 1000;

        public sub_lib()
        {
         }

        /// <summary>
        /// Appends data as one Shift_JIS line; if opening for append fails, a second attempt opens
        /// the file for overwrite, and 1 is returned only when both fail.
        /// </summary>
        public int sub_fput(string fp,string data)
        {
            int err = 0;
			// Appending to a missing file creates it, so the overwrite retry only comes into play
			// when append mode itself fails.
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
		try
            {
                StreamWriter sw = new StreamWriter(fp,true,enc);
                sw.WriteLine(data);
                sw.Close();
            }
            catch
            {
                try
                {
                    StreamWriter sw = new StreamWriter(fp,false,enc);
                    sw.WriteLine(data);
                    sw.Close();
                }
                catch
                {
                    err = 1;
                }
            }

            return err;
        }

        /// <summary>
        /// Replaces the whole file with data as its single line, returning 1 on any failure.
        /// </summary>
        public int sub_fput2(string fp, string data)
        {
            int err = 0;
            try
            {
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                StreamWriter sw = new StreamWriter(fp,false,enc);
                sw.WriteLine(data);
                sw.Close();
            }
            catch
            {
                err = 1;
            }

            return err;
        }
        /// <summary>
        /// Rewrites the file with line recno replaced by data, keeping the other lines in order.
        /// When recno is 0 the first line is left out instead of replaced, and a recno past the
        /// last line rewrites the file unchanged.
        /// </summary>
        public int sub_fup(string fp , string data, int recno)
        {
            int err = 0;
            int i = 0;
            string[] rec_org = new string[rmax];
            string tlin = "";
            StreamReader sr = null;

            try
            {
                // Reading uses the system default encoding while writing back uses Shift_JIS, so
                // the two match only where the default encoding is Shift_JIS.
                sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    tlin = sr.ReadLine();
                    rec_org[i] = tlin;
                    i++;
                    if (rmax < i)
                    {
                        err = i;
                        break;
                    }
                }
                while (tlin != null);

                sr.Close();

                try
                {
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                    StreamWriter sw = new StreamWriter(fp,false,enc);
                    // The last array entry read is the null that ended the file, so i - 1 real
                    // lines are written; a three-line file gives i = 4 and writes j = 0 to 2.
                    for (int j = 0; j < (i-1); j++)
                    {
                        if (j != recno)
                            sw.WriteLine(rec_org[j]);
                        else if (recno != 0)
                            sw.WriteLine(data);
                    }
                    sw.Close();
                }
                catch
                {
                    err = 2;
                }

            }
            catch
            {
                // A file longer than rmax - 1 lines ends here; the reader is closed before returning.
                if (sr != null) sr.Close();
                err = 1;
            }

            return err;
        }

        /// <summary>
        /// Replaces the line whose text before the first '=' equals key with key=data. When several
        /// lines match, the last one is replaced; when none matches, select_line stays 0 and the
        /// first line is the one rewritten.
        /// </summary>
        public int sub_fup(string fp, string data, string key)
        {
            int err = 0;
            int i = 0;
            int select_line = 0;
            string[] rec_org = new string[rmax];
            string tlin = "";

            try
            {
                StreamReader sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    tlin = sr.ReadLine();
                    rec_org[i] = tlin;
                    try
                    {
                        // At end of file tlin is null, so Split throws and the catch leaves the
                        // loop before i counts that null; i is therefore the number of real lines,
                        // and an empty file stays empty with data not written.
                        string[] linve = tlin.Split('=');
                        // Only the text before the first '=' is compared, so a line "k=a=b"
                        // matches key "k".
                        if (linve[0] == key)
                        {
                            select_line = i;
                        }
                        i++;
                        if (rmax < i)
                        {
                            err = i;
                            break;
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
                while (tlin != null);

                sr.Close();

                try
                {
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                    StreamWriter sw = new StreamWriter(fp, false, enc);
                    // i already leaves out the end-of-file null here, so the loop runs to i rather
                    // than i - 1.
                    for (int j = 0; j < i; j++)
                    {
                        if (j != select_line)
                            sw.WriteLine(rec_org[j]);
                        else
                        {
                            string putstr = key + "=" + data;
                            sw.WriteLine(putstr);
                        }
                    }
                    sw.Close();
                }
                catch
                {
                    err = 2;
                }

            }
            catch
            {
                err = 1;
            }

            return err;
        }

        /// <summary>
        /// Same search and rewrite as the '=' overload, but lines are split on the whole Mark
        /// string and the new line is key + Mark + data; for example Mark "::", key "a" and data
        /// "1" write a::1.
        /// </summary>
        public int sub_fup(string fp, string data, string key,string Mark)
        {
            int err = 0;
            int i = 0;
            int select_line = 0;
            string[] rec_org = new string[rmax];
            string tlin = "";
            string[] spmrk = new string[1];
            spmrk[0] = Mark;

            try
            {
                StreamReader sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    tlin = sr.ReadLine();
                    rec_org[i] = tlin;
                    try
                    {
                        // StringSplitOptions.None keeps empty pieces, so a line that starts with
                        // Mark has an empty first piece and matches only an empty key.
                        string[] linve = tlin.Split(spmrk, StringSplitOptions.None);
                        if (linve[0] == key)
                        {
                            select_line = i;
                        }
                        i++;
                        if (rmax < i)
                        {
                            err = i;
                            break;
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
                while (tlin != null);

                sr.Close();

                try
                {
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                    StreamWriter sw = new StreamWriter(fp, false, enc);
                    for (int j = 0; j < i; j++)
                    {
                        if (j != select_line)
                            sw.WriteLine(rec_org[j]);
                        else
                        {
                            string putstr = key + spmrk[0] + data;
                            sw.WriteLine(putstr);
                        }
                    }
                    sw.Close();
                }
                catch
                {
                    err = 2;
                }

            }
            catch
            {
                err = 1;
            }

            return err;
        }
        
        /// <summary>
        /// Removes one line and rewrites the rest in order. The index skipped is recno + 1, so
        /// recno 0 removes the file's second line (index 1).
        /// </summary>
        public int sub_frec_del(string fp, int recno)
        {
            int err = 0;
            int i = 0;
            int trecno = recno + 1;
            string[] rec_org = new string[rmax];
            string tlin = "";
            StreamReader sr = null;

            try
            {
                sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    tlin = sr.ReadLine();
                    rec_org[i] = tlin;
                    i++;
                    if (rmax < i)
                    {
                        err = i;
                        break;
                    }
                }
                while (tlin != null);

                sr.Close();

                try
                {
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                    StreamWriter sw = new StreamWriter(fp, false, enc);
                    for (int j = 0; j < (i - 1); j++)
                    {
                        if (j != trecno)
                            sw.WriteLine(rec_org[j]);
                    }
                    sw.Close();
                }
                catch
                {
                    err = 2;
                }

            }
            catch
            {
                // A file longer than rmax - 1 lines ends here; the reader is closed before returning.
                if (sr != null) sr.Close();
                err = 1;
            }

            return err;
        }

        /// <summary>
        /// Like the '=' overload of sub_fup, except that a missing key adds key=data at the end
        /// through sub_fput, whose result becomes the return value.
        /// </summary>
        public int sub_fup2(string fp, string data, string key)
        {
            int err = 0;
            int i = 0;
            int select_line = -1;
            string[] rec_org = new string[rmax];
            string tlin = "";

            try
            {
                StreamReader sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    tlin = sr.ReadLine();
                    rec_org[i] = tlin;
                    try
                    {
                        string[] linve = tlin.Split('=');
                        if (linve[0] == key)
                        {
                            select_line = i;
                        }
                        i++;
                        if (rmax < i)
                        {
                            err = i;
                            break;
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
                while (tlin != null);

                sr.Close();

                // -1 stands for no match; a match on the first line (0) is replaced too.
                if (select_line >= 0)
                {
                    try
                    {
                        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                        StreamWriter sw = new StreamWriter(fp, false, enc);
                        for (int j = 0; j < i; j++)
                        {
                            if (j != select_line)
                                sw.WriteLine(rec_org[j]);
                            else
                            {
                                string putstr = key + "=" + data;
                                sw.WriteLine(putstr);
                            }
                        }
                        sw.Close();
                    }
                    catch
                    {
                        err = 2;
                    }
                }
                else
                {
                    // No line matched, so key=data goes to the end of the file; an empty file gets
                    // it as its only line.
                    string putstr = key + "=" + data;
                    err = sub_fput(fp, putstr);
                }

            }
            catch
            {
                err = 1;
            }

            return err;
        }

        /// <summary>
        /// Matches on the text before the first comma, compared with the same field of data, and
        /// replaces that line with data; when no line matches, data is appended.
        /// </summary>
        public int sub_fup3(string fp, string data)
        {
            int err = 0;
            int i = 0;
            int select_line = -1;
            string[] rec_org = new string[rmax];
            string tlin = "";
            // data is split before the try, so a null data throws to the caller instead of
            // returning an error code.
            string[] pdata = data.Split(',');
            string search_id = pdata[0];

            try
            {
                StreamReader sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    tlin = sr.ReadLine();
                    rec_org[i] = tlin;
                    try
                    {
                        string[] linve = tlin.Split(',');
                        // Lines are compared by their first comma field; a line with no comma is
                        // compared whole, and the last matching line wins.
                        if (linve[0] == search_id)
                        {
                            select_line = i;
                        }
                        i++;
                        if (rmax < i)
                        {
                            err = i;
                            break;
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
                while (tlin != null);

                sr.Close();

                if (select_line >= 0)
                {

                    try
                    {
                        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                        StreamWriter sw = new StreamWriter(fp, false, enc);
                        for (int j = 0; j < i; j++)
                        {
                            if (j != select_line)
                                sw.WriteLine(rec_org[j]);
                            else
                            {
                                sw.WriteLine(data);
                            }
                        }
                        sw.Close();
                    }
                    catch
                    {
                        err = 2;
                    }
                }
                else
                {
                    err = sub_fput(fp, data);
                }
            }

            catch
            {
                err = 1;
            }

            return err;
        }

        /// <summary>
        /// Finds the line whose comma fields at idx1 and idx2 both equal those fields of data and
        /// replaces it with data, or appends data when no line matches. The indices are zero-based;
        /// for data "7,x,9" with idx1 0 and idx2 2, a line matches only with 7 in its first column
        /// and 9 in its third.
        /// </summary>
        public int sub_fup4(string fp, string data, int idx1, int idx2)
        {
            int err = 0;
            int i = 0;
			int select_line = -1;
            string[] rec_org = new string[rmax];
            string tlin = "";
            string[] pdata = data.Split(',');
            // idx1 and idx2 must lie within data's fields, since data is indexed before the try
            // and an out-of-range index throws to the caller.
            string search_id = pdata[idx1];
            string search_date = pdata[idx2];

            try
            {
                StreamReader sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    tlin = sr.ReadLine();
                    rec_org[i] = tlin;
                    try
                    {
                        // A line too short for the compared columns is kept without comparing it.
                        string[] linve = tlin.Split(',');
                        if (idx1 < linve.Length && idx2 < linve.Length && linve[idx1] == search_id)
                        {
                            if (linve[idx2] == search_date)
                            {
                                select_line = i;
                            }
                        }
                        i++;
                        if (rmax < i)
                        {
                            err = i;
                            break;
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
                while (tlin != null);

                sr.Close();

                if (select_line >= 0)
                {

                    try
                    {
                        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                        StreamWriter sw = new StreamWriter(fp, false, enc);
                        for (int j = 0; j < i; j++)
						{
							if (j != select_line)
								sw.WriteLine(rec_org[j]);
							else
							{
								sw.WriteLine(data);
							}
						}
                        sw.Close();
                    }
                    catch
                    {
                        err = 2;
                    }
                }
                else
                {
                    err = sub_fput(fp, data);
                }
            }

            catch
            {
                // Only reading failures reach here, a file that can't be opened or one with rmax
                // lines or more, and the file is then created or overwritten with data as its only
                // line; the result stays 0 when that works.
                try
                {
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                    StreamWriter sw = new StreamWriter(fp, false, enc);
                    sw.WriteLine(data);
                    sw.Close();
                }
                catch
                {
                    err = 1;
                }
            }

            return err;
        }
        
        /// <summary>
        /// Fills data row by row with the first two comma fields of each line and returns the
        /// number of rows filled, or -1 when the file can't be opened. Reading stops at the first
        /// line that throws: the null at end of file, a line with no comma, or a row beyond data's
        /// first dimension.
        /// </summary>
        public int sub_make_list(string fp,int headsu,ref string[,] data)
        {
            int e = 0;
            int i = 0;
            string wstr = "";


            try
            {
                StreamReader sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    try
                    {
                        wstr = sr.ReadLine();
                        string[] wrec = wstr.Split(',');
                        data[i, 0] = wrec[0];
                        // Each line needs at least two comma fields, and the row index i must stay
                        // below data's first dimension, or reading ends here.
                        data[i, 1] = wrec[1];
                        i++;
                    }
                    catch
                    {
                        break ;
                    }
                }
                while (wstr != null);

                sr.Close();
                e = i;
            }
            catch
            {
                e = -1;
            }

            return e;
        }

        /// <summary>
        /// Same as the overload above, taking the fields at zero-based positions ix1 and ix2
        /// instead of 0 and 1, except that a line too short for them is skipped.
        /// </summary>
        public int sub_make_list(string fp, int headsu, ref string[,] data,int ix1,int ix2)
        {
            int e = 0;
            int i = 0;
            string wstr = "";


            try
            {
                StreamReader sr = new StreamReader(fp, Encoding.Default);
                do
                {
                    try
                    {
                        wstr = sr.ReadLine();
                        string[] wrec = wstr.Split(',');
                        // A line that throws here is skipped and reading goes on; if wrec[ix2]
                        // fails after wrec[ix1] was stored, that half-filled row is overwritten by
                        // the next good line because i is not advanced.
                        data[i, 0] = wrec[ix1];
                        data[i, 1] = wrec[ix2];
                        i++;
                    }
                    catch
                    {
                        // The null at end of file ends the read.
                        if (wstr == null) break;
                    }
                }
                while (wstr != null);

                sr.Close();
                e = i;
            }
            catch
            {
                e = -1;
            }

            return e;
        }

        /// <summary>
        /// Appends one Shift_JIS line of the form yyyy/MM/dd HH:mm:ss (head) --- dt using the local
        /// time, and ignores every error, so a failed log write is silent.
        /// </summary>
        public void sub_debug_log(string fp , string head , string dt)
        {
            try
            {
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                StreamWriter sw = new StreamWriter(fp, true, enc);
                sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " (" + head + ") --- " + dt);
                sw.Close();
            }
            catch
            {
            }
        }
    }
}

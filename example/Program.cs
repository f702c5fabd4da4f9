/*
 * Walks a two-column array of abbreviations for staff member NV001. For each pair it calls the
 * VietTat object's CheckExist, and only when that returns false does it set the Viettat entity and
 * call Add. When every pair has been handled, it prints each row returned by GetData, with columns
 * separated by tabs.
 */
using System;
using System.Data;

namespace BLLCLS.Example
{
    // Adds two abbreviations for one staff member, then prints every abbreviation.
    public class Program
    {
        public static void Main()
        {
            VietTat objVietTat = new VietTat();
            string[,] abbreviations = { { "bt", "bình thường" }, { "ktt", "không thấy tổn thương" } };
            // GetLength(0) is the number of rows in the 2-by-2 array, so i takes the values 0 and
            // 1. Column 0 holds matat and column 1 holds noidung.
            for (int i = 0; i < abbreviations.GetLength(0); i++)
            {
                if (!objVietTat.CheckExist(abbreviations[i, 0], "NV001"))
                {
                    objVietTat.Viettat = new DALCLS.Entity.VietTat { matat = abbreviations[i, 0], manv = "NV001", noidung = abbreviations[i, 1] };
                    objVietTat.Add();
                }
            }
            foreach (DataRow row in objVietTat.GetData().Rows)
            {
                Console.WriteLine("{0}\t{1}\t{2}", row["manv"], row["matat"], row["noidung"]);
            }
        }
    }
}

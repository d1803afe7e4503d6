using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace ConsoleApp1
{
    class Program
    {
        static void Main(string[] args)
        {

            string filepaths = "src/test.htm";

            string xpath = "//body//blockquote//p//font//table//colgroup//colgroup//colgroup//colgroup//tbody//tbody";

            string exitpath = "exit.txt";
            

            

            // Opening the writer here creates or empties exit.txt even when the input file is
            // missing.
            StreamWriter sw = new StreamWriter(exitpath);

            string str = null;
            string nbsp = "&nbsp;";
            string spaceRuns = " {2,}";
            int counter =0;

            if (!System.IO.File.Exists(filepaths))
            {
                Console.WriteLine("Σφαλμα το αρχειο δεν υπαρχει\n");

            }
            else
            {

                HtmlDocument document = new HtmlDocument();
                document.Load(filepaths, Encoding.UTF8);

                // SelectNodes returns null, not an empty collection, when nothing matches.
                HtmlNodeCollection tables = document.DocumentNode.SelectNodes(xpath);
                if (tables != null)
                {
                foreach (var table in tables)
                {
                    if (table.SelectNodes("tr") != null)
                    {
                        foreach (var row in table.SelectNodes("tr"))
                        {
                            if (row.InnerText != null && row.SelectNodes("td") != null)
                            {
                                int count = 0;
                                foreach (var cell in row.SelectNodes("td"))
                                {


                                    // Cells at index 1 and 3 (the second and fourth) are left out
                                    // of the line.
                                    if (count != 1 && count != 3)
                                    {



                                        // Replaces each &nbsp; entity with a space, collapses runs
                                        // of two or more spaces into one, trims both ends, then
                                        // appends ";". For example, "&nbsp;&nbsp;A   B " becomes
                                        // "A B;".
                                        str += Regex.Replace(Regex.Replace(cell.InnerText, nbsp, " "), spaceRuns, " ").TrimStart().TrimEnd() + ";";







                                    }

                                    count++;
                                }

                                sw.WriteLine(str);
                                Console.WriteLine(str);
                                // Resetting to null starts the next row empty, because appending a
                                // string to null in C# yields that string alone.
                                str = null;

                                counter++;

                            }


                        }
                    }
                   
                }
                }

            }

            sw.Close();


            Console.WriteLine("Total = {0}", counter);
            Console.Read();
        }
    }
}

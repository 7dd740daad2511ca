/*
 * Runs only when started with exactly eight arguments: parses them in fixed order into typed
 * values, passes them to the Erstellung constructor and does nothing further with the instance,
 * showing any exception from it in a message box.
 */
using Addison.Configuration;
using RConnect.Definitions;
using RConnect.Definitions.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace euBP
{
    class Program
    {
        static void Main(string[] args)
        {

            // set when called with args from extern

            if (args.Count() == 8)
            {

                int i = 0;

                string logic = args[i++];
                string nameDb = args[i++];
                // A second argument that parses as a boolean, such as "false", means no database
                // name, so an empty string is passed instead.
                if (bool.TryParse(nameDb, out _))
                {
                    nameDb = string.Empty;
                }
                uint firmNr = uint.Parse(args[i++]);
                // Expects "min;max", so "100;200" gives 100 and 200; parse errors here occur
                // before the try block and are not shown.
                string[] anBereich = args[i++].Split(';');
                int anMin = int.Parse(anBereich[0]);
                int anMax = int.Parse(anBereich[1]);
                DateTime von = DateTime.Parse(args[i++]);
                DateTime bis = DateTime.Parse(args[i++]);
                string euBPBasePath = args[i++];
                // Uses i without increment, so this reads args[7].
                List<string> betriebsnummern = args[i].Split(';').ToList();

                try
                {
                    Erstellung erstellung = new Erstellung(logic, nameDb, euBPBasePath, firmNr, anMin, anMax, von, bis, betriebsnummern);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + string.Join(";",anBereich));
                }

            }
        }
    }
}

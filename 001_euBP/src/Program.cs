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

                string ObjID = (string)args[i++];
                string lmoz = (string)args[i++];
                if (bool.TryParse(lmoz, out _))
                {
                    lmoz = string.Empty;
                }
                uint rb_abrMonat = uint.Parse(args[i++]);
                string[] periodeitems = ((string)args[i++]).Split(';');
                int anzMonate = int.Parse(periodeitems[0]);
                int startMonat = int.Parse(periodeitems[1]);
                DateTime startMonatPeriode = DateTime.Parse((string)args[i++]);
                DateTime endMonatPeriode = DateTime.Parse((string)args[i++]);
                string abrtyp = (string)args[i++];
                List<string> pkuser = ((string)args[i]).Split(';').ToList();

                try
                {
                    Erstellung erstellung = new Erstellung(ObjID, lmoz, abrtyp, rb_abrMonat, anzMonate, startMonat, startMonatPeriode, endMonatPeriode, pkuser);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + string.Join(";",periodeitems));
                }

            }
        }
    }
}

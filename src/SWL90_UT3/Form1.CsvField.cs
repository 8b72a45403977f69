/*
 * Writes one value to a StreamWriter as a CSV field, passing its text through strForCsv.
 */
using System.Management;
using System.IO;
using System.Media;
using System.Net.Sockets;
using System.Windows.Forms;


namespace SWL90_UT3
{
    public partial class Form1 : Form
    {

        private void vNullCheckAndWrite(object objArg, StreamWriter w)
        {
            // A null value becomes an empty field, since calling ToString on null would throw.
            if (null == objArg)
            {
                w.Write(strForCsv(""));
                return;
            }
            w.Write(strForCsv(objArg.ToString()));

        }



    } //cls Form1


}  //ns SWL90_UT3

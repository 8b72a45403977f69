/*
 * Adds to Form1 a private enum for three file check outcomes: OK, timestamp error, or MD5 error.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using System.Management;


namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        enum ENUM_FILE_CHECK_RESULT { ENUM_FILE_CHECK_OK, ENUM_FILE_TIME_STAMP_ERROR, ENUM_FILE_MD5_ERROR }
    }
}

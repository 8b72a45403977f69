namespace SWL90_UT3 { public class AddressMap : System.Windows.Forms.Form { public void vAddAddress(string a, string b, string c) {} } }

/*
 * Two static helpers: one turns double buffering on or off for a Windows Forms control through
 * reflection, and the other asks WMI for the Plug and Play devices whose names contain a fixed
 * text.
 */
using System.Collections.Generic;
using System.Management;
using System.Text.RegularExpressions;

namespace SWL31_UT {
    /// ******************************************************************************
    /// <summary>
    /// ユーティリティ機能クラス
    /// </summary>
    /// ******************************************************************************
    public class UtilFunction {
        /// <summary>
        /// DoubleBuffered is a protected property of Control, so it is set by reflection with the
        /// NonPublic and Instance flags, and this also reaches the inherited property on
        /// subclasses.
        /// </summary>
        public static void SetDoubleBuffering(System.Windows.Forms.Control control, bool enabled) {
            System.Type controlType = control.GetType();
            
            controlType.InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic, null, control, new object[] { enabled });
        }

        /// <summary>
        /// コンピュータに存在するUSBシリアルポートのデバイス名を取得する
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDeviceNames()
        {
            List<string> devs = new List<string>();
            // The pattern has no special characters, so any device name that contains this text
            // anywhere matches.
            Regex regex = new Regex("CDC USB for Utility");

            //Win32_PnPEntity から名前が一致するデバイスを取得
            using (ManagementClass mc = new ManagementClass("Win32_PnPEntity"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                foreach (ManagementObject mo in moc)
                {
                    // Each returned object is disposed after its name is read, and devices without
                    // a Name value are skipped.
                    using (mo)
                    {
                        object value = mo.GetPropertyValue("Name");
                        if (value == null) continue;
                        string dev = value.ToString();
                        if (regex.IsMatch(dev))
                        {
                            devs.Add(dev);
                        }
                    }
                }
            }

            // The list is empty when no matching device is present.
            return devs;
        }
    }
}

/*
 * Makes sure a COM control is registered by looking for its class key under
 * HKEY_CLASSES_ROOT\CLSID and, when the key is missing, running regsvr32 silently on the given
 * file. Success is judged only by reading the registry again after each attempt, not by regsvr32's
 * exit code, and at most two attempts are made. All the work runs relative to the process's
 * current directory.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// 控件注册助手类
    /// </summary>
    public class OcxHelper
    {
        /// <summary>
        /// 注册控件
        /// </summary>
        /// <param name="ocxfile">控件文件</param>
        /// <param name="classid">类标识符</param>
        /// <returns>控件是否已注册</returns>
        public static bool RegControl(string ocxfile, string classid)
        {
            // Read once and used both as regsvr32's working directory and as the folder searched
            // for mac.dat, so a relative ocxfile resolves against it.
            string path = Environment.CurrentDirectory;
            try
            {
                if (!CheckRegistredOcx(classid))
                {
                    Process pro = new Process();
                    // Quoting the path keeps a file name with spaces as one argument; /s
                    // suppresses regsvr32's message boxes.
                    string arguments = "/s \"" + ocxfile + "\"";
                    pro.StartInfo.FileName = "regsvr32.exe";
                    pro.StartInfo.Arguments = arguments;
                    pro.StartInfo.UseShellExecute = false;
                    pro.StartInfo.CreateNoWindow = true;
                    pro.StartInfo.WorkingDirectory = path;
                    pro.Start();
                    // Waiting for exit is needed because the registry check below would otherwise
                    // run before registration finishes.
                    pro.WaitForExit();
                    pro.Close();
                    //锁定标定文件
                    string filesmac = path + @"\" + "mac.dat";
                    if (System.IO.File.Exists(filesmac)) System.IO.File.SetAttributes(filesmac, System.IO.FileAttributes.ReadOnly);

                    //检查是否注册成功
                    if (!CheckRegistredOcx(classid))
                    {
                        //需要输入管理员密码
                        Process pro2 = new Process();
                        // The second attempt runs the identical command with identical settings,
                        // then repeats the mac.dat step and the registry check.
                        pro2.StartInfo.FileName = "regsvr32.exe";
                        pro2.StartInfo.Arguments = arguments;
                        pro2.StartInfo.UseShellExecute = false;
                        pro2.StartInfo.CreateNoWindow = true;
                        pro2.StartInfo.WorkingDirectory = path;
                        pro2.Start();
                        pro2.WaitForExit();
                        pro2.Close();
                        filesmac = path + @"\" + "mac.dat";
                        if (System.IO.File.Exists(filesmac)) System.IO.File.SetAttributes(filesmac, System.IO.FileAttributes.ReadOnly);
                        if (!CheckRegistredOcx(classid))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception raised while starting a process or changing file attributes is
                // reported only as false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查控件是否已注册
        /// </summary>
        /// <param name="ClassId">类标识符</param>
        /// <returns>是否已注册</returns>
        private static bool CheckRegistredOcx(string ClassId)
        {
            try
            {
                // ClassId is given without braces and they are added here, so "X" is looked up as
                // "{X}"; if CLSID cannot be opened, the nested call throws and the catch below
                // returns false.
                using (RegistryKey keyCLSID = Registry.ClassesRoot.OpenSubKey("CLSID"))
                using (RegistryKey keyClass = keyCLSID.OpenSubKey("{" + ClassId + "}"))
                {
                    if (keyClass == null)
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }
    }
}

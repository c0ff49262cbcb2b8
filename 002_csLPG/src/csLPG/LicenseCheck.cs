/*
 * Decides whether this machine is licensed and records the result in the static ok flag. checkOk
 * must run first: it reads the system drive's volume serial, builds one key string per network
 * adapter, and compares the serial against the built-in list. If that fails it falls back to
 * chechOk2, which scans a key file for an encrypted entry whose decoded serial matches. getCstms
 * separately counts customer rows through the shared DbFunc command.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using System.IO;
using System.Collections.Generic;

namespace csLPG
{

    class LicenseCheck
    {

        /// <summary>
        /// Starts false and is only ever set to true, so a later failed check never clears an
        /// earlier success.
        /// </summary>
        public static bool ok = false;
        public static byte[] secretKey = System.Text.Encoding.ASCII.GetBytes("XXXXXXXX");

        static String hdSerial;
        public static List<String> nicsAddr;

        
        static String[] lanAddress ={ "6668A2A2", "0A68410C", "DA6733DD", "4637CF1F", "BE2B15DA", "7E94C9AB", "CF9E2B80", "A06067A2", "28230315", "682705F9", "CE70EA64", "1CE397B9" };
        

        public static int getCstms()
        {
            DbFunc.cmd.CommandText = "select count(syugoID) from syugo";
            int sy = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid > 0";
            int cs = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            // Customer rows with cstmid above zero minus all syugo rows, e.g. 120 − 20 = 100.
            return cs - sy;
        }

        private static void confNicsAddr()
        {
            nicsAddr =new List<string>();
            string windowsRootDrive;
            windowsRootDrive = System.Environment.ExpandEnvironmentVariables("%systemroot%").Substring(0, 1);
            var diskDrive = new ManagementObject(String.Format("Win32_LogicalDisk=\"{0}:\"", windowsRootDrive));
            hdSerial = diskDrive.Properties["VolumeSerialNumber"].Value.ToString();

            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            int adpcnt = 0;

            
            foreach (NetworkInterface adapter in adapters)
            {
                if (!adapter.GetPhysicalAddress().ToString().StartsWith("000000") && adapter.GetPhysicalAddress().ToString() != "")
                {
                    
                    // Key layout is serial chars 0, 2, 1, then the MAC hex, then the serial from
                    // index 3: serial "ABCD1234" with MAC "001122334455" gives
                    // "ACB001122334455D1234". The serial needs at least three characters.
                    nicsAddr.Add( hdSerial.Substring(0,1) + hdSerial.Substring(2,1) + hdSerial.Substring(1,1) + adapter.GetPhysicalAddress()?.ToString() + hdSerial.Substring(3));
                    adpcnt++;
                }
            }
            // Guarantees nicsAddr holds at least one key even when no adapter qualifies.
            if(adpcnt == 0)
            {
                nicsAddr.Add(hdSerial.Substring(0, 1) + hdSerial.Substring(2, 1) + hdSerial.Substring(1, 1) +  "74E50BC76A39" + hdSerial.Substring(3));

            }
            
        }



   
        public static void checkOk()
        {
            confNicsAddr();

            for (int i = 0; i < nicsAddr.Count; i++ )
            {
                foreach (String l in lanAddress)
                {
                    
                    // Compares the volume serial itself, not the adapter keys, with each list
                    // entry.
                    if ( l == hdSerial)
                    {
                        ok = true;
                        break;
                    }

                }
            }
            if(!ok)
            {
                chechOk2();
            }
            
        }

        public static void chechOk2()
        {
            if(!File.Exists(ConfOpt.workdir + "\\program\\lkeyL" ))
            {
                // A missing key file leaves ok unchanged.
                return;
             } 
            string konr;      //ファイルの内容を1行
            string[] kon;

            StreamReader SR = new StreamReader(ConfOpt.workdir + "\\program\\lkeyL");
            while (!SR.EndOfStream)
            {
                konr = SR.ReadLine();
                kon = konr.Split(',');

                if (kon[0] == "lpg")
                {
                    
                    string dkey;
                    dkey = Enc.DecryptText(kon[1], secretKey);
                    // Undoes the swap from confNicsAddr and skips characters 3–14, the
                    // 12-character MAC slot: "ACB001122334455D1234" becomes "ABC" + "D1234" =
                    // "ABCD1234". This relies on hdSerial already being set by checkOk.
                    if (dkey.Length>15 && hdSerial == dkey.Substring(0, 1) + dkey.Substring(2, 1) + dkey.Substring(1, 1) + dkey.Substring(15))
                    {
                        ok = true;
                    }

                }

            }
            SR.Close();
        }


    }


}

// Stand-in for System.IO.DriveInfo (Windows drive letters), for csRalrotro's FormUSB.
// Mono on Linux has no drive letters (new DriveInfo("F") throws ArgumentException).
// Drive letter X is the folder "X:" in the current folder (a link to where the USB stick or
// tablet is mounted will do); the drive is ready when that folder exists.
namespace System.IO
{
    public sealed class DriveInfo
    {
        private string name;

        public DriveInfo(string driveName)
        {
            name = driveName.Substring(0, 1).ToUpper() + ":";
        }

        public string Name { get { return name + "\\"; } }

        public bool IsReady { get { return Directory.Exists(name); } }
    }
}

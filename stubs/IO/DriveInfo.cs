// Stand-in for System.IO.DriveInfo (Windows drive letters), for csRalrotro's FormUSB and csLPG's FormToHandyData.
// Mono on Linux has no drive letters (new DriveInfo("F") throws ArgumentException).
// Drive letter X is the folder "X:" in the current folder (a link to where the USB stick or
// tablet is mounted will do); the drive is ready when that folder exists. A path root ("/") stays as it is.
namespace System.IO
{
    public sealed class DriveInfo
    {
        private string name;

        public DriveInfo(string driveName)
        {
            name = driveName == "/" ? driveName : driveName.Substring(0, 1).ToUpper() + ":";
        }

        public bool IsReady { get { return Directory.Exists(name); } }
    }
}

// Stand-in for the device's camera (Microsoft.WindowsMobile.Forms.CameraCaptureDialog), which
// can't be had here: the camera "sees" the picture file named by the environment variable
// CAMERA_PICTURE.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
    public enum CameraCaptureMode
    {
        Still
    }

    public class CameraCaptureDialog
    {
        public string DefaultFileName { get; set; }
        public CameraCaptureMode Mode { get; set; }
        public string FileName { get; set; }

        // Copies the picture to DefaultFileName, since the caller deletes FileName afterwards.
        // Without a picture it answers as when a user closes the camera without a shot.
        public DialogResult ShowDialog()
        {
            string picture = Environment.GetEnvironmentVariable("CAMERA_PICTURE");
            if(picture == null || !File.Exists(picture))
            {
                return DialogResult.Cancel;
            }
            File.Copy(picture, DefaultFileName, true);
            FileName = DefaultFileName;
            return DialogResult.OK;
        }
    }
}

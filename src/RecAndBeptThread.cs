/*
 * Takes a still photo, decodes barcodes from it and looks the code up on a background thread. shot
 * starts at most one worker, guarded by a mutex that the worker holds for its whole run. The
 * worker clears six output delegates and converts the camera JPEG to BMP to extract raw pixel
 * rows. It passes them to ImportRec.decode and reads back a Code 128 string and an EAN string. A
 * Code 128 starting with a digit wins over the EAN; the chosen code goes to setText1 and five
 * service lookups fill the rest.
 */
using System;
using System.Net;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using E_Pass_Client.by.epass;
using E_Pass_Client;
using Microsoft.WindowsMobile.Forms;

namespace E_Pass_Client
{
    public class RecAndBeptThread
    {
        private Thread thread;
        private Form1.Delegate_SetText setText1;
        private Form1.Delegate_SetText setText2;
        private Form1.Delegate_SetText setText3;
        private Form1.Delegate_SetText setText4;
        private Form1.Delegate_SetText setText5;
        private Form1.Delegate_SetText setText6;
        BEPTMobileService srv = new BEPTMobileService();
        private Mutex mutex = new Mutex();

        public RecAndBeptThread(Form1.Delegate_SetText setText1,
                                Form1.Delegate_SetText setText2,
                                Form1.Delegate_SetText setText3,
                                Form1.Delegate_SetText setText4,
                                Form1.Delegate_SetText setText5,
                                Form1.Delegate_SetText setText6)
        {
            this.setText1 = setText1;
            this.setText2 = setText2;
            this.setText3 = setText3;
            this.setText4 = setText4;
            this.setText5 = setText5;
            this.setText6 = setText6;
        }

        public void shot()
        {
            // Gives up after 100 ms, so a call made while a capture or lookup holds the mutex does
            // nothing.
            if(mutex.WaitOne(100, false))
            {
                if(thread == null)
                {
                    thread = new Thread(this.run);
                    thread.Start();
                }
                mutex.ReleaseMutex();
            }
        }

        private unsafe void run()
        {
            // Waits for shot to release the mutex after starting this thread, then holds it
            // through the camera dialog, decoding and all lookups.
            mutex.WaitOne();
            setText1("");
            setText2("");
            setText3("");
            setText4("");
            setText5("");
            setText6("");
            try
            {
                CameraCaptureDialog camDial = new CameraCaptureDialog();
                camDial.DefaultFileName = "shot.jpg";
                camDial.Mode = CameraCaptureMode.Still;
                // If the dialog is cancelled, nothing more happens and the six fields stay empty.
                if(camDial.ShowDialog() == DialogResult.OK)
                {
                    // Re-encodes the captured photo as BMP so that its pixel array can be read
                    // straight from the file; FileName is the path the dialog actually saved.
                    Bitmap bm = new Bitmap(camDial.FileName);
                    bm.Save("shot.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                    FileStream fs = File.OpenRead("shot.bmp");
                    // cr is the remainder of a three-byte-per-pixel row over four, because BMP
                    // pads each row up to a multiple of four bytes. For width 101, a row is 303
                    // bytes and cr is 3, giving 304 bytes per row. With height 2, size is 608.
                    int cr = (bm.Width*3) % 4;
                    int size = ((cr == 0) ? bm.Width*3 : bm.Width*3 + 4-cr) * bm.Height;
                    // For a 24-bit BMP the pixel rows end the file, so reading the last size bytes
                    // skips the headers whatever their length.
                    fs.Seek(-size, SeekOrigin.End);
                    byte[] data = new byte[size];
                    fs.Read(data, 0, size);
                    fs.Close();
                    // The bitmap holds the photo file open, so it is released before the file is
                    // deleted.
                    int width = bm.Width;
                    int height = bm.Height;
                    bm.Dispose();
                    File.Delete("shot.bmp");
                    File.Delete(camDial.FileName);

                    // The result is read as a length byte followed by that many ASCII bytes for
                    // Code 128, then the same layout for EAN. A zero length yields an empty
                    // string.
                    byte * res = (byte *)ImportRec.decode(data, width, height);
                    int i=0;
                    // ищем код 128
                    byte code128_length = res[i++];
                    byte[] code128 = new byte[code128_length];
                    for(int j=0; j<code128_length; j++)
                        code128[j] = res[i++];
                    // Only a non-empty string whose first character is a digit counts as found;
                    // otherwise the EAN string is tried next.
                    string code128str = System.Text.Encoding.ASCII.GetString(code128, 0, code128_length);

                    // ищем код EAN
                    byte EAN_length = res[i++];
                    byte[] EAN = new byte[EAN_length];
                    for(int j=0; j<EAN_length; j++)
                        EAN[j] = res[i++];
                    string EANstr = System.Text.Encoding.ASCII.GetString(EAN, 0, EAN_length);

                    // если нашли код 128, то его обрабатываем
                    if(code128str != null && code128str.Length > 0 && code128str[0]>='0' && code128str[0]<='9')
                    {
                        setText1(code128str);

                        // запрашиваем данные из банка
                        string nameVal = srv.getFunctionalnameByGTIN(code128str);
                        // Each result is shown as soon as it arrives. If a call throws, the
                        // earlier fields stay filled and the later ones stay empty from the
                        // clearing above.
                        setText2(nameVal);

                        string variantVal = srv.getVariantByGTIN(code128str);
                        setText3(variantVal);

                        string manufactorVal = srv.getManufactorByGTIN(code128str);
                        setText4(manufactorVal);

                        string certificateVal = srv.getCertificateByGTIN(code128str);
                        setText5(certificateVal);

                        string ggrVal = srv.getGgrByGTIN(code128str);
                        setText6(ggrVal);
                    }
                    else
                    // если нашли EAN, то его обрабатываем
                    {
                        // The same digit test as for Code 128 applies here.
                        if(EANstr!=null && EANstr.Length > 0 && EANstr[0]>='0' && EANstr[0]<='9')
                        {
                            setText1(EANstr);

                            // запрашиваем данные из банка
                            string nameVal = srv.getFunctionalnameByGTIN(EANstr);
                            setText2(nameVal);

                            string variantVal = srv.getVariantByGTIN(EANstr);
                            setText3(variantVal);

                            string manufactorVal = srv.getManufactorByGTIN(EANstr);
                            setText4(manufactorVal);

                            string certificateVal = srv.getCertificateByGTIN(EANstr);
                            setText5(certificateVal);

                            string ggrVal = srv.getGgrByGTIN(EANstr);
                            setText6(ggrVal);
                        }
                        else
                        // если ничего не нашли, то пишем об этом
                        {
                            // Only the first field is written; the other five stay empty.
                            setText1("Не распознан");
                        }
                    }
                }
            }
            catch(System.Web.Services.Protocols.SoapException)
            {
                System.Windows.Forms.MessageBox.Show("Ошибка при обращении к серверу E-Pass", "Ошибка");
            }
            catch(System.Net.WebException)
            {
                System.Windows.Forms.MessageBox.Show("Ошибка при обращении к серверу E-Pass", "Ошибка");
            }
            catch(System.IO.IOException)
            {
                // Raised by the file reading, writing or deleting above.
                System.Windows.Forms.MessageBox.Show("Ошибка при работе с файлом со штрих кодом", "Ошибка");
            }
            catch(Exception)
            {
                // Any other exception ends here, whatever its source, and is reported with the
                // camera message.
                System.Windows.Forms.MessageBox.Show("Ошибка при работе с камерой", "Ошибка");
            }
            // Reset before the mutex is released so that the next shot can start a new worker.
            thread = null;
            mutex.ReleaseMutex();
        }
    }
}

/*
 * Looks up a barcode's product data on a background thread: query starts at most one worker at a
 * time. The worker clears five output delegates, then fills them one by one from five
 * BEPTMobileService calls. A mutex guards the thread field and is held by the worker for its whole
 * run, so a query made during a lookup is dropped.
 */
using System.Windows.Forms;
using System.Threading;
using E_Pass_Client.by.epass;
using E_Pass_Client;

namespace E_Pass_Client
{
    public class BeptThread
    {
        private Thread thread;
        private string barcodeVal;
        private Form1.Delegate_SetText setText2;
        private Form1.Delegate_SetText setText3;
        private Form1.Delegate_SetText setText4;
        private Form1.Delegate_SetText setText5;
        private Form1.Delegate_SetText setText6;
        BEPTMobileService srv = new BEPTMobileService();
        /// <summary>
        /// Held by query only briefly and by run for the whole lookup, which keeps thread reliably
        /// null whenever no worker is active.
        /// </summary>
        private Mutex mutex = new Mutex();

        public BeptThread(Form1.Delegate_SetText setText2,
                          Form1.Delegate_SetText setText3,
                          Form1.Delegate_SetText setText4,
                          Form1.Delegate_SetText setText5,
                          Form1.Delegate_SetText setText6)
        {
            this.setText2 = setText2;
            this.setText3 = setText3;
            this.setText4 = setText4;
            this.setText5 = setText5;
            this.setText6 = setText6;
        }

        public void query(string barcodeVal)
        {
            // Waits at most 100 ms. If a worker holds the mutex, or one is already running, the
            // barcode is ignored rather than queued.
            if(mutex.WaitOne(100, false))
            {
                if(thread == null)
                {
                    this.barcodeVal = barcodeVal;
                    thread = new Thread(this.run);
                    thread.Start();
                }
                mutex.ReleaseMutex();
            }
        }

        private void run()
        {
            // Blocks until query has released the mutex after Start, then keeps it to the end so
            // that later queries time out.
            mutex.WaitOne();
            setText2("");
            setText3("");
            setText4("");
            setText5("");
            setText6("");
            try
            {
                // запрашиваем данные из банка
                    string nameVal = srv.getFunctionalnameByGTIN(barcodeVal);
                    // Each result is shown as soon as it arrives. If a later call throws, the
                    // earlier fields stay filled and the rest stay empty from the clearing above.
                    setText2(nameVal);

                    string variantVal = srv.getVariantByGTIN(barcodeVal);
                    setText3(variantVal);

                    string manufactorVal = srv.getManufactorByGTIN(barcodeVal);
                    setText4(manufactorVal);

                    string certificateVal = srv.getCertificateByGTIN(barcodeVal);
                    setText5(certificateVal);

                    string ggrVal = srv.getGgrByGTIN(barcodeVal);
                    setText6(ggrVal);
            }
            catch
            {
                MessageBox.Show("Ошибка при обращении к веб-вервису EPass.", "Ошибка");
            }

            // Cleared before the mutex is released so that the next query can start a new worker.
            thread = null;
            mutex.ReleaseMutex();
        }
    }
}

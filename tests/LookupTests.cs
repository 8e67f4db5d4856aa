using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace E_Pass_Client.Tests
{
    /// <summary>
    /// Both jobs through their thread classes, built as Form1 builds them, against the registry
    /// stand-in, which the tests start as its own program.
    /// </summary>
    public class LookupTests : IClassFixture<LookupTests.RegistryStandIn>
    {
        private static readonly string folder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string[][] products = File.ReadAllLines(Path.Combine(folder, "products.txt"), Encoding.UTF8)
            .Select(line => line.Split(';')).ToArray();

        // The registry stand-in, run as its own program while the tests run.
        public class RegistryStandIn : IDisposable
        {
            /// <summary>
            /// Runs at construction, before the constructor below starts checking the port.
            /// </summary>
            private readonly Process registry = Process.Start(Path.Combine(folder, "registry.exe"));

            public RegistryStandIn()
            {
                for(int tries = 0; ; tries++)
                {
                    try
                    {
                        new TcpClient("localhost", 8077).Close();
                        return;
                    }
                    catch(SocketException)
                    {
                        // Tries 0 to 50 make 51 attempts with 100 ms between them, about 5
                        // seconds, before the last SocketException fails the fixture.
                        if(tries == 50)
                            throw;
                        Thread.Sleep(100);
                    }
                }
            }

            public void Dispose()
            {
                registry.Kill();
            }
        }

        // Stands for the form's six boxes: each holds the last text its setter was given.
        private class Boxes
        {
            /// <summary>
            /// Slot 0 stays unused so that index n is box n; a slot is null until its setter first
            /// runs.
            /// </summary>
            public readonly string[] Text = new string[7];

            public Form1.Delegate_SetText Setter(int box)
            {
                return text => { lock(Text) { Text[box] = text; Monitor.PulseAll(Text); } };
            }

            public void WaitFor(int box, string text)
            {
                lock(Text)
                {
                    // Each Wait has its own 10-second limit, so a box that keeps changing to other
                    // texts can hold the test longer.
                    while(Text[box] != text)
                        Assert.True(Monitor.Wait(Text, 10000), "box " + box + " never showed " + text);
                }
            }

            /// <summary>
            /// Waits only for box 6, then compares product fields 1 to 5 with boxes 2 to 6 in
            /// order, so product[5] belongs in box 6.
            /// </summary>
            public void AssertShows(string[] product)
            {
                WaitFor(6, product[5]);
                Assert.Equal(product.Skip(1), Text.Skip(2));
            }
        }

        private static string[] product(string gtin)
        {
            // Single throws unless exactly one line has this GTIN.
            return products.Single(fields => fields[0] == gtin);
        }

        [Fact]
        public void QueryFillsTheFiveBoxesWithTheProduct()
        {
            Boxes boxes = new Boxes();
            BeptThread bept = new BeptThread(boxes.Setter(2), boxes.Setter(3), boxes.Setter(4), boxes.Setter(5), boxes.Setter(6));
            bept.query("4810268034527");
            boxes.AssertShows(product("4810268034527"));
        }

        [Fact]
        public void ShotShowsTheCodeAndItsProductOrNotRecognised()
        {
            Boxes boxes = new Boxes();
            RecAndBeptThread rec = new RecAndBeptThread(boxes.Setter(1), boxes.Setter(2), boxes.Setter(3),
                boxes.Setter(4), boxes.Setter(5), boxes.Setter(6));
            foreach(string[] shot in new string[][] { new[] { "ean13.jpg", "4810268034527" }, new[] { "code128.jpg", "4810268012345" } })
            {
                // The camera stub reads this variable on each shot, so it is set again before
                // every call.
                Environment.SetEnvironmentVariable("CAMERA_PICTURE", Path.Combine(folder, "pictures", shot[0]));
                rec.shot();
                boxes.AssertShows(product(shot[1]));
                Assert.Equal(shot[1], boxes.Text[1]);
            }

            string picture = Path.Combine(folder, "pictures", "nobarcode.jpg");
            Environment.SetEnvironmentVariable("CAMERA_PICTURE", picture);
            rec.shot();
            boxes.WaitFor(1, "Не распознан");
            // Boxes 2 to 6 still held the previous product, so this checks that they were emptied.
            Assert.All(boxes.Text.Skip(2), text => Assert.Equal("", text));
            // The camera stub copies the picture, so removing the shot must leave the source in
            // place.
            Assert.True(File.Exists(picture));
            Assert.False(File.Exists("shot.jpg") || File.Exists("shot.bmp"));
        }
    }
}

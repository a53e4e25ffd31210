// The frame stand-in program (the start): see FrameHost.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace FrameStandIn
{
    public static class Program
    {
        /// <summary>
        /// Options: --device-id XXXXXX (the simulated device reports these three device-id bytes,
        /// hex), --script FILE (run its commands first). Commands come one a line from the script
        /// and then from standard input; the message loop runs meanwhile.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            byte[] deviceId = SimulatedDevice.IXVIVEX_DEVICE_ID;
            List<string> lines = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--device-id":
                        deviceId = CWIoLinkCommunication.IOLinkXMLConverter.FromHex(args[i + 1]);
                        break;
                    case "--script":
                        lines.AddRange(File.ReadAllLines(args[i + 1]));
                        break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        return 2;
                }
            }
            Console.OutputEncoding = new UTF8Encoding(false);
            TextWriter output = TextWriter.Synchronized(Console.Out);

            Control invoker = new Control();
            invoker.CreateControl();
            FrameHost host = new FrameHost(new SimulatedDevice(deviceId), output);
            host.Start();

            Thread reader = new Thread(delegate()
            {
                IEnumerator<string> script = lines.GetEnumerator();
                bool running = true;
                while (running)
                {
                    string line = script.MoveNext() ? script.Current : Console.In.ReadLine();
                    if (line == null)
                    {
                        invoker.Invoke(new MethodInvoker(host.Quit));
                        break;
                    }
                    output.WriteLine("> " + line);
                    running = (bool)invoker.Invoke(new Func<string, bool>(host.Execute), line);
                }
                invoker.BeginInvoke(new MethodInvoker(Application.ExitThread));
            });
            reader.IsBackground = true;
            reader.Start();
            Application.Run();
            return 0;
        }
    }
}

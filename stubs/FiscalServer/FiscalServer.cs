// Stand-in for the fiscal device server: an HttpListener that speaks FPcore's exchange and hands
// each command to one emulated register (Register.cs). It never opens a connection to a device.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace FiscalServer
{
    public class FiscalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public Register Register { get; }

        public FiscalServer(string prefix, Register register)
        {
            listener.Prefixes.Add(prefix);
            Register = register;
        }

        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://localhost:4444/";
            var register = args.Length > 2 ? new Register(args[1], args[2]) : new Register();
            using (var server = new FiscalServer(prefix, register))
            {
                server.Start();
                Console.WriteLine($"Fiscal server stand-in listening on {prefix} (register {register.SerialNumber}, PIN {register.PINnumber})");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                string request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = reader.ReadToEnd();
                }
                XElement answer;
                try
                {
                    var command = XElement.Parse(request);
                    lock (Register)
                    {
                        answer = Register.Execute(command);
                    }
                    Console.WriteLine($"{command.ToString(SaveOptions.DisableFormatting)} => {answer.ToString(SaveOptions.DisableFormatting)}");
                }
                catch (Exception ex)
                {
                    answer = Register.Error("SE_CommandFailed", ex.Message);
                }
                var body = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}

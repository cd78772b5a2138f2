/*
 * Stand-in for the Android hub server, which the phone app fills with tasks and the program
 * imports from. It answers the two GET requests of the program's IAndroidImportClient on an
 * address of this machine:
 *   {prefix}Import/{email}/{pin}          the account's task lines, as a data-contract string array
 *   {prefix}Authentication/{email}/{pin}  whether email and PIN belong to an account, as a boolean
 * The accounts and their lines are read from a text file on each request. A line "@email pin"
 * starts an account; the lines after it, up to the next account, are its tasks in the hub's
 * line format "backlog|description|sort|date|day|import". Lines starting with # are comments.
 *
 * Usage: AndroidHub.exe [prefix] [file]   (defaults: http://127.0.0.1:8731/ and AndroidHub.txt
 * beside the program)
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Threading;

namespace AndroidHub
{
    public class AndroidHubServer : IDisposable
    {
        private readonly HttpListener _Listener = new HttpListener();
        private readonly string _File;

        public AndroidHubServer(string prefix, string file)
        {
            _File = file;
            _Listener.Prefixes.Add(prefix);
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/";
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AndroidHub.txt");
            using (var server = new AndroidHubServer(prefix, file))
            {
                server.Start();
                Console.WriteLine("Android hub stand-in listening on " + prefix + ", serving " + file);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            _Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _Listener.Close();
        }

        private void Serve()
        {
            while (_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _Listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string[] parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            if (parts.Length < 3)
            {
                context.Response.StatusCode = 404;
                return;
            }
            string operation = parts[parts.Length - 3];
            string email = Uri.UnescapeDataString(parts[parts.Length - 2]);
            string pin = Uri.UnescapeDataString(parts[parts.Length - 1]);
            List<string> lines = FindAccountLines(email, pin);

            object reply;
            if (operation == "Authentication")
            {
                reply = lines != null;
            }
            else if (operation == "Import")
            {
                reply = lines ?? new List<string>();
            }
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = "application/xml; charset=utf-8";
            new DataContractSerializer(reply.GetType()).WriteObject(context.Response.OutputStream, reply);
        }

        /// <summary>
        /// The task lines of the account with this email and PIN, or null when there is none.
        /// </summary>
        private List<string> FindAccountLines(string email, string pin)
        {
            List<string> found = null;
            bool inAccount = false;
            foreach (string line in File.ReadAllLines(_File))
            {
                if (line.StartsWith("#") || line.Trim().Length == 0)
                {
                    continue;
                }
                if (line.StartsWith("@"))
                {
                    string[] account = line.Substring(1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    inAccount = account.Length == 2 && account[0].Equals(email, StringComparison.OrdinalIgnoreCase) && account[1] == pin;
                    if (inAccount && found == null)
                    {
                        found = new List<string>();
                    }
                    continue;
                }
                if (inAccount)
                {
                    found.Add(line);
                }
            }
            return found;
        }
    }
}

// Stand-in for the TORRORIO cloud servers that the program calls: one HTTP listener on 127.0.0.1 that
// answers POST /G3 (the FS-repository, feedback, mail) and POST /Gtk (dictionary, images) with packed ACs,
// working from the files under data/ beside it. What it writes (the FS temp folder, the outbox) goes to a work folder.
// Usage: Cloud [port (5077)] [work folder (the system's temp folder/TORRORIO-cloud)]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using static TORRORIO;

public class Cloud
{
    public readonly string data = Path.Combine(AppContext.BaseDirectory, "data");
    public readonly string temp, outbox;
    private readonly HttpListener listener = new HttpListener();
    private readonly List<string> files = new List<string>();

    public Cloud(int port, string work)
    {
        temp = Path.Combine(work, "temp");
        outbox = Path.Combine(work, "outbox");
        Directory.CreateDirectory(temp);
        Directory.CreateDirectory(outbox);
        //A file's id is its place in the sorted list of the repository's files, from 1.
        files.AddRange(Directory.GetFiles(Path.Combine(data, "FS"), "*", SearchOption.AllDirectories));
        files.Sort(string.CompareOrdinal);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    public void Start()
    {
        listener.Start();
        Thread thread = new Thread(Serve);
        thread.IsBackground = true;
        thread.Start();
    }

    public void Stop()
    {
        listener.Close();
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (HttpListenerException) { return; }
            catch (ObjectDisposedException) { return; }
            try
            {
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                AC request = AC.Unpack(body.ToArray());
                AC answer = context.Request.Url.AbsolutePath == "/G3" ? G3(request) : context.Request.Url.AbsolutePath == "/Gtk" ? Gtk(request) : null;
                if (answer == null) context.Response.StatusCode = 404;
                else context.Response.OutputStream.Write(AC.Pack(answer));
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                Console.Error.WriteLine("Cloud: " + e.Message);
            }
            context.Response.Close();
        }
    }

    public AC G3(AC ac)
    {
        AC answer = new AC { t = ac.t };
        if (ac.t == "GetLstThemeFS")
        {
            foreach (string dir in Directory.GetDirectories(Path.Combine(data, "FS", ac.text)))
                answer.C = new AC { text = Path.GetFileName(dir) };
        }
        else if (ac.t == "LstAssociateFS")
        {
            string path = Path.Combine(data, "FS", ac.text, ac.n, ac.l ?? "");
            foreach (string dir in Directory.GetDirectories(path))
                answer.C = new AC { text = Path.GetFileName(dir) + "/" };
            foreach (string file in Directory.GetFiles(path))
                answer.C = new AC { text = Path.GetFileName(file), LstL = { new AC.AL { l = new List<UInt32> { (UInt32)(files.IndexOf(file) + 1) } } } };
        }
        else if (ac.t == "ToTempFS")
        {
            File.Copy(files[int.Parse(ac.n) - 1], Path.Combine(temp, ac.l), true);
            answer.text = "OK";
        }
        else if (ac.t == "Feedback" || ac.t == "SendMail")
        {
            if (string.IsNullOrEmpty(ac.text))
                answer.text = "Error: the text is empty";
            else
            {
                File.WriteAllText(Path.Combine(outbox, ac.t + "_" + AC.GetKey() + ".txt"), (ac.n != null ? "From: " + ac.n + "\n" : "") + ac.text);
                answer.text = "OK";
            }
        }
        else
            return null;
        return answer;
    }

    public AC Gtk(AC ac)
    {
        AC answer = new AC { t = ac.t };
        if (ac.t == "SearchDic")
        {
            //A line is "word - translation".
            foreach (string line in File.ReadAllLines(Path.Combine(data, "Dic", ac.text + ".txt")))
                if (line.Split(" - ")[0].StartsWith(ac.n, StringComparison.OrdinalIgnoreCase))
                    answer.C = new AC { text = line };
        }
        else if (ac.t == "GetImage")
            answer.b = File.ReadAllBytes(Path.Combine(data, "images", ac.text));
        else
            return null;
        return answer;
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 5077;
        Cloud cloud = new Cloud(port, args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "TORRORIO-cloud"));
        cloud.Start();
        Console.WriteLine("TORRORIO cloud stand-in on http://127.0.0.1:" + port + ", writing to " + Path.GetDirectoryName(cloud.temp));
        Thread.Sleep(Timeout.Infinite);
    }
}

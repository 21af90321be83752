// The protocol between the tool and the reader (the reader stand-in under stubs/Reader speaks it
// too, with the framing below linked in).
//
// A TCP connection carries frames both ways. Each frame is a first line, a line "Length: <n>", a
// blank line and n bytes of body; lines end with "\n" and are UTF-8 text.
//
//   GET 0 /1D Barcode/Decoder/Code 128/Enabled      first line
//   Length: 0
//                                                   blank line, then the body (here none)
//
// The tool sends requests: "<VERB> <argument>". The reader answers every request, in the order it
// got them, with "OK" (the body is the answer) or "ERROR <message>" (empty body). Between answers
// the reader sends events unasked: "EVENT <name> <argument>" with a body.
//
// Requests:
//   GET /description           body: the description XML of every setup with its current values
//                              (<description><setup id= name=><param path= type= value= .../>)
//   GET <setup> <path>         body: the parameter's value as text
//   SET <setup> <path>         sets the value (body); refused for a bad value or a read-only one
//   APPLY                      stores the current values as the power-on settings
//   DEFAULT <name>             restores the defaults of the parameters below path <name> ("" = all)
//   TRAIN                      learns the codes in view ("/<symbology>/Learning/Learned")
//   DELETE /traindata/<symbology, %-escaped>   forgets what was learned ("" = all)
//   GET /vericode/key          body: the reader's licence key (empty without one)
//   SET /vericode/key          body: a licence key to check and store
// Events:
//   EVENT VALUE <setup> <path> body: the new value of a parameter that changed on the reader's
//                              side (not sent back to the connection whose SET changed it)
// More requests and events are listed with the workers and reader files that use them
// (src/UIBase/ManagerBase.<Area>.cs, stubs/Reader/Reader.<Area>.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Cognex.GalnoRia.DataMan.Backend
{
    public delegate void ReaderEventHandler(string name, string argument, byte[] body);

    /// <summary>
    /// The tool's connection to the reader: sends requests, matches the answers to them in order,
    /// and hands the events on (on its own reader thread).
    /// </summary>
    public class ReaderConnection
    {
        private TcpClient mClient;
        private Stream mStream;
        private Queue<Action<string, byte[]>> mPending = new Queue<Action<string, byte[]>>();
        private bool mClosed;

        /// <summary>
        /// Raised on the connection's thread for each event the reader sends.
        /// </summary>
        public event ReaderEventHandler EventReceived;

        /// <summary>
        /// Raised once, on the connection's thread, when the connection has ended.
        /// </summary>
        public event EventHandler Closed;

        public ReaderConnection(string host, int port)
        {
            mClient = new TcpClient();
            mClient.Connect(host, port);
            mStream = mClient.GetStream();
        }

        /// <summary>
        /// Starts reading; call it once the event handlers are attached.
        /// </summary>
        public void Start()
        {
            Thread thread = new Thread(Read);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Sends a request; done gets the error message (null for OK) and the answer's body.
        /// </summary>
        public void Send(string command, byte[] body, Action<string, byte[]> done)
        {
            lock (mPending)
            {
                if (mClosed)
                {
                    throw new IOException("The connection to the reader is closed.");
                }
                mPending.Enqueue(done);
                WriteFrame(mStream, command, body);
            }
        }

        /// <summary>
        /// Sends a request and waits for its answer's body; throws with the reader's message.
        /// </summary>
        public byte[] Request(string command, byte[] body, int timeoutMs)
        {
            string error = null;
            byte[] answer = null;
            // not disposed: a late answer may still set it
            ManualResetEvent ready = new ManualResetEvent(false);
            Send(command, body, delegate(string e, byte[] b) { error = e; answer = b; ready.Set(); });
            if (!ready.WaitOne(timeoutMs))
            {
                throw new TimeoutException(command + ": the reader did not answer in time.");
            }
            if (error != null)
            {
                throw new Exception(error);
            }
            return answer;
        }

        public void Close()
        {
            mClient.Close();
        }

        private void Read()
        {
            try
            {
                Stream input = new BufferedStream(mStream);
                string first;
                byte[] body;
                while (ReadFrame(input, out first, out body))
                {
                    if (first.StartsWith("EVENT "))
                    {
                        string[] parts = first.Split(new char[] { ' ' }, 3);
                        if (EventReceived != null) EventReceived(parts[1], parts.Length > 2 ? parts[2] : "", body);
                        continue;
                    }
                    Action<string, byte[]> done;
                    lock (mPending)
                    {
                        done = mPending.Dequeue();
                    }
                    done(first == "OK" ? null : first.StartsWith("ERROR ") ? first.Substring(6) : first, body);
                }
            }
            catch (Exception)
            {
                // the connection broke or was closed
            }
            lock (mPending)
            {
                mClosed = true;
            }
            mClient.Close();
            foreach (Action<string, byte[]> done in mPending)
            {
                done("The connection to the reader was closed.", null);
            }
            if (Closed != null) Closed(this, EventArgs.Empty);
        }

        public static byte[] Bytes(string text)
        {
            return Encoding.UTF8.GetBytes(text ?? "");
        }

        public static string Text(byte[] body)
        {
            return body == null ? "" : Encoding.UTF8.GetString(body);
        }

        /// <summary>
        /// Writes one frame; callers that share the stream lock around it.
        /// </summary>
        public static void WriteFrame(Stream stream, string first, byte[] body)
        {
            body = body ?? new byte[0];
            byte[] head = Bytes(first + "\nLength: " + body.Length + "\n\n");
            byte[] frame = new byte[head.Length + body.Length];
            head.CopyTo(frame, 0);
            body.CopyTo(frame, head.Length);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
        }

        /// <summary>
        /// Reads one frame; false at the end of the stream.
        /// </summary>
        public static bool ReadFrame(Stream stream, out string first, out byte[] body)
        {
            body = null;
            first = ReadLine(stream);
            if (first == null)
            {
                return false;
            }
            string length = ReadLine(stream);
            if (length == null || !length.StartsWith("Length: ") || ReadLine(stream) != "")
            {
                throw new IOException("Bad frame after \"" + first + "\".");
            }
            body = new byte[int.Parse(length.Substring(8))];
            for (int read = 0, n; read < body.Length; read += n)
            {
                n = stream.Read(body, read, body.Length - read);
                if (n <= 0) throw new EndOfStreamException();
            }
            return true;
        }

        private static string ReadLine(Stream stream)
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    return null;
                }
                line.WriteByte((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray());
        }
    }
}

// Stand-in for the robot's board, behind the HidSharp stand-in (HidSharp.cs). It is a device
// that cannot be had here, so it does only what the program expects of it:
// - found under vendor id 8655 and product id 2, unless TORVELIX_BOARD=absent;
// - keeps the bytes of a transfer (F0 ... FC) as its memory, addresses counting from the byte
//   after F0 (a value of 252 inside the program ends the transfer early, as the protocol has no
//   length); as the board keeps its program unplugged, the memory is kept in the file that
//   TORVELIX_BOARD_MEMORY names (torvelix-board-memory in the temp folder unless set) and read
//   when the stand-in starts;
// - F1 runs the stored program from address 0 by each block's next address, reporting
//   00 11 <address> for every block it starts and 00 FF FF at the end; a call goes to its routine
//   and returns at D8; a loop end jumps back while its count lasts; an if takes its first branch
//   and waits go on at once (no sensors); at most MaxSteps blocks, so a back arrow cannot keep it
//   going forever; the program 2 part after FB is kept but not run;
// - F5 sends its memory from address 0, one byte a report as 00 00 b;
// - while idle it streams status frames 0001, temperature x100, 0002, brightness, input, 0000
//   (reports 00 lo hi), read from TORVELIX_BOARD_TEMPERATURE, _BRIGHTNESS and _INPUT (decimal);
//   none during a run or a read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace HidSharp
{
    public static class Board
    {
        public const int VendorID = 8655;
        public const int ProductID = 2;
        const int MaxSteps = 500;

        static readonly object Sync = new object();
        static readonly List<HidStream> Streams = new List<HidStream>();
        static List<byte> Incoming;        // a transfer in progress
        static bool Busy;                  // a run or a read back: no status frames
        static Thread Status;

        /// <summary>The program as last transferred: the bytes after F0, up to FC.</summary>
        public static byte[] Memory = File.Exists(Memory_File) ? File.ReadAllBytes(Memory_File) : new byte[0];

        static string Memory_File
        {
            get { return Environment.GetEnvironmentVariable("TORVELIX_BOARD_MEMORY") ?? Path.Combine(Path.GetTempPath(), "torvelix-board-memory"); }
        }

        public static bool Present
        {
            get { return Environment.GetEnvironmentVariable("TORVELIX_BOARD") != "absent"; }
        }

        internal static void Open(HidStream stream)
        {
            lock (Sync)
            {
                Streams.Add(stream);
                if (Status == null)
                {
                    Status = new Thread(Stream_Status) { IsBackground = true };
                    Status.Start();
                }
            }
        }

        internal static void Close(HidStream stream)
        {
            lock (Sync) Streams.Remove(stream);
        }

        internal static void Receive(byte b)
        {
            lock (Sync)
            {
                if (Incoming != null)
                {
                    if (b == 0xFC)
                    {
                        Memory = Incoming.ToArray();
                        Incoming = null;
                        File.WriteAllBytes(Memory_File, Memory);
                    }
                    else Incoming.Add(b);
                }
                else if (b == 0xF0) Incoming = new List<byte>();
                else if (b == 0xF1 && !Busy) Start(Run);
                else if (b == 0xF5 && !Busy) Start(Send_Memory);
            }
        }

        static void Start(ThreadStart work)
        {
            Busy = true;
            new Thread(() => { try { work(); } finally { lock (Sync) Busy = false; } }) { IsBackground = true }.Start();
        }

        static void Send(int b1, int b2)
        {
            lock (Sync)
            {
                foreach (HidStream s in Streams) s.Reports.Add(new byte[] { 0x00, (byte)b1, (byte)b2 });
            }
        }

        static int Reading(string name, int standard)
        {
            int value;
            return int.TryParse(Environment.GetEnvironmentVariable("TORVELIX_BOARD_" + name), out value) ? value : standard;
        }

        static void Stream_Status()
        {
            while (true)
            {
                Thread.Sleep(300);
                lock (Sync)
                {
                    if (Busy || Streams.Count == 0) continue;
                    int[] frame = { 1, Reading("TEMPERATURE", 2500), 2, Reading("BRIGHTNESS", 30), Reading("INPUT", 0xF0), 0 };
                    foreach (int value in frame) Send(value & 0xFF, value >> 8);
                }
            }
        }

        static void Send_Memory()
        {
            foreach (byte b in Memory)
            {
                Send(0x00, b);
            }
        }

        /// <summary>How many operand bytes come between a block's code and its next address.</summary>
        static int Operands(int code)
        {
            if (code == 150) return 3;                                   // motor: time, left, right
            if (code == 173 || code == 174) return 2;                    // timer start/stop
            if (code >= 130 && code <= 149) return 1;                    // LED: time, colour or level
            if (code >= 170 && code <= 179) return 1;                    // timer
            if (code == 181 || code == 182 || code == 194 || code == 195) return 1;   // level
            if (code == 200 || code == 210 || code == 215) return 1;     // loop count, call address
            return 0;
        }

        static int At(int address)
        {
            return address >= 0 && address < Memory.Length ? Memory[address] : 0;
        }

        static void Run()
        {
            int step_ms = Reading("STEP_MS", 100);
            Stack<int> calls = new Stack<int>();
            Stack<int[]> loops = new Stack<int[]>();   // { first block of the body, runs left }
            int pc = 0;
            for (int steps = 0; steps < MaxSteps && pc < Memory.Length; steps++)
            {
                Send(0x11, pc);
                Thread.Sleep(step_ms);
                int code = Memory[pc];
                if (code == 231) break;                                  // end
                if (code == 216)                                         // end of a subroutine
                {
                    if (calls.Count == 0) break;
                    pc = calls.Pop();
                    continue;
                }
                int next = At(pc + 1 + Operands(code));
                if (code == 215)                                         // call
                {
                    calls.Push(next);
                    next = At(pc + 1);
                }
                else if (code == 200 || code == 210)                     // loop start
                {
                    loops.Push(new int[] { next, At(pc + 1) });
                }
                else if ((code == 201 || code == 211) && loops.Count > 0) // loop end
                {
                    int[] loop = loops.Peek();
                    if (--loop[1] > 0) next = loop[0];
                    else loops.Pop();
                }
                if (next == 0) break;                                    // no next block
                pc = next;
            }
            Send(0xFF, 0xFF);
        }
    }
}

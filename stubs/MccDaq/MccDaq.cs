// Stand-in for Measurement Computing's MccDaq driver library and the PCI-DAS08 card it drives,
// neither of which is on this machine. It holds only the members that PciDas08 calls. The
// installed boards, the analog inputs and the aux input lines come from a plain text file named by
// the environment variable MCCDAQ_BOARD (board.txt in the working directory when unset), read again
// at every call: boardN=NAME installs board N, ainC=COUNTS is what channel C reads, inB=Low or
// inB=High is what aux line B reads. Each change of an aux output line is printed to standard
// output.
using System;
using System.Collections.Generic;
using System.IO;

namespace MccDaq
{
    public enum ErrorReporting { DontPrint }

    public enum ErrorHandling { DontStop }

    public enum DigitalPortType { AuxPort }

    public enum DigitalLogicState { Low, High }

    public enum Range { Bip5Volts }

    public static class MccService
    {
        /// <summary>
        /// The stand-in raises no library errors, so there is nothing to report or stop on.
        /// </summary>
        public static void ErrHandling(ErrorReporting reporting, ErrorHandling handling)
        {
        }
    }

    public class BoardConfig
    {
        private readonly MccBoard board;

        internal BoardConfig(MccBoard board)
        {
            this.board = board;
        }

        /// <summary>
        /// Non-zero when the board file installs this board number, 0 for "no board".
        /// </summary>
        public void GetBoardType(out int boardType)
        {
            boardType = board.BoardName.Length > 0 ? 1 : 0;
        }
    }

    public class MccBoard
    {
        private readonly int boardNum;
        private readonly Dictionary<int, DigitalLogicState> auxLevels = new Dictionary<int, DigitalLogicState>();

        public MccBoard(int boardNum)
        {
            this.boardNum = boardNum;
            BoardConfig = new BoardConfig(this);
        }

        public BoardConfig BoardConfig { get; private set; }

        public string BoardName
        {
            get { return Setting("board" + boardNum) ?? ""; }
        }

        public void DBitOut(DigitalPortType portType, int bitNum, DigitalLogicState bitValue)
        {
            lock (auxLevels)
            {
                DigitalLogicState level;
                if (auxLevels.TryGetValue(bitNum, out level) && level == bitValue)
                {
                    return;
                }
                auxLevels[bitNum] = bitValue;
                Console.WriteLine("aux bit {0} {1}", bitNum, bitValue);
            }
        }

        public void DBitIn(DigitalPortType portType, int bitNum, out DigitalLogicState bitValue)
        {
            bitValue = Setting("in" + bitNum) == "Low" ? DigitalLogicState.Low : DigitalLogicState.High;
        }

        public void AIn32(int channel, Range range, out int dataValue, int options)
        {
            dataValue = int.Parse(Setting("ain" + channel) ?? "0");
        }

        /// <summary>
        /// The value of one key=value line of the board file, or null when the file or line is
        /// absent.
        /// </summary>
        private static string Setting(string key)
        {
            string path = Environment.GetEnvironmentVariable("MCCDAQ_BOARD") ?? "board.txt";
            if (!File.Exists(path))
            {
                return null;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(new[] { '=' }, 2);
                if (parts.Length == 2 && parts[0].Trim() == key)
                {
                    return parts[1].Trim();
                }
            }
            return null;
        }
    }
}

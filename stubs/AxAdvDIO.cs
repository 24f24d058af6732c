// Stand-in for the USB digital IO board (16 inputs, 16 outputs) and its driver control,
// AxAdvDIOLib.AxAdvDIO, which cannot be attached here. It keeps the board's outputs and
// writes them on each change to DIO<board>_out.txt in the working folder (one line of 16
// characters 0/1, line 0 first), and reads the inputs from DIO<board>_in.txt in the same
// form; without that file every input reads 1 (nothing active; the inputs are active-low).
using System.IO;

namespace AxAdvDIOLib
{
    public class AxAdvDIO
    {
        private readonly bool[] Outputs = new bool[16];
        private readonly object Lock = new object();

        public int DeviceNumber { get; set; }

        public string OutputFile { get { return "DIO" + DeviceNumber + "_out.txt"; } }

        public string InputFile { get { return "DIO" + DeviceNumber + "_in.txt"; } }

        public void WriteDoChannel(int channel, bool value)
        {
            lock (Lock)
            {
                Outputs[channel] = value;
                char[] line = new char[16];
                for (int i = 0; i < 16; i++)
                    line[i] = Outputs[i] ? '1' : '0';
                File.WriteAllText(OutputFile, new string(line) + "\n");
            }
        }

        public bool[] ReadDiChannels()
        {
            string line;
            try
            {
                line = File.ReadAllText(InputFile).Trim();
            }
            catch (IOException)
            {
                line = "";
            }
            bool[] inputs = new bool[16];
            for (int i = 0; i < inputs.Length; i++)
                inputs[i] = line.Length <= i || line[i] != '0';
            return inputs;
        }
    }
}

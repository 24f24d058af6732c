using AxAdvDIOLib;

namespace NORLANIA
{
    /// <summary>
    /// The program's link to one 16-in/16-out digital IO board
    /// </summary>
    class USB_IO_Form
    {
        private readonly AxAdvDIO Board;

        /// <summary>
        /// board is passed as the AxAdvDIO DeviceNumber. The bit arguments below are channel
        /// indexes on that device.
        /// </summary>
        public USB_IO_Form(int board)
        {
            Board = new AxAdvDIO { DeviceNumber = board };
        }

        public void SetBit(int bit)
        {
            Board.WriteDoChannel(bit, true);
        }

        public void ClearBit(int bit)
        {
            Board.WriteDoChannel(bit, false);
        }

        /// <summary>
        /// Reads the board's 16 inputs (active-low)
        /// </summary>
        public bool[] ReadBits()
        {
            return Board.ReadDiChannels();
        }
    }
}

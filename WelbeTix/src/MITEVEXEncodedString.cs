using System.Resources;
using System.Windows.Forms;

namespace WelbeTix {
	public class MITEVEXEncodedString {
        /// <summary>
        /// One slot per message encoding: index 0 is POCSAG and index 1 is serial.
        /// </summary>
        private const int NUM_ENCODINGS = 2; // pocsag|serial

		internal string[] strings = new string[NUM_ENCODINGS];

		public MITEVEXEncodedString () {
		}

        public string this[int index] {
            get { return strings[index]; }
            // Indexes outside 0 to 1 throw IndexOutOfRangeException.
            set { strings[index] = value; }
        }
	} // class
}

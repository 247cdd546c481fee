using System.Resources;
using System.Windows.Forms;

namespace WelbeTix {
	public class MITEVEXEncodedString {
        /// <summary>
        /// One slot per language: index 0 is English and index 1 is French.
        /// </summary>
        private const int NUM_ENCODINGS = 2; // english|french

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

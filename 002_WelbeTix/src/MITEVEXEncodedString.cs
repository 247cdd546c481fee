using System.Resources;
using System.Windows.Forms;

namespace WelbeTix {
	public class MITEVEXEncodedString {
        /// <summary>
        /// One slot per language: index 0 is English and index 1 is French.
        /// </summary>
        private const int NUM_ENCODINGS = 2; // english|french

		private string[] encodedStrings = new string[NUM_ENCODINGS];

		public MITEVEXEncodedString () {
		}

        public string this[int index] {
            get { return encodedStrings[index]; }
            // Indexes outside 0 to 1 throw IndexOutOfRangeException.
            set { encodedStrings[index] = value; }
        }
	} // class
}

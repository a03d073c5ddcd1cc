/*
 * Pairs a phone number and project id with an integer start time and a grid row, so code can reach
 * the displayed row from the data.
 */
using System.Windows.Forms;

namespace CardPlatClient.Model
{
    internal class SmsDataModel
    {
        private string _phone;
        private string _proId;
        private int _startTime;
        /// <summary>
        /// Stores a reference to the row, not a copy, so changes made through it appear in the
        /// grid.
        /// </summary>
        private DataGridViewRow _row;

        public string Phone
        {
            get { return _phone; }

            set { _phone = value; }
        }

        public string ProId
        {
            get { return _proId; }

            set { _proId = value; }
        }

        public int StartTime
        {
            get { return _startTime; }

            set { _startTime = value; }
        }

        public DataGridViewRow Row
        {
            get { return _row; }

            set { _row = value; }
        }
    }
}
